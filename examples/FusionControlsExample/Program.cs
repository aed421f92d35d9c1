// Fusion.Controls: AboutForm shown with an image, the window sized to it; then one licensed
// control, which refuses without a serial number.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fusion.Controls;

namespace FusionControlsExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Bitmap image = new Bitmap(360, 200);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.SteelBlue);
                g.DrawString("Fusion.Controls", new Font(FontFamily.GenericSansSerif, 24), Brushes.White, 20, 80);
            }
            AboutForm about = new AboutForm(image);
            Timer close = new Timer();
            close.Interval = 2000;
            close.Tick += delegate { about.Close(); };
            about.Shown += delegate
            {
                Console.WriteLine("AboutForm shown: image {0}x{1}, window {2}x{3}", image.Width, image.Height, about.Width, about.Height);
                close.Start();
            };
            Application.Run(about);

            try
            {
                new DesignerControl();
                Console.WriteLine("DesignerControl: licensed");
            }
            catch (LicenseException x)
            {
                Console.WriteLine("DesignerControl: {0}: {1}", x.GetType().Name, x.Message);
            }
        }
    }
}
