/*
 * Checks how MainForm starts: the tree it builds, and the preview panel after a folder is browsed.
 * Shown turns each child of the panel into text. A font control gives its family name, and any
 * other control gives its first child's text in brackets, which is how the letter headings show.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FontEXPRO;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        static string[] Shown(MainForm form)
        {
            return Ui.Get<FlowLayoutPanel>(form, "FontsPanel").Controls.Cast<Control>()
                .Select(c => c is FontControl ? ((FontControl)c).FontName : "[" + c.Controls[0].Text + "]").ToArray();
        }

        [Fact]
        public void StartShowsTheLibrarianTree()
        {
            Ui.Reset();
            using (MainForm form = new MainForm())
            {
                form.Show();
                TreeNode computer = Ui.Get<TreeView>(Ui.Librarian(form), "treeView1").Nodes[0];
                Assert.Equal("My Computer", computer.Text);
                // My Computer must hold exactly these three nodes in this order, and Windows Fonts
                // three children.
                Assert.Equal(new[] { "My Fonts", "Windows Fonts", "Groups" }, computer.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Downloaded Fonts", computer.Nodes[0].Nodes[0].Text);
                Assert.Equal(3, computer.Nodes[1].Nodes.Count);
            }
        }

        [Fact]
        public void PreviewOfAFolderShowsOneControlPerFamilyUnderItsLetter()
        {
            Ui.Reset();
            // A text file is put among the fonts, and the preview must skip it.
            File.WriteAllText(Path.Combine(Ui.WindowsFonts, "notes.txt"), "no font");
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Call(Ui.Librarian(form), "BrowseMenuItem_Click", null, EventArgs.Empty);

                // One heading [D] comes first, then one control for each of the two DejaVu
                // families.
                Assert.Equal(new[] { "[D]", "DejaVu Sans", "DejaVu Serif" }, Shown(form));
                FontControl serif = Ui.Fonts(form).Last();
                // The preview label is drawn in the very font it shows.
                Assert.Equal("DejaVu Serif", Ui.Get<Label>(serif, "Preview").Font.Name);
            }
        }
    }
}
