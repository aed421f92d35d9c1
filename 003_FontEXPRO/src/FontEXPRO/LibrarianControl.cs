/*
 * Shows a font library as a WinForms tree: My Computer holds My Fonts (a folder under the user's
 * Personal folder, with a Downloaded Fonts subfolder), the Windows Fonts folder and the font
 * groups kept by ProfileManager. PopulateControl must run first, because it builds the tree and
 * fills _NodeDataLookup. That lookup pairs each tree node except My Computer with a LibrarianNode
 * holding the node's type, its full path or Profile, and its context menu. Selecting a node swaps
 * in that node's menu, and the menu handlers change the file system or ProfileManager, then add,
 * rename or remove nodes and lookup entries to match. Preview and browse requests leave through
 * the Browse, PreviewFont and BrowseProfile events. Zip packages are extracted into Downloaded
 * Fonts, and font nodes can be dragged onto folders or groups.
 */
namespace FontEXPRO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Utility;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Net;

    /// <summary>
    /// User control hosting one docked TreeView; its whole state is the tree, the node lookup and
    /// the folder paths set by PopulateControl.
    /// </summary>
    public class LibrarianControl : UserControl
    {
        public LibrarianControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Win32 AddFontResource from gdi32, declared with the ANSI-style name AddFontResourceA; it
        /// returns the number of fonts added, or zero on failure.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "AddFontResource")]
        public static extern int AddFontResourceA(string lpFileName);
        /// <summary>
        /// Disposing the designer container also disposes the image list and context menus created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the tree docks to fill the control and allows drops and label
        /// editing. The six context menus are only attached to the tree later, by AfterSelect. The
        /// Install item and the Windows font Remove item start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibrarianControl));
            this.treeView1 = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.WindowsFontsContextMenuStrip = new ContextMenuStrip(this.components);
            this.BrowseWindowsFontsMenuItem = new ToolStripMenuItem();
            this.ExploreWindowsFontsMenuItem = new ToolStripMenuItem();
            this.MyFontFolderContextMenuStrip = new ContextMenuStrip(this.components);
            this.BrowseFontsMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.CreateNewFolderMenuItem = new ToolStripMenuItem();
            this.ImportToMyFontsMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.RemoveFolderMenuItem = new ToolStripMenuItem();
            this.FontContextMenuStrip = new ContextMenuStrip(this.components);
            this.PreviewFontsMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.InstallToWindowsFontsMenuItem = new ToolStripMenuItem();
            this.RemoveFontMenuItem = new ToolStripMenuItem();
            this.WindowsFontContextMenuStrip = new ContextMenuStrip(this.components);
            this.PreviewWindowsFontsMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.RemoveWindowsFontMenuItem = new ToolStripMenuItem();
            this.ProfilesContextMenuStrip = new ContextMenuStrip(this.components);
            this.CreateProfileMenuItem = new ToolStripMenuItem();
            this.ProfileContextMenuStrip = new ContextMenuStrip(this.components);
            this.BrowseProfileFonts = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.RenameProfileMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.DeleteProfileMenuItem = new ToolStripMenuItem();
            this.WindowsFontsContextMenuStrip.SuspendLayout();
            this.MyFontFolderContextMenuStrip.SuspendLayout();
            this.FontContextMenuStrip.SuspendLayout();
            this.WindowsFontContextMenuStrip.SuspendLayout();
            this.ProfilesContextMenuStrip.SuspendLayout();
            this.ProfileContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(150, 150);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCollapse += new TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.DragDrop += new DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDown += new MouseEventHandler(this.treeView1_MouseDown);
            this.treeView1.BeforeLabelEdit += new NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterExpand += new TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.ItemDrag += new ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.DragOver += new DragEventHandler(this.treeView1_DragOver);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "MyComputer.ico");
            this.imageList1.Images.SetKeyName(1, "folder.ico");
            this.imageList1.Images.SetKeyName(2, "TTP.ico");
            this.imageList1.Images.SetKeyName(3, "file.ico");
            this.imageList1.Images.SetKeyName(4, "folder_open.ico");
            this.imageList1.Images.SetKeyName(5, "myfontsfolder.ico");
            this.imageList1.Images.SetKeyName(6, "myfontsfolderopen.ico");
            this.imageList1.Images.SetKeyName(7, "downloadfolder.ico");
            this.imageList1.Images.SetKeyName(8, "Profiles.ico");
            this.imageList1.Images.SetKeyName(9, "Profile.ico");
            // 
            // WindowsFontsContextMenuStrip
            // 
            this.WindowsFontsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.BrowseWindowsFontsMenuItem,
                this.ExploreWindowsFontsMenuItem});
            this.WindowsFontsContextMenuStrip.Name = "WindowsFontsContextMenuStrip";
            this.WindowsFontsContextMenuStrip.Size = new Size(209, 48);
            // 
            // BrowseWindowsFontsMenuItem
            // 
            this.BrowseWindowsFontsMenuItem.Image = FontEXPRO.Properties.Resources.browsefolder;
            this.BrowseWindowsFontsMenuItem.Name = "BrowseWindowsFontsMenuItem";
            this.BrowseWindowsFontsMenuItem.Size = new Size(208, 22);
            this.BrowseWindowsFontsMenuItem.Text = "&Preview";
            this.BrowseWindowsFontsMenuItem.Click += new EventHandler(this.BrowseMenuItem_Click);
            // 
            // ExploreWindowsFontsMenuItem
            // 
            this.ExploreWindowsFontsMenuItem.Image = FontEXPRO.Properties.Resources.browsefolder;
            this.ExploreWindowsFontsMenuItem.Name = "ExploreWindowsFontsMenuItem";
            this.ExploreWindowsFontsMenuItem.Size = new Size(208, 22);
            this.ExploreWindowsFontsMenuItem.Text = "&View in Windows Explorer...";
            this.ExploreWindowsFontsMenuItem.Click += new EventHandler(this.ExploreMenuItem_Click);
            // 
            // MyFontFolderContextMenuStrip
            // 
            this.MyFontFolderContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.BrowseFontsMenuItem,
                this.toolStripSeparator1,
                this.CreateNewFolderMenuItem,
                this.ImportToMyFontsMenuItem,
                this.toolStripSeparator2,
                this.RemoveFolderMenuItem});
            this.MyFontFolderContextMenuStrip.Name = "MyFontFolderContextMenuStrip";
            this.MyFontFolderContextMenuStrip.Size = new Size(177, 104);
            // 
            // BrowseFontsMenuItem
            // 
            this.BrowseFontsMenuItem.Image = FontEXPRO.Properties.Resources.browsefolder;
            this.BrowseFontsMenuItem.Name = "BrowseFontsMenuItem";
            this.BrowseFontsMenuItem.Size = new Size(176, 22);
            this.BrowseFontsMenuItem.Text = "&Preview";
            this.BrowseFontsMenuItem.Click += new EventHandler(this.BrowseFontsMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(173, 6);
            // 
            // CreateNewFolderMenuItem
            // 
            this.CreateNewFolderMenuItem.Image = FontEXPRO.Properties.Resources.create_new_folder;
            this.CreateNewFolderMenuItem.Name = "CreateNewFolderMenuItem";
            this.CreateNewFolderMenuItem.Size = new Size(176, 22);
            this.CreateNewFolderMenuItem.Text = "Create &New Folder...";
            this.CreateNewFolderMenuItem.Click += new EventHandler(this.CreateNewFolderMenuItem_Click);
            // 
            // ImportToMyFontsMenuItem
            // 
            this.ImportToMyFontsMenuItem.Image = FontEXPRO.Properties.Resources.import;
            this.ImportToMyFontsMenuItem.Name = "ImportToMyFontsMenuItem";
            this.ImportToMyFontsMenuItem.Size = new Size(176, 22);
            this.ImportToMyFontsMenuItem.Text = "&Import...";
            this.ImportToMyFontsMenuItem.Click += new EventHandler(this.ImportToMyFontsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(173, 6);
            // 
            // RemoveFolderMenuItem
            // 
            this.RemoveFolderMenuItem.Image = FontEXPRO.Properties.Resources.@remove;
            this.RemoveFolderMenuItem.Name = "RemoveFolderMenuItem";
            this.RemoveFolderMenuItem.Size = new Size(176, 22);
            this.RemoveFolderMenuItem.Text = "Remove...";
            this.RemoveFolderMenuItem.Click += new EventHandler(this.RemoveFolderMenuItem_Click);
            // 
            // FontContextMenuStrip
            // 
            this.FontContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.PreviewFontsMenuItem,
                this.toolStripSeparator5,
                this.InstallToWindowsFontsMenuItem,
                this.RemoveFontMenuItem});
            this.FontContextMenuStrip.Name = "contextMenuStrip2";
            this.FontContextMenuStrip.Size = new Size(126, 76);
            // 
            // PreviewFontsMenuItem
            // 
            this.PreviewFontsMenuItem.Image = FontEXPRO.Properties.Resources.Preview;
            this.PreviewFontsMenuItem.Name = "PreviewFontsMenuItem";
            this.PreviewFontsMenuItem.Size = new Size(125, 22);
            this.PreviewFontsMenuItem.Text = "&Preview";
            this.PreviewFontsMenuItem.Click += new EventHandler(this.PreviewFontsMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(122, 6);
            // 
            // InstallToWindowsFontsMenuItem
            // 
            this.InstallToWindowsFontsMenuItem.Image = FontEXPRO.Properties.Resources.import;
            this.InstallToWindowsFontsMenuItem.Name = "InstallToWindowsFontsMenuItem";
            this.InstallToWindowsFontsMenuItem.Size = new Size(125, 22);
            this.InstallToWindowsFontsMenuItem.Text = "In&stall...";
            this.InstallToWindowsFontsMenuItem.Visible = false;
            this.InstallToWindowsFontsMenuItem.Click += new EventHandler(this.InstallFontMenuItem_Click);
            // 
            // RemoveFontMenuItem
            // 
            this.RemoveFontMenuItem.Image = FontEXPRO.Properties.Resources.@remove;
            this.RemoveFontMenuItem.Name = "RemoveFontMenuItem";
            this.RemoveFontMenuItem.Size = new Size(125, 22);
            this.RemoveFontMenuItem.Text = "R&emove...";
            this.RemoveFontMenuItem.Click += new EventHandler(this.RemoveFontMenuItem_Click);
            // 
            // WindowsFontContextMenuStrip
            // 
            this.WindowsFontContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.PreviewWindowsFontsMenuItem,
                this.toolStripSeparator3,
                this.RemoveWindowsFontMenuItem});
            this.WindowsFontContextMenuStrip.Name = "contextMenuStrip2";
            this.WindowsFontContextMenuStrip.Size = new Size(126, 54);
            // 
            // PreviewWindowsFontsMenuItem
            // 
            this.PreviewWindowsFontsMenuItem.Image = FontEXPRO.Properties.Resources.Preview;
            this.PreviewWindowsFontsMenuItem.Name = "PreviewWindowsFontsMenuItem";
            this.PreviewWindowsFontsMenuItem.Size = new Size(125, 22);
            this.PreviewWindowsFontsMenuItem.Text = "&Preview";
            this.PreviewWindowsFontsMenuItem.Click += new EventHandler(this.PreviewFontMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(122, 6);
            // 
            // RemoveWindowsFontMenuItem
            // 
            this.RemoveWindowsFontMenuItem.Image = FontEXPRO.Properties.Resources.@remove;
            this.RemoveWindowsFontMenuItem.Name = "RemoveWindowsFontMenuItem";
            this.RemoveWindowsFontMenuItem.Size = new Size(125, 22);
            this.RemoveWindowsFontMenuItem.Text = "R&emove...";
            this.RemoveWindowsFontMenuItem.Visible = false;
            // 
            // ProfilesContextMenuStrip
            // 
            this.ProfilesContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.CreateProfileMenuItem});
            this.ProfilesContextMenuStrip.Name = "ProfilesContextMenuStrip";
            this.ProfilesContextMenuStrip.Size = new Size(152, 26);
            // 
            // CreateProfileMenuItem
            // 
            this.CreateProfileMenuItem.Image = FontEXPRO.Properties.Resources.createprofile;
            this.CreateProfileMenuItem.Name = "CreateProfileMenuItem";
            this.CreateProfileMenuItem.Size = new Size(151, 22);
            this.CreateProfileMenuItem.Text = "&Create Group...";
            this.CreateProfileMenuItem.Click += new EventHandler(this.CreateProfileMenuItem_Click);
            // 
            // ProfileContextMenuStrip
            // 
            this.ProfileContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.BrowseProfileFonts,
                this.toolStripSeparator6,
                this.RenameProfileMenuItem,
                this.toolStripSeparator4,
                this.DeleteProfileMenuItem});
            this.ProfileContextMenuStrip.Name = "ProfileContextMenuStrip";
            this.ProfileContextMenuStrip.Size = new Size(158, 82);
            // 
            // BrowseProfileFonts
            // 
            this.BrowseProfileFonts.Image = FontEXPRO.Properties.Resources.previewgroup;
            this.BrowseProfileFonts.Name = "BrowseProfileFonts";
            this.BrowseProfileFonts.Size = new Size(157, 22);
            this.BrowseProfileFonts.Text = "&Preview";
            this.BrowseProfileFonts.Click += new EventHandler(this.BrowseProfileFonts_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(154, 6);
            // 
            // RenameProfileMenuItem
            // 
            this.RenameProfileMenuItem.Image = FontEXPRO.Properties.Resources.renameprofile__2_;
            this.RenameProfileMenuItem.Name = "RenameProfileMenuItem";
            this.RenameProfileMenuItem.Size = new Size(157, 22);
            this.RenameProfileMenuItem.Text = "&Rename Group...";
            this.RenameProfileMenuItem.Click += new EventHandler(this.RenameProfileMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(154, 6);
            // 
            // DeleteProfileMenuItem
            // 
            this.DeleteProfileMenuItem.Image = FontEXPRO.Properties.Resources.removeprofile;
            this.DeleteProfileMenuItem.Name = "DeleteProfileMenuItem";
            this.DeleteProfileMenuItem.Size = new Size(157, 22);
            this.DeleteProfileMenuItem.Text = "&Delete Group...";
            this.DeleteProfileMenuItem.Click += new EventHandler(this.DeleteProfileMenuItem_Click);
            // 
            // LibrarianControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "LibrarianControl";
            this.WindowsFontsContextMenuStrip.ResumeLayout(false);
            this.MyFontFolderContextMenuStrip.ResumeLayout(false);
            this.FontContextMenuStrip.ResumeLayout(false);
            this.WindowsFontContextMenuStrip.ResumeLayout(false);
            this.ProfilesContextMenuStrip.ResumeLayout(false);
            this.ProfileContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Maps each tree node to its LibrarianNode; rebuilt by PopulateControl. Menu handlers
        /// index it with the selected node, so they depend on AfterSelect having shown a menu only
        /// for nodes that have an entry.
        /// </summary>
        private Dictionary<TreeNode, LibrarianNode> _NodeDataLookup;
        /// <summary>
        /// Backing delegate for Browse; handlers are combined and removed under a lock on this
        /// control.
        /// </summary>
        private event OnBrowse _browse;
        public event OnBrowse Browse
        {
            add
            {
                lock (this)
                {
                    // Delegate combination builds a new delegate, so the lock keeps two concurrent
                    // subscribers from losing one another.
                    _browse += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _browse -= value;
                }
            }
        }
        /// <summary>
        /// Backing delegate for PreviewFont, raised with a font's full path by both Preview font
        /// menu items.
        /// </summary>
        private event OnPreviewFont _previewFont;
        public event OnPreviewFont PreviewFont
        {
            add
            {
                lock (this)
                {
                    _previewFont += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _previewFont -= value;
                }
            }


        }
        /// <summary>
        /// Backing delegate for BrowseProfile, raised with the selected group's Profile.
        /// </summary>
        private event OnBrowseProfile _browseProfile;
        public event OnBrowseProfile BrowseProfile
        {
            add
            {
                lock (this)
                {
                    _browseProfile += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _browseProfile -= value;
                }
            }
        }
        private IContainer components = null;
        private TreeView treeView1;
        private ImageList imageList1;
        private ContextMenuStrip WindowsFontsContextMenuStrip;
        private ToolStripMenuItem BrowseWindowsFontsMenuItem;
        private ToolStripMenuItem ExploreWindowsFontsMenuItem;
        private ContextMenuStrip MyFontFolderContextMenuStrip;
        private ToolStripMenuItem CreateNewFolderMenuItem;
        private ToolStripMenuItem ImportToMyFontsMenuItem;
        private ContextMenuStrip FontContextMenuStrip;
        private ToolStripMenuItem InstallToWindowsFontsMenuItem;
        private ToolStripMenuItem RemoveFontMenuItem;
        private ContextMenuStrip WindowsFontContextMenuStrip;
        private ToolStripMenuItem RemoveWindowsFontMenuItem;
        private ToolStripMenuItem BrowseFontsMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem RemoveFolderMenuItem;
        private ToolStripMenuItem PreviewWindowsFontsMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem PreviewFontsMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ContextMenuStrip ProfilesContextMenuStrip;
        private ContextMenuStrip ProfileContextMenuStrip;
        private ToolStripMenuItem CreateProfileMenuItem;
        private ToolStripMenuItem RenameProfileMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem DeleteProfileMenuItem;
        /// <summary>
        /// Fixed top-level nodes and folder paths, set in PopulateControl;
        /// _NodeDownloadedFontsFolder is set instead by AddFolder when it meets a folder named
        /// Downloaded Fonts.
        /// </summary>
        private TreeNode _NodeMyComputer;
        private TreeNode _NodeMyFonts;
        private TreeNode _NodeWindowsFonts;
        private TreeNode _NodeProfiles;
        private TreeNode _NodeDownloadedFontsFolder;
        private string _MyFontsFolder;
        private string _WindowsFontsFolder;
        private string _DownloadedFontsFolder;
        private ToolStripMenuItem BrowseProfileFonts;
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Static so that the static AddFontToControl can attach menus; PopulateControl sets them,
        /// so all instances share the strips of the last control populated, and calls made before
        /// any population get null.
        /// </summary>
        private static ContextMenuStrip _WindowsFontContextMenuStrip;
        private static ContextMenuStrip _FontContextMenuStrip;

        /// <summary>
        /// This method downloads a font-package from the specified url to a temporary file.
        /// </summary>
        /// <param name="url">The URL to download package from.</param>
        /// <returns>The name of the temporary file holding the package.</returns>
        public string DownloadPackageFromUrl(string url)
        {
            // GetTempFileName already creates an empty file, which DownloadFile then overwrites.
            // The caller owns the returned file and must delete it; a failed download deletes it here.
            string sTempFilename = Path.GetTempFileName();
            // The download is synchronous, so the calling thread blocks until the file is fully
            // written.
            try
            {
                using (WebClient webclient = new WebClient())
                    webclient.DownloadFile(url, sTempFilename);
            }
            catch
            {
                File.Delete(sTempFilename);
                // A bare throw rethrows the original exception with its stack after the temporary
                // file is gone.
                throw;
            }
            return sTempFilename;
        }

        /// <summary>
        /// Extracts every entry of a zip package under Downloaded Fonts, showing any readme entry
        /// for licence acceptance. Only once the whole archive is accepted are tree nodes added for
        /// the extracted files. A missing file is ignored silently.
        /// </summary>
        public void ImportFromZipFile(string filename)
        {
            if (!File.Exists(filename))
                return;
            // Paths of the files written so far, in archive order; used both to undo a rejected
            // import and to add nodes afterwards.
            Queue<string> extractedfiles = new Queue<string>();
            FileStream fileStreamIn = new FileStream(filename, FileMode.Open, FileAccess.Read);
            ZipInputStream zipInStream = new ZipInputStream(fileStreamIn);
            ZipEntry entry;
            // The streams are closed however the loop ends: a licence rejected, or a corrupt
            // archive or failed write that throws.
            FileStream streamWriter = null;
            try
            {
                // GetNextEntry returns null after the last entry, and the following Read calls
                // return the data of the current entry only.
                while ((entry = zipInStream.GetNextEntry()) != null)
                {
                    // To guarantee order, first extract all fonts 
                    // get file name from package
                    string directoryName = Path.GetDirectoryName(entry.Name);
                    string fileName = Path.GetFileName(entry.Name);
                    // check if target dir exsits
                    if (!Directory.Exists(_DownloadedFontsFolder))
                    {
                        Directory.CreateDirectory(_DownloadedFontsFolder);
                    }
                    // Directory entries have an empty file name and write nothing; their folders
                    // are created when a file inside them is extracted.
                    if (fileName != String.Empty)
                    {
                        string fullPath = Path.Combine(_DownloadedFontsFolder, entry.Name);
                        // entries that would end up outside the target dir are skipped
                        if (!IsInsideFolder(_DownloadedFontsFolder, fullPath))
                        {
                            continue;
                        }
                        // Creates any sub folder the entry lives in, e.g. entry "Serif/a.ttf"
                        // creates "Downloaded Fonts\Serif" before writing "Downloaded
                        // Fonts\Serif\a.ttf".
                        Directory.CreateDirectory(Path.Combine(_DownloadedFontsFolder, directoryName));
                        // this will overwrite exsiting files
                        streamWriter = File.Create(fullPath);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Read returns 0 at the end of the current entry, which ends the copy
                            // of this file in 2048-byte chunks.
                            size = zipInStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Closed per entry so the next File.Create can reuse the variable; the
                        // finally block's second Close on an already closed stream does nothing.
                        streamWriter.Close();
                        // add the path to the queue
                        extractedfiles.Enqueue(fullPath);
                        // Matches only a readme at the archive root, because entry.Name keeps any
                        // folder prefix. Files extracted before the readme are already on disk
                        // when the dialog opens.
                        if (entry.Name.ToLower() == "read_me.txt" || entry.Name.ToLower() == "readme.txt")
                        {
                            LicenceAgreementForm frm = new LicenceAgreementForm(fullPath);
                            if (frm.ShowDialog() == DialogResult.Cancel)
                            {
                                // Rejecting the licence closes the archive and deletes every file
                                // written so far, including the readme, so a rejected package
                                // leaves no fonts behind and no nodes are added.
                                zipInStream.Close();
                                fileStreamIn.Close();
                                while (extractedfiles.Count > 0)
                                {
                                    String next = extractedfiles.Dequeue();
                                    try
                                    {
                                        File.Delete(next);
                                    }
                                    catch (Exception e)
                                    {
                                        // Ooops.. The file was already deleted
                                    }
                                }
                                return; // aborted due to  rejecting licence
                            }
                        }
                    }
                }
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Close();
                zipInStream.Close();
                fileStreamIn.Close();
            }
            // process the add to control here so there are no performance related issues
            // In some cases, the DownloadedFonts should NOT be added to control yet
            // so let this process fall outside the previous loop statement
            while (extractedfiles.Count > 0)
            {
                // Every extracted file, including those from sub folders of the archive, gets a
                // node directly under the Downloaded Fonts node, named by file name with its full
                // path in the lookup.
                string item = extractedfiles.Dequeue();
                AddFontToControl(_NodeDataLookup, _NodeDownloadedFontsFolder, item, false);
            }
        }

        /// <summary>
        /// Checks that path resolves to a location below folder after ".." and relative parts are
        /// expanded. Example: folder "C:\Docs\My Fonts\Downloaded Fonts" and entry "..\x.ttf"
        /// resolve to "C:\Docs\My Fonts\x.ttf", which fails the prefix test.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops a sibling such as "Downloaded Fonts2\a.ttf" from
                // passing the prefix test.
                baseFull += Path.DirectorySeparatorChar;
            }
            // Case is ignored because Windows paths are case-insensitive.
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Fill control with nodes
        /// </summary>
        public void PopulateControl()
        {
            // Rebuilds everything from scratch; the lookup and static menus must be set before any
            // AddFontToControl call below reads them.
            _NodeDataLookup = new Dictionary<TreeNode, LibrarianNode>();
            _FontContextMenuStrip = FontContextMenuStrip;
            _WindowsFontContextMenuStrip = WindowsFontContextMenuStrip;
            // BeginUpdate holds back repainting until EndUpdate, so the tree is drawn once instead
            // of once per added node.
            this.treeView1.BeginUpdate();
            this.treeView1.Nodes.Clear();

            _NodeMyComputer = this.treeView1.Nodes.Add("MyComputer", "My Computer", 0, 0);
            
            // My Fonts lives in the user's Personal (Documents) folder and is created if absent.
            _MyFontsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My Fonts");

            //
            // Again there is no ckeck for exsistance so wherver the user installs the app, it will work fine.
            //
            if (!Directory.Exists(_MyFontsFolder))
            {
                Directory.CreateDirectory(_MyFontsFolder);
            }
            //
            // PATCH for bug no 787
            _DownloadedFontsFolder = Path.Combine(_MyFontsFolder, "Downloaded Fonts");
            // Created before DisplayFiles runs, so AddFolder meets it during the scan and records
            // _NodeDownloadedFontsFolder, which ImportFromZipFile needs.
            if (!Directory.Exists(_DownloadedFontsFolder))
            {
                Directory.CreateDirectory(_DownloadedFontsFolder);
            }
            //
            _NodeMyFonts = _NodeMyComputer.Nodes.Add("MyFonts", "My Fonts", 5, 5);
            // Tag holds the folder path that DisplayFiles reads to list the folder.
            _NodeMyFonts.Tag = _MyFontsFolder;
            LibrarianNode data = new LibrarianNode("My Fonts", LibrarianNodeType.MyFontsFolder, _MyFontsFolder,
                                                MyFontFolderContextMenuStrip);
            _NodeDataLookup.Add(_NodeMyFonts, data);

            _NodeWindowsFonts = _NodeMyComputer.Nodes.Add("WindowsFonts", "Windows Fonts", 1, 1);
            // Windows Fonts is located from the windir environment variable, e.g. "C:\Windows"
            // gives "C:\Windows\Fonts".
            _WindowsFontsFolder = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts");
            _NodeWindowsFonts.Tag = _WindowsFontsFolder;
            data = new LibrarianNode("Windows Fonts", LibrarianNodeType.WindowsFontFolder, _WindowsFontsFolder,
                                                WindowsFontsContextMenuStrip);
            _NodeDataLookup.Add(_NodeWindowsFonts, data);

            _NodeProfiles = _NodeMyComputer.Nodes.Add("Groups", "Groups", 8, 8);
            // The Groups node has no path, so its lookup entry carries an empty string.
            data = new LibrarianNode("Groups", LibrarianNodeType.Profiles, String.Empty,
                                                ProfilesContextMenuStrip);
            _NodeDataLookup.Add(_NodeProfiles, data);
            
            // Profiles must be loaded before DisplayProfiles reads the list.
            Singleton<ProfileManager>.Instance.Load();

            // My Fonts content is added as user fonts, while Windows Fonts content gets the
            // WindowsFont type and its own menu.
            DisplayFiles(_NodeMyFonts, false);
            DisplayFiles(_NodeWindowsFonts, true);
            DisplayProfiles(_NodeProfiles);

            _NodeMyComputer.Expand();
            
            this.treeView1.SelectedNode = _NodeMyComputer;
            _NodeMyComputer.EnsureVisible();
            
            this.treeView1.EndUpdate();
        }

        /// <summary>
        /// Adds one node per stored group under the Groups node, with a child per font path, each
        /// font listed by file name with its path in the lookup.
        /// </summary>
        private void DisplayProfiles(TreeNode nodeParent)
        {
            foreach (KeyValuePair<string, Profile> kvp in Singleton<ProfileManager>.Instance.GetProfileList())
            {
                TreeNode nodeprofile = _NodeProfiles.Nodes.Add(kvp.Key);
                nodeprofile.ImageIndex = nodeprofile.SelectedImageIndex = 9;
                LibrarianNode data = new LibrarianNode(kvp.Key, LibrarianNodeType.Profile, kvp.Value,
                                                ProfileContextMenuStrip);
                _NodeDataLookup.Add(nodeprofile, data);

                //wont be null...
                // A font stored twice in a group is shown once.
                SortedList<string, string> list = new SortedList<string, string>();
                // Writing to the SortedList by key drops repeats and orders the fonts by path,
                // e.g. paths B, A, B become A, B.
                foreach (string fontPath in kvp.Value.FontList)
                {
                    list[fontPath] = fontPath;
                }

                foreach (KeyValuePair<string, string> font in list)
                {
                    AddFontToControl(_NodeDataLookup, nodeprofile, font.Key, false);
                }
            }
        }

        private void AddProfileNode()
        {
        }

        private void RemoveProfileNode()
        { }

        /// <summary>
        ///  this function is used to add a folder and all it's containing fonts to control
        /// </summary>
        /// <param name="parentNode"></param>
        private void DisplayFiles(TreeNode parentNode, bool windowsFontFolder)
        {
            // Sub folders are added first, each scanned recursively by AddFolder, and then every
            // file regardless of extension.
            foreach (string folder in Directory.GetDirectories((string)parentNode.Tag))
            {
                AddFolder(parentNode, folder, windowsFontFolder);

            }
            foreach (string file in Directory.GetFiles((string)parentNode.Tag))
            {
                AddFontToControl(_NodeDataLookup, parentNode, file, windowsFontFolder);
            }
        }

        /// <summary>
        /// Adds a sub folder to the control
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="folder"></param>
        private TreeNode AddFolder(TreeNode parentNode, string folder, bool windowsFontFolder)
        {
            // The node shows only the last path part, e.g. "C:\...\My Fonts\Serif" shows as
            // "Serif", while Tag and the lookup keep the full path.
            string foldername = Path.GetFileName(folder);

            TreeNode node = parentNode.Nodes.Add(foldername);
            node.ImageIndex = node.SelectedImageIndex = 1;
            node.Tag = folder;
            // The folder's content is added before the folder's own lookup entry, so its children
            // get their entries first.
            DisplayFiles(node, windowsFontFolder);
            
            // Any scanned folder whose path ends in "Downloaded Fonts" becomes the import target;
            // the last one visited wins.
            if (folder.EndsWith("Downloaded Fonts"))
            {
                // set the downloaded fonts folder NODE.
                _NodeDownloadedFontsFolder = node;
                node.ImageIndex = node.SelectedImageIndex = 7;
            }

            // Every folder, also those under Windows Fonts, gets the My Fonts folder menu.
            LibrarianNode data = new LibrarianNode(foldername, LibrarianNodeType.Folder, folder, MyFontFolderContextMenuStrip);
            _NodeDataLookup.Add(node, data);
            return node;
        }

        /// <summary>
        /// Adds file to control
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="filename"></param>
        public static void AddFontToControl(Dictionary<TreeNode, LibrarianNode> lookupTable, TreeNode parentNode, string fileName, bool windowsFontFolder)
        {
            // The node shows the file name, while both the LibrarianNode name and related object
            // hold the full path, which the other handlers treat as the font's location.
            TreeNode node = parentNode.Nodes.Add(Path.GetFileName(fileName));
            switch (Path.GetExtension(fileName).ToLower())
            {
                // TrueType, TrueType collection and .fon files get the font icon (2); any other
                // file gets the plain file icon (3).
                case ".ttf":
                case ".ttc":
                case ".fon":
                    node.ImageIndex = node.SelectedImageIndex = 2;
                    break;
                default:
                    node.ImageIndex = node.SelectedImageIndex = 3;
                    break;
            }
            LibrarianNode data = null;
            if (windowsFontFolder)
            {
                data = new LibrarianNode(fileName, LibrarianNodeType.WindowsFont, fileName, _WindowsFontContextMenuStrip);
            }
            else
            {
                data = new LibrarianNode(fileName, LibrarianNodeType.Font, fileName, _FontContextMenuStrip);
            }
            lookupTable.Add(node, data);
        }

        private void BrowseMenuItem_Click(object sender, EventArgs e)
        {
            if (_browse == null)
                return; // prevent a NPE.

            // The Windows Fonts menu always browses the Windows Fonts folder, whichever node is
            // selected.
            _browse(_WindowsFontsFolder);
        }

        private void ExploreMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo = new System.Diagnostics.ProcessStartInfo(_WindowsFontsFolder);
            // With shell execution, starting a folder path opens it in Windows Explorer rather
            // than running it.
            p.StartInfo.UseShellExecute = true;
            // A shell that cannot open the folder is told to the user, as other failures are.
            try
            {
                p.Start();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void CreateNewFolderMenuItem_Click(object sender, EventArgs e)
        {
            // Create a new folder here
            TreeNode currentNode = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[currentNode];

            string foldername = String.Empty;
            // Tries Unnamed1, Unnamed2, ... and creates the first one missing, e.g. with Unnamed1
            // and Unnamed2 present it creates Unnamed3.
            for (int i = 0; i < 255; i++)   // limit of 255 new folders..
            {
                foldername = String.Format("{0}{1}", Path.Combine((string)data.RelatedObject, "Unnamed"), i + 1);
                if (!Directory.Exists(foldername))
                {
                    Directory.CreateDirectory(foldername);
                    break;
                }
            }

            // The new node goes under the selected folder and immediately enters label editing, so
            // the rename path in AfterLabelEdit gives it a real name.
            TreeNode parentNode = AddFolder(currentNode, foldername, false);
            // and allow for editing.

            parentNode.BeginEdit();

        }

        private void ImportToMyFontsMenuItem_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            // The first filter shows .ttf files only; All Files lets other font types be picked.
            ofd.Filter = "Font Files (*.ttf)|*.ttf|All Files (*.*)|*.*";
            ofd.Multiselect = true;
            ofd.Title = "Import...";



            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            LibrarianNode data = _NodeDataLookup[this.treeView1.SelectedNode];

            foreach (String filename in ofd.FileNames)
            {
                string newFile = filename;
                string fontFilename = Path.GetFileName(filename);
                // Each file is copied into the selected folder under its own name, overwriting a
                // file of the same name, and then gets a node.
                string newFontFile = Path.Combine((string)data.RelatedObject, fontFilename);
                File.Copy(newFile, newFontFile, true);
                AddFontToControl(_NodeDataLookup, 
                    this.treeView1.SelectedNode, newFontFile, false);
            }
        }

        /// <summary>
        /// Gives the tree the context menu stored for the selected node, or none for nodes without
        /// an entry such as My Computer.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                this.treeView1.ContextMenuStrip = null;
                return;
            }
            if (!_NodeDataLookup.ContainsKey(e.Node))
            {
                this.treeView1.ContextMenuStrip = null;
                return;
            }

            LibrarianNode data = _NodeDataLookup[e.Node];
            this.treeView1.ContextMenuStrip = data.RelatedMenuStrip;


        }

        /// <summary>
        /// Right-clicking selects the clicked node first, so AfterSelect installs that node's menu
        /// before the context menu opens.
        /// </summary>
        private void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            TreeNode node = treeView1.GetNodeAt(e.X, e.Y);

            if (node == null)
                return;

            treeView1.SelectedNode = node;

        }

        /// <summary>
        /// The parent decides the action: under a group only the group's reference is dropped,
        /// otherwise the file itself is deleted.
        /// </summary>
        private void RemoveFontMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[node];

            //// Check if this is a profile
            TreeNode nodeParent = node.Parent;
            LibrarianNode dataParent = _NodeDataLookup[nodeParent];
            if (dataParent.NodeType == LibrarianNodeType.Profile)
            {
                Profile profile = (Profile)dataParent.RelatedObject;
                if (profile == null)
                    return;
                if (MessageBox.Show("Are you sure you want to remove the selected font from this profile? This will not delete the font, only removes it from the profile.",
                    "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // The group is saved and the node removed only when RemoveFont reports success.
                if (profile.RemoveFont((string)data.RelatedObject))
                {
                    Singleton<ProfileManager>.Instance.Save();
                    node.Remove();
                }
                return;
            }

            if (MessageBox.Show("Are you sure you want to remove the selected font?",
                "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // The font's related object is already a full path, and Path.Combine returns a rooted
            // second argument unchanged, so this is the font's own path.
            string filename = Path.Combine((string)dataParent.RelatedObject, (string)data.RelatedObject);

            // If the delete fails, the node and its entry are kept and the message is shown.
            try
            {
                File.Delete(filename);
                _NodeDataLookup.Remove(node);
                node.Remove();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }

        private void InstallFontMenuItem_Click(object sender, EventArgs e)
        {
            //nop
        }



        /// <summary>
        /// Only user folders and groups may be renamed; fonts and the fixed My Fonts, Windows Fonts
        /// and Groups nodes have their edit cancelled.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == null)
                return;

            if (!_NodeDataLookup.ContainsKey(e.Node))
                return;

            LibrarianNode data = _NodeDataLookup[e.Node];

            if (data.NodeType != LibrarianNodeType.Folder && data.NodeType != LibrarianNodeType.Profile)
                e.CancelEdit = true;
        }

        /// <summary>
        /// Applies the typed name to disk or to ProfileManager; cancelling the edit when that fails
        /// puts the old label back.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode node = e.Node;

            if (!_NodeDataLookup.ContainsKey(node))
            {
                e.CancelEdit = true;
                return;
            }

            LibrarianNode data = _NodeDataLookup[node];
            bool bDone = false;
            switch (data.NodeType)
            {
                case LibrarianNodeType.Folder:
                    // Change name of folder here..
                     bDone = RenameFolder(e.Label, data, node);
                     break;
                case LibrarianNodeType.Profile:
                    bDone = RenameProfile(e.Label, data);
                    break;
            }

            if (!bDone)
                e.CancelEdit = true;
        }
#region Profiles section
        /// <summary>
        /// Renaming is left to ProfileManager, whose result decides whether the new label stays.
        /// </summary>
        private bool RenameProfile(string newName, LibrarianNode data)
        {
            Profile profile = (Profile)data.RelatedObject;
            if (profile == null)
                return false;

            return Singleton<ProfileManager>.Instance.RenameProfile(profile, newName);
        }
#endregion

        /// <summary>
        /// Renames the folder on disk and rewrites the stored paths of the folder and everything
        /// below it; the node text itself comes from the label edit.
        /// </summary>
        private bool RenameFolder(string newName, LibrarianNode data, TreeNode node)
        {
            // First, we need to get the full path.

            string folderPath = Path.GetDirectoryName((string)data.RelatedObject);

            // Label is null when the user leaves the edit without a change, so nothing is renamed.
            if (newName == null)
                return false;

            // The new path is a sibling of the old one, e.g. "C:\...\My Fonts\Unnamed3" renamed to
            // "Serif" becomes "C:\...\My Fonts\Serif".
            string folderNewPath = Path.Combine(folderPath, newName);

            // ok we have it now..
            try
            {
                Directory.Move((string)data.RelatedObject, folderNewPath);
                MoveNodePaths(node, (string)data.RelatedObject, folderNewPath);
                // The entry is replaced after its children, and only when Directory.Move
                // succeeded, since a throw skips straight to the message.
                _NodeDataLookup[node] = new LibrarianNode(newName, data.NodeType, folderNewPath, data.RelatedMenuStrip);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fonts and folders below a renamed folder hold full paths: point them at the new one.
        /// </summary>
        private void MoveNodePaths(TreeNode node, string oldPath, string newPath)
        {
            foreach (TreeNode child in node.Nodes)
            {
                LibrarianNode data = _NodeDataLookup[child];
                // Swaps the old prefix for the new one, e.g. old "C:\F\A", new "C:\F\B" and child
                // "C:\F\A\x.ttf": Substring(7) gives "\x.ttf", so the result is "C:\F\B\x.ttf".
                string path = newPath + ((string)data.RelatedObject).Substring(oldPath.Length);
                // Folders keep their short name, while fonts use their full path as name, as
                // AddFontToControl does.
                string name = data.NodeType == LibrarianNodeType.Folder ? data.Name : path;
                _NodeDataLookup[child] = new LibrarianNode(name, data.NodeType, path, data.RelatedMenuStrip);
                MoveNodePaths(child, oldPath, newPath);
            }
        }

        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only begin drag and drop if the node data context is for a font..
            // Nodes without an entry, such as My Computer, are not dragged.
            if (!_NodeDataLookup.ContainsKey((TreeNode)e.Item))
                return;

            LibrarianNode data = _NodeDataLookup[(TreeNode)e.Item];
            // Only user font nodes are dragged; Windows fonts, folders and groups never start a
            // drag.
            if (data.NodeType == LibrarianNodeType.Font)
            {
                // The dragged tree node is stored on its data, so the drop handling can reach the
                // node that was dragged.
                data.Node = (TreeNode)e.Item;
                DoDragDrop(data, DragDropEffects.Move);
            }
        }

        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            // Every position accepts a move, and the node under the pointer is selected to show
            // the drop target; e.X and e.Y are screen coordinates, hence PointToClient.
            e.Effect = DragDropEffects.Move;
            TreeNode node = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
            if (node == null)
                return;
            treeView1.SelectedNode = node;
            node.EnsureVisible();

        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // Tries a nested-type format name first, then the LibrarianNode type name, the format
            // under which a LibrarianNode passed to DoDragDrop is stored.
            LibrarianNode item = (LibrarianNode)e.Data.GetData("FontEXPRO.LibrarianControl+NodeData");
            if (item == null)
            {
                item = (LibrarianNode)e.Data.GetData("FontEXPRO.LibrarianNode");
            }
            // Data dragged in from outside the tree holds no font node.
            if (item == null)
                return;
            TreeNode node = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
            // Nodes without an entry, such as My Computer, take no drop.
            if (node == null || !_NodeDataLookup.ContainsKey(node))
                return;

            LibrarianNode data = _NodeDataLookup[node];
            if (data == null)
                return;

            // Dropping on a group adds a reference to the font; dropping anywhere else hands the
            // font to MoveFontToThisFolder on the target's data.
            if (data.NodeType == LibrarianNodeType.Profile)
            {
                // Add the font to a profile
                data.AddFontToProfile(item, data, node, _NodeDataLookup);
                return;
            }
            // this portion of code assumes that LibrarianNode is a folder.
            data.MoveFontToThisFolder(item, _NodeDataLookup, node);
        }

        /// <summary>
        /// Raised with the selected font's full path for user fonts.
        /// </summary>
        private void PreviewFontsMenuItem_Click(object sender, EventArgs e)
        {
            if (_previewFont == null)
                return; // prevent a NPE.
            TreeNode node = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[node];

            _previewFont((string)data.RelatedObject);
        }

        /// <summary>
        /// Same as the user font preview, wired to the Windows font menu.
        /// </summary>
        private void PreviewFontMenuItem_Click(object sender, EventArgs e)
        {
            if (_previewFont == null)
                return; // prevent a NPE.
            TreeNode node = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[node];

            _previewFont((string)data.RelatedObject);
        }

        private void BrowseFontsMenuItem_Click(object sender, EventArgs e)
        {
            if (_browse == null)
                return; // prevent a NPE.

            TreeNode node = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[node];
            // Browses the selected folder's path, which for My Fonts and its sub folders is the
            // full folder path.
            _browse((string)data.RelatedObject);
        }

        private void BrowseProfileFonts_Click(object sender, EventArgs e)
        {
            if (_browseProfile == null)
                return; // prevent a NPE.

            TreeNode node = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[node];
            // Passes the group's Profile itself rather than a path.
            _browseProfile((Profile)data.RelatedObject);
        }

        private void RemoveFolderMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;

            // do a null check here..
            LibrarianNode data = _NodeDataLookup[node];

            if (data == null)
                return;
            string message = string.Format("Are you sure you want to remove folder '{0}' and it's contents?", data.Name);
            if (MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            

            try
            {
                // The folder goes with its contents. On failure the message is shown and the
                // node stays.
                Directory.Delete((string)data.RelatedObject, true);
                _NodeDataLookup.Remove(node);
                node.Remove();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Swaps closed folder icons for open ones: a plain folder goes from 1 to 4, My Fonts from
        /// 5 to 6; other icons, such as Downloaded Fonts (7), stay as they are.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex == 1)
            {
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 4;
            }
            else if (e.Node.ImageIndex == 5)
            {
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 6;
            }
        }

        /// <summary>
        /// Reverses AfterExpand: 4 goes back to 1 and 6 to 5.
        /// </summary>
        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex == 4)
            {
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 1;
            }
            else if (e.Node.ImageIndex == 6)
            {
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 5;
            }
        }

        private void RenameProfileMenuItem_Click(object sender, EventArgs e)
        {
            // AfterLabelEdit passes the new name to RenameProfile.
            this.treeView1.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Removes the group from ProfileManager, then the lookup entries of its font children and
        /// of the group itself, then the node.
        /// </summary>
        private void DeleteProfileMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            LibrarianNode data = _NodeDataLookup[node];

            string message = string.Format("Are you sure you want to delete group '{0}'? This will not delete its fonts.", node.Text);
            if (MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            Singleton<ProfileManager>.Instance.RemoveProfile((Profile)data.RelatedObject);
            foreach (TreeNode font in node.Nodes)
                _NodeDataLookup.Remove(font);
            _NodeDataLookup.Remove(node);
            node.Remove();
        }

        /// <summary>
        /// Asks ProfileManager for Unnamed1, Unnamed2, ... until AddProfile returns a profile, then
        /// adds that group's node and starts editing its label for a rename.
        /// </summary>
        private void AddNewProfile()
        {
            string profilename = "Unnamed";

            Profile profile = null;
            int i = 1;
            do
            {
                profilename = String.Format("Unnamed{0}", i++);
                profile = Singleton<ProfileManager>.Instance.AddProfile(profilename);
                
            } while (profile == null);
            TreeNode node = _NodeProfiles.Nodes.Add(profilename);
            node.ImageIndex = node.SelectedImageIndex = 9;
            LibrarianNode data = new LibrarianNode(profilename, LibrarianNodeType.Profile, profile, ProfileContextMenuStrip);

            _NodeDataLookup.Add(node, data);

            _NodeProfiles.Expand();

            node.EnsureVisible();

            this.treeView1.SelectedNode = node;
            node.BeginEdit();
        }

        private void CreateProfileMenuItem_Click(object sender, EventArgs e)
        {
            AddNewProfile();
        }

        /// <summary>
        /// Handler shapes for Browse (folder path), BrowseProfile (group) and PreviewFont (font
        /// file path).
        /// </summary>
        public delegate void OnBrowse(string path);
        public delegate void OnBrowseProfile(Profile profile);
        public delegate void OnPreviewFont(string filename);
    }
}
