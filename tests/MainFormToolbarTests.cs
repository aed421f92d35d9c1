/*
 * Drives the MainForm toolbar by setting control values and clicking buttons, then checks the font
 * controls in the preview panel and the files written under Home. MakePackage builds a zip in the
 * temp folder, which the import and download tests hand to the form. Imported fonts are expected
 * under My Fonts/Downloaded Fonts, keeping the package's fonts subfolder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using FontEXPRO;
using Xunit;

namespace Tests
{
    public class MainFormToolbarTests
    {
        static string DownloadedFonts
        {
            get { return Path.Combine(Ui.Home, "My Fonts", "Downloaded Fonts"); }
        }

        /// <summary>A package with two fonts in a subfolder and a readme at its root.</summary>
        static string MakePackage()
        {
            // A fresh GUID name on each call keeps two packages in one run from colliding.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, "fonts"));
            File.Copy(Path.Combine(Ui.WindowsFonts, "DejaVuSans.ttf"), Path.Combine(dir, "fonts", "a.ttf"));
            File.Copy(Path.Combine(Ui.WindowsFonts, "DejaVuSerif.ttf"), Path.Combine(dir, "fonts", "b.ttf"));
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "Licence: free for tests.");
            // CreateFromDirectory stores entries relative to dir, so the archive holds
            // fonts/a.ttf, fonts/b.ttf and readme.txt, without dir's own name.
            ZipFile.CreateFromDirectory(dir, dir + ".zip");
            return dir + ".zip";
        }

        [Fact]
        public void PreviewTextGoesToEveryFontAndEmptyTextGivesTheDefault()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                TextBox box = Ui.Get<TextBox>(form, "PreviewTextBox");
                // The default sample is saved before any change, so the empty-text case has
                // something to compare with.
                string sample = Ui.Fonts(form)[0].PreviewText;
                box.Text = "Quick fox";
                Assert.All(Ui.Fonts(form), c => Assert.Equal("Quick fox", c.PreviewText));
                Ui.Call(Ui.Librarian(form), "BrowseMenuItem_Click", null, EventArgs.Empty);
                // Controls made after the text was typed must get it too.
                Assert.All(Ui.Fonts(form), c => Assert.Equal("Quick fox", c.PreviewText));
                box.Text = "";
                // Clearing the box brings back the default sample, not an empty preview.
                Assert.All(Ui.Fonts(form), c => Assert.Equal(sample, c.PreviewText));
            }
        }

        [Fact]
        public void FileNamesToggleOnAndOff()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                CheckBox button = Ui.Get<CheckBox>(form, "ShowFilenamesButton");
                // Each change flips the box, so the second font's caption first gains the file
                // name in brackets and then loses it.
                button.Checked = !button.Checked;
                Assert.Equal("DejaVu Serif (DejaVuSerif.ttf)", Ui.Get<GroupBox>(Ui.Fonts(form)[1], "NameOfFont").Text);
                button.Checked = !button.Checked;
                Assert.Equal("DejaVu Serif", Ui.Get<GroupBox>(Ui.Fonts(form)[1], "NameOfFont").Text);
            }
        }

        [Fact]
        public void ChosenColourIsDrawnInEveryPreview()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                // The dialog is preset to Red, so accepting it picks red.
                Ui.Get<ColorDialog>(form, "colorDialog1").Color = Color.Red;
                Ui.Answer(DialogResult.OK);
                Ui.Get<Button>(form, "ColorButton").PerformClick();

                foreach (FontControl control in Ui.Fonts(form))
                {
                    Label preview = Ui.Get<Label>(control, "Preview");
                    // An installed font: Mono's libgdiplus may draw nothing for a private one.
                    preview.Font = new Font("DejaVu Sans", 24);
                    // The label is drawn into a bitmap of its own size, and the test looks for any
                    // clearly red pixel: red above 150, green and blue below 80, which still
                    // matches anti-aliased edges.
                    Bitmap b = new Bitmap(preview.Width, preview.Height);
                    preview.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                    Assert.Contains(Enumerable.Range(0, b.Width * b.Height), i =>
                    {
                        // The index runs row by row, so x is i modulo the width and y is i divided
                        // by it; for a 100-pixel-wide label, i = 250 is pixel (50, 2).
                        Color c = b.GetPixel(i % b.Width, i / b.Width);
                        return c.R > 150 && c.G < 80 && c.B < 80;
                    });
                }
            }
        }

        [Fact]
        public void DoubleClickedPreviewIsShownAlone()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                // Mono here cannot open the font through the shell, which is told to the user.
                List<string> answered = Ui.Answer(DialogResult.OK);
                Ui.Call(Ui.Fonts(form)[1], "Preview_DoubleClick", null, EventArgs.Empty);
                // Exactly one answer is used, for the shell failure. Application.DoEvents then
                // handles the window messages queued meanwhile, after which only DejaVu Serif may
                // be left in the panel.
                Assert.Single(answered);
                Application.DoEvents();
                Assert.Equal(new[] { "DejaVu Serif" }, Ui.Fonts(form).Select(c => c.FontName));
            }
        }

        [Fact]
        public void PackagesImportAfterAcceptAndLeaveNothingAfterDecline()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                OpenFileDialog dialog = Ui.Get<OpenFileDialog>(form, "openPackageDialog");
                dialog.FileName = MakePackage();
                Ui.Answer(DialogResult.OK, DialogResult.Cancel);
                Ui.Get<Button>(form, "ImportPackageButton").PerformClick();
                // With OK and then Cancel, Downloaded Fonts must stay empty, so declining leaves
                // no extracted file behind.
                Assert.Empty(Directory.GetFiles(DownloadedFonts, "*", SearchOption.AllDirectories));

                Ui.Answer(DialogResult.OK, DialogResult.OK);
                Ui.Get<Button>(form, "ImportPackageButton").PerformClick();
                // With both answers OK the package is unpacked and keeps its fonts subfolder; the
                // readme from the root is not checked.
                Assert.True(File.Exists(Path.Combine(DownloadedFonts, "fonts", "a.ttf")));
                Assert.True(File.Exists(Path.Combine(DownloadedFonts, "fonts", "b.ttf")));

                // A file that is no zip archive is told to the user, and the window stays.
                dialog.FileName = Path.Combine(Ui.WindowsFonts, "DejaVuSans.ttf");
                List<string> answered = Ui.Answer(DialogResult.OK, DialogResult.OK);
                Ui.Get<Button>(form, "ImportPackageButton").PerformClick();
                Assert.Equal("Import package", answered[1]);
            }
        }

        [Fact]
        public void PackageDownloadsFromAUrlAndABadUrlIsTold()
        {
            Ui.Reset();
            string package = MakePackage();
            // A one-shot server: its thread answers a single request with the zip's bytes and then
            // ends.
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://localhost:8732/");
            server.Start();
            new Thread(() =>
            {
                HttpListenerContext context = server.GetContext();
                byte[] data = File.ReadAllBytes(package);
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }).Start();
            // Temp files are counted after MakePackage and before the download, and the count must
            // match afterwards, so the download may leave no temporary file.
            int tempFiles = Directory.GetFiles(Path.GetTempPath()).Length;
            try
            {
                using (MainForm form = Ui.ShowWindowsFonts())
                {
                    Ui.Get<TextBox>(form, "UrlTextBox").Text = "http://localhost:8732/package.zip";
                    Ui.Answer(DialogResult.OK);
                    Ui.Get<Button>(form, "DownloadPackageButton").PerformClick();
                    Assert.True(File.Exists(Path.Combine(DownloadedFonts, "fonts", "a.ttf")));
                    Assert.Equal(tempFiles, Directory.GetFiles(Path.GetTempPath()).Length);

                    Ui.Get<TextBox>(form, "UrlTextBox").Text = "http://localhost:8732/missing.zip";
                    // Stopping the listener makes the second request fail, and the form must
                    // report that exactly once.
                    server.Stop();
                    var answered = Ui.Answer(DialogResult.OK);
                    Ui.Get<Button>(form, "DownloadPackageButton").PerformClick();
                    Assert.Equal(new[] { "Download package" }, answered);
                }
            }
            finally
            {
                // Close runs in finally so port 8732 is freed even when an assertion fails.
                server.Close();
            }
        }

        [Fact]
        public void ExportedFontIsCopiedWhereTheUserSaves()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                Ui.Answer(DialogResult.OK);
                Ui.Call(Ui.Fonts(form)[1], "ExportFont_Click", null, EventArgs.Empty);
                // The exported copy must land in Home under the font's own file name and match the
                // source byte for byte.
                Assert.Equal(File.ReadAllBytes(Ui.Fonts(form)[1].Filename), File.ReadAllBytes(Path.Combine(Ui.Home, "DejaVuSerif.ttf")));
            }
        }
    }
}
