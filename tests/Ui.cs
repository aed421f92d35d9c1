using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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

        /// <summary>Answers the next modal dialog with the given result.</summary>
        public static void Answer(DialogResult result)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form f = Form.ActiveForm;
                if (f != null && f.Modal)
                {
                    t.Dispose();
                    f.DialogResult = result;
                }
            };
            t.Start();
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
