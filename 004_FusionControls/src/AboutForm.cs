using System;
using System.Windows.Forms;
using Fusion.Controls.Properties;
using System.Drawing;

namespace Fusion.Controls
{
    /// <summary>
    /// Implements our about form
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm(Image aboutImage)
        {
            // Rejected before any child control is created.
            if (aboutImage == null)
            {
                throw new ArgumentNullException("aboutImage is null.");
            }

            InitializeComponent();
            AboutImage.Image = aboutImage;
            // AutoSize fits the picture box to the image; the window has no border, so it then
            // matches the image.
            AboutImage.SizeMode = PictureBoxSizeMode.AutoSize;

            // resize the window size to the actual size of the image
            Width = AboutImage.Width;
            Height = AboutImage.Height;
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {

        }
    }
}
