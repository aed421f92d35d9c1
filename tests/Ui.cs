using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FontEXPRO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Test helpers: private members of the program's classes, dialogs answered by the test, and
    /// a fresh home folder (the test command sets HOME and windir to temporary folders).
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>A path typed into the next file dialog that is answered OK.</summary>
        public static string FileName;

        /// <summary>
        /// Answers the next modal dialogs in turn with the given results; the list gets each
        /// answered dialog's title.
        /// </summary>
        public static List<string> Answer(params DialogResult[] results)
        {
            List<string> answered = new List<string>();
            Form last = null;
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form f = null;
                foreach (Form open in Application.OpenForms)
                    if (open.Modal) f = open;
                if (f == null || f == last)
                    return;
                last = f;
                answered.Add(f.Text);
                // A file dialog takes OK only from its own button, which reads the preset name.
                if (results[answered.Count - 1] == DialogResult.OK && f.AcceptButton != null)
                {
                    if (FileName != null)
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    FileName = null;
                    f.AcceptButton.PerformClick();
                }
                else
                    f.DialogResult = results[answered.Count - 1];
                if (answered.Count == results.Length)
                    t.Dispose();
            };
            t.Start();
            return answered;
        }

        public static LibrarianControl Librarian(MainForm form)
        {
            return Get<LibrarianControl>(form, "Librarian");
        }

        public static FontControl[] Fonts(MainForm form)
        {
            return Get<FlowLayoutPanel>(form, "FontsPanel").Controls.OfType<FontControl>().ToArray();
        }

        /// <summary>A fresh home, then the window with Windows Fonts previewed.</summary>
        public static MainForm ShowWindowsFonts()
        {
            Reset();
            MainForm form = new MainForm();
            form.Show();
            Call(Librarian(form), "BrowseMenuItem_Click", null, EventArgs.Empty);
            return form;
        }

        public static string Home
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        public static string WindowsFonts
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts"); }
        }

        /// <summary>Empties the home folder and the loaded groups; puts three font files (two families) into Windows Fonts.</summary>
        public static void Reset()
        {
            Assert.NotEqual("/root", Home);
            foreach (string d in Directory.GetDirectories(Home)) Directory.Delete(d, true);
            foreach (string f in Directory.GetFiles(Home)) File.Delete(f);
            FontEXPRO.ProfileManager.Instance.GetProfileList().Clear();
            if (Directory.Exists(WindowsFonts)) Directory.Delete(WindowsFonts, true);
            Directory.CreateDirectory(WindowsFonts);
            foreach (string font in new[] { "DejaVuSans.ttf", "DejaVuSans-Bold.ttf", "DejaVuSerif.ttf" })
                File.Copy(Path.Combine("/usr/share/fonts/truetype/dejavu", font), Path.Combine(WindowsFonts, font), true);
        }
    }
}
