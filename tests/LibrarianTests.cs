/*
 * Drives the Librarian tree of MainForm through its private event handlers, with no mouse or
 * keyboard, and checks both the tree and the folders, files and groups on disk afterwards. Every
 * test except one builds its world with Start: a My Fonts/Old folder holding one copy of
 * DejaVuSans.ttf named a.ttf, and a group named Twice that lists that file twice. Node finds tree
 * nodes by their label path under the root. Data fetches the LibrarianNode kept for a TreeNode.
 * EditLabel plays the end of a label edit. Select sets the node that the menu handlers then act
 * on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FontEXPRO;
using Xunit;

namespace Tests
{
    public class LibrarianTests
    {
        /// <summary>
        /// Every test here works under this folder; the tests expect Downloaded Fonts to sit beside
        /// Old in it.
        /// </summary>
        static string MyFonts
        {
            get { return Path.Combine(Ui.Home, "My Fonts"); }
        }

        /// <summary>Starts the window on My Fonts/Old holding a.ttf, and a group holding a.ttf twice.</summary>
        static MainForm Start()
        {
            Ui.Reset();
            Directory.CreateDirectory(Path.Combine(MyFonts, "Old"));
            // DejaVuSans.ttf is copied under the name a.ttf, which is the label the tests look up
            // in the tree.
            File.Copy(Path.Combine(Ui.WindowsFonts, "DejaVuSans.ttf"), Path.Combine(MyFonts, "Old", "a.ttf"));
            Profile group = ProfileManager.Instance.AddProfile("Twice");
            // The same path is added twice: one test checks that the group shows it once, and
            // another that removing it empties the group's list.
            group.AddFont(Path.Combine(MyFonts, "Old", "a.ttf"));
            group.AddFont(Path.Combine(MyFonts, "Old", "a.ttf"));
            ProfileManager.Instance.Save();
            // The in-memory list is cleared after Save, so the form starts with only the saved
            // copy of the group.
            ProfileManager.Instance.GetProfileList().Clear();
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// With no path the root node is returned; each label then steps one level down, and Single
        /// throws if a level has no child with that label or more than one.
        /// </summary>
        static TreeNode Node(MainForm form, params string[] path)
        {
            TreeNode node = Ui.Get<TreeView>(Ui.Librarian(form), "treeView1").Nodes[0];
            foreach (string text in path)
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == text);
            return node;
        }

        static LibrarianNode Data(MainForm form, TreeNode node)
        {
            // A node that is not a key in _NodeDataLookup makes the indexer throw
            // KeyNotFoundException.
            return Ui.Get<Dictionary<TreeNode, LibrarianNode>>(Ui.Librarian(form), "_NodeDataLookup")[node];
        }

        static void Select(MainForm form, TreeNode node)
        {
            // The menu handlers are called with a null sender and EventArgs.Empty, so setting the
            // selection is how a test tells them which node to act on.
            Ui.Get<TreeView>(Ui.Librarian(form), "treeView1").SelectedNode = node;
        }

        static NodeLabelEditEventArgs EditLabel(MainForm form, TreeNode node, string label)
        {
            // BeginEdit is called only when no edit is running: the rename and new-folder handlers
            // start an edit themselves, as the IsEditing asserts show.
            if (!node.IsEditing)
                node.BeginEdit();
            // WinForms gives a null Label when the user leaves an edit without changing it. The
            // tests read CancelEdit back from these arguments to see whether the handler refused
            // the label.
            NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
            Ui.Call(Ui.Librarian(form), "treeView1_AfterLabelEdit", null, e);
            return e;
        }

        [Fact]
        public void RenamedFolderKeepsItsFontsWorking()
        {
            using (MainForm form = Start())
            {
                TreeNode folder = Node(form, "My Fonts", "Old");
                // A null label is refused, so the edit is cancelled. Renaming to New then moves
                // the folder, with a.ttf in it, and updates the node's Name.
                Assert.True(EditLabel(form, folder, null).CancelEdit);
                Assert.False(EditLabel(form, folder, "New").CancelEdit);
                Assert.True(File.Exists(Path.Combine(MyFonts, "New", "a.ttf")));
                Assert.Equal("New", Data(form, folder).Name);

                // A name already in use is refused: the message is shown and the old label stays.
                Ui.Answer(DialogResult.OK);
                Assert.True(EditLabel(form, folder, "Downloaded Fonts").CancelEdit);
                Assert.True(Directory.Exists(Path.Combine(MyFonts, "New")));

                // The font under the renamed folder must preview from the New path, so its stored
                // path was updated along with the folder.
                Select(form, folder.Nodes[0]);
                Ui.Call(Ui.Librarian(form), "PreviewFontsMenuItem_Click", null, EventArgs.Empty);
                FontControl shown = Ui.Fonts(form).Single();
                Assert.Equal(Path.Combine(MyFonts, "New", "a.ttf"), shown.Filename);
            }
        }

        [Fact]
        public void FontDroppedOnAFolderMovesWithItsFullPath()
        {
            using (MainForm form = Start())
            {
                TreeNode font = Node(form, "My Fonts", "Old", "a.ttf");
                LibrarianNode item = Data(form, font);
                item.Node = font;
                TreeNode downloaded = Node(form, "My Fonts", "Downloaded Fonts");
                // MoveFontToThisFolder is called directly on the target's data with the lookup and
                // the target node, so no drag-and-drop events take part.
                Data(form, downloaded).MoveFontToThisFolder(item, Ui.Get<Dictionary<TreeNode, LibrarianNode>>(Ui.Librarian(form), "_NodeDataLookup"), downloaded);

                string moved = Path.Combine(MyFonts, "Downloaded Fonts", "a.ttf");
                Assert.True(File.Exists(moved));
                // The node now under Downloaded Fonts must hold the full new path in
                // RelatedObject, not just the file name.
                Assert.Equal(moved, Data(form, Node(form, "My Fonts", "Downloaded Fonts", "a.ttf")).RelatedObject);
            }
        }

        static DragEventArgs DropOn(MainForm form, TreeNode node, IDataObject data)
        {
            // DragEventArgs carries screen coordinates, as a real drop does, so a point two pixels
            // inside the node's bounds is turned from tree-view to screen coordinates.
            Point p = Ui.Get<TreeView>(Ui.Librarian(form), "treeView1").PointToScreen(new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
            // A key state of 0 means no key or mouse button is held, and Move is both the allowed
            // and the chosen effect.
            return new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move);
        }

        [Fact]
        public void MyComputerAndDataFromOutsideTheTreeAreNeitherDraggedNorDropped()
        {
            using (MainForm form = Start())
            {
                TreeNode root = Node(form);
                // Starting a drag on the root must be ignored; it only has to not throw.
                Ui.Call(Ui.Librarian(form), "treeView1_ItemDrag", null, new ItemDragEventArgs(MouseButtons.Left, root));

                TreeNode font = Node(form, "My Fonts", "Old", "a.ttf");
                LibrarianNode item = Data(form, font);
                item.Node = font;
                // Neither drop may change anything: a font dropped on the root, and plain text,
                // which is not a LibrarianNode, dropped on My Fonts.
                Ui.Call(Ui.Librarian(form), "treeView1_DragDrop", null, DropOn(form, root, new DataObject(item)));
                Ui.Call(Ui.Librarian(form), "treeView1_DragDrop", null, DropOn(form, Node(form, "My Fonts"), new DataObject(DataFormats.Text, "a.ttf")));
                Assert.True(File.Exists(Path.Combine(MyFonts, "Old", "a.ttf")));
                // Assert.Same shows the tree was not rebuilt: the very node found before the drops
                // is still in place.
                Assert.Same(font, Node(form, "My Fonts", "Old", "a.ttf"));
            }
        }

        [Fact]
        public void GroupsAreRenamedAndDeletedFromTheirMenu()
        {
            using (MainForm form = Start())
            {
                TreeNode group = Node(form, "Groups", "Twice");
                Select(form, group);
                // The rename menu item opens the label edit itself, so EditLabel below only
                // finishes it.
                Ui.Call(Ui.Librarian(form), "RenameProfileMenuItem_Click", null, EventArgs.Empty);
                Assert.True(group.IsEditing);
                Assert.False(EditLabel(form, group, "Once").CancelEdit);
                // The group list is keyed by name, so after the rename Once must be its only key.
                Assert.Equal(new[] { "Once" }, ProfileManager.Instance.GetProfileList().Keys);

                Ui.Answer(DialogResult.Yes);
                // After the delete the group is gone from the tree, and Load shows it is gone from
                // the saved file too.
                Ui.Call(Ui.Librarian(form), "DeleteProfileMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(Node(form, "Groups").Nodes);
                ProfileManager.Instance.Load();
                Assert.Empty(ProfileManager.Instance.GetProfileList());
            }
        }

        [Fact]
        public void RenamedGroupIsRemovedUnderItsNewName()
        {
            Ui.Reset();
            Profile group = ProfileManager.Instance.AddProfile("First");
            ProfileManager.Instance.AddProfile("Second");
            // RenameProfile returns false for a name another group already holds and true for a
            // free one.
            Assert.False(ProfileManager.Instance.RenameProfile(group, "Second"));
            Assert.True(ProfileManager.Instance.RenameProfile(group, "Renamed"));
            // RemoveProfile gets the renamed object and must find it under Renamed, not First, so
            // only Second is left.
            ProfileManager.Instance.RemoveProfile(group);
            Assert.Equal(new[] { "Second" }, ProfileManager.Instance.GetProfileList().Keys);
        }

        [Fact]
        public void FontStoredTwiceInAGroupIsShownOnce()
        {
            using (MainForm form = Start())
            {
                // Twice lists a.ttf twice, yet the group shows a single child node.
                Assert.Single(Node(form, "Groups", "Twice").Nodes);
            }
        }

        [Fact]
        public void FolderIsRemovedWithItsContents()
        {
            using (MainForm form = Start())
            {
                Select(form, Node(form, "My Fonts", "Old"));
                Ui.Answer(DialogResult.Yes);
                // Removing Old deletes the folder on disk and leaves only Downloaded Fonts under
                // My Fonts.
                Ui.Call(Ui.Librarian(form), "RemoveFolderMenuItem_Click", null, EventArgs.Empty);
                Assert.False(Directory.Exists(Path.Combine(MyFonts, "Old")));
                Assert.Equal(new[] { "Downloaded Fonts" }, Node(form, "My Fonts").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void GroupPreviewShowsItsFonts()
        {
            using (MainForm form = Start())
            {
                Select(form, Node(form, "Groups", "Twice"));
                Ui.Call(Ui.Librarian(form), "BrowseProfileFonts_Click", null, EventArgs.Empty);
                // Although the group names the file twice, the preview shows one control with the
                // family name DejaVu Sans.
                Assert.Equal(new[] { "DejaVu Sans" }, Ui.Fonts(form).Select(c => c.FontName));
            }
        }

        [Fact]
        public void NewFolderIsUnnamedAndTakesImportedFonts()
        {
            using (MainForm form = Start())
            {
                Select(form, Node(form, "My Fonts"));
                Ui.Call(Ui.Librarian(form), "CreateNewFolderMenuItem_Click", null, EventArgs.Empty);
                // The new folder is labelled Unnamed1 and opens for editing at once.
                TreeNode folder = Node(form, "My Fonts", "Unnamed1");
                Assert.True(folder.IsEditing);

                Select(form, folder);
                Ui.FileName = Path.Combine(Ui.WindowsFonts, "DejaVuSerif.ttf");
                Ui.Answer(DialogResult.OK);
                // The import is handed DejaVuSerif.ttf and must copy it into the selected new
                // folder and add a node labelled with the file name.
                Ui.Call(Ui.Librarian(form), "ImportToMyFontsMenuItem_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine(MyFonts, "Unnamed1", "DejaVuSerif.ttf")));
                Assert.Equal("DejaVuSerif.ttf", folder.Nodes[0].Text);
            }
        }

        [Fact]
        public void RemovedFontLeavesAGroupOnlyButIsDeletedFromAFolder()
        {
            using (MainForm form = Start())
            {
                string font = Path.Combine(MyFonts, "Old", "a.ttf");
                Select(form, Node(form, "Groups", "Twice", "a.ttf"));
                Ui.Answer(DialogResult.Yes);
                // Removing a font from a group drops both of its entries from the group but leaves
                // the file on disk.
                Ui.Call(Ui.Librarian(form), "RemoveFontMenuItem_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(font));
                Assert.Empty(Node(form, "Groups", "Twice").Nodes);
                Assert.Empty(ProfileManager.Instance.GetProfileList()["Twice"].FontList);

                Select(form, Node(form, "My Fonts", "Old", "a.ttf"));
                Ui.Answer(DialogResult.Yes);
                // Removing the same font from its folder deletes the file itself.
                Ui.Call(Ui.Librarian(form), "RemoveFontMenuItem_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(font));
                Assert.Empty(Node(form, "My Fonts", "Old").Nodes);
            }
        }
    }
}
