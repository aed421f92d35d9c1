/*
 * Starts the application with visual styles and GDI+ text rendering, runs MainForm, and shows the
 * message of any exception that escapes it.
 */
using System;
using System.Windows.Forms;

namespace FontEXPRO
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
    }
}
