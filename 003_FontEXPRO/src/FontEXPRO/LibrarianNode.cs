using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mideria.Utility;
using System.Drawing;
using System.IO;
using FontEXPRO.Properties;

namespace FontEXPRO
{
    /// <summary>
    /// all nodes on the left hand side (LibrarianControl) are of this type.
    /// </summary>
    public class LibrarianNode
    {
        //several kinds of nodes
        //normal forlders, when selected, we should show all the fonts in them.
        //"My Document\Fonts" folder, it's the special folder for system font (it's a virtual folder).
        //"Windows Fonts" folder, it's the special folder for system font (save in Windows ssytem folder)
        //normal fonts
        private LibrarianNodeType    _NodeType  = LibrarianNodeType.Folder; 

        //related object dependence on the type
        //* NodeType == Folder,    relatedObject is a string (folder path)
        //* NodeType == MyFonts,   relatedObject is a string (MyDocument\Font path: decided at run time)
        //* NodeType == Windows,   relatedObject is a string (Windows Fonts path: decided at run time)
        //* NodeType == Font,      relatedObject is a string (full path to the font)
        private object  _RelatedObject = null;

        //related menu strip, when right click the node, if _RelatedMenuStrip != null, it will pop-up related menu.
        private ContextMenuStrip _RelatedMenuStrip = null;          
            
        //name of the folder, also is name of font family name.
        private string _Name = null;

        //backend TreeNode object
        private TreeNode _Node = null;
        #region Constructor
        public LibrarianNode(string name,  LibrarianNodeType type, object relatedObject, ContextMenuStrip menuStrip )
        {
            _Name               = name;
            _NodeType           = type;
            _RelatedObject      = relatedObject;
            _RelatedMenuStrip   = menuStrip;
        }
        #endregion

        #region public property
        public LibrarianNodeType NodeType    { get { return _NodeType; } }                          

        public object RelatedObject
        {
            get { return _RelatedObject; }
            set { _RelatedObject = value; }
        }

        public ContextMenuStrip RelatedMenuStrip  { get { return _RelatedMenuStrip;}}    
            
        public string Name                      { get { return _Name; } }

        public TreeNode Node
        {
            get { return _Node; }
            set { _Node = value; }
        }
        #endregion

        /// <summary>
        /// Add srcNode into destNode (profiles)
        /// </summary>
        /// <param name="srcNode"></param>
        /// <param name="destNode"></param>
        /// <param name="destTreeNode"></param>
        public void AddFontToProfile(LibrarianNode srcNode, LibrarianNode destNode, TreeNode destTreeNode, Dictionary<TreeNode, LibrarianNode>  nodeLookup)
        {
            // Missing arguments or the wrong node types return quietly, with nothing added or
            // saved.
            if (srcNode == null || destNode == null || destTreeNode == null) return;
            if (srcNode.NodeType != LibrarianNodeType.Font) return;
            if (destNode.NodeType != LibrarianNodeType.Profile) return;

            // On a Profile node, RelatedObject holds a Profile object rather than a path string.
            // Any other object makes this cast throw.
            Profile prof = (Profile)destNode.RelatedObject;

            // AddFont does not check for duplicates, so dropping the same font twice lists it
            // twice. The profile is saved before the tree changes.
            prof.AddFont(srcNode.Name);
            ProfileManager.Instance.Save();

            LibrarianControl.AddFontToControl(nodeLookup, destTreeNode, srcNode.Name, false);
            destTreeNode.Expand();
        }

        /// <summary>
        /// move a font file to a new folder
        /// </summary>
        public void MoveFontToThisFolder(LibrarianNode node, Dictionary<TreeNode, LibrarianNode>  nodeLookup, TreeNode destNode)
        {
            // The source folder is taken from the tree parent, not from the font path. A node with
            // no parent cannot be moved, and a parent missing from nodeLookup throws.
            TreeNode oldNode = node.Node.Parent;
            if (oldNode == null) return;
            LibrarianNode oldLibNode = nodeLookup[oldNode];
           
            // Only the file name is kept. The source path is rebuilt from the parent folder's
            // path.
            string fileName = Path.GetFileName((string)node.RelatedObject);            
            
            string fullPath = string.Empty;
            
            //normal folder or my document font folder?
            if(NodeType != LibrarianNodeType.Folder && NodeType != LibrarianNodeType.MyFontsFolder)
            {
                // Only Folder and MyFontsFolder targets accept a font. Any other target leaves
                // both the file and the tree untouched.
                return;
            }

            //OK, I'll drop into this folder.
            fullPath = Path.Combine((string)this.RelatedObject, fileName);
            string origFullName = Path.Combine((string)oldLibNode.RelatedObject, fileName );

            //move font file.
            try
            {
                // The file is moved before the tree is touched. If the target exists or the source
                // is gone, this throws and the tree stays as it was.
                System.IO.File.Move(origFullName, fullPath);

                //update information
                nodeLookup.Remove(node.Node);
                // The old node leaves both the lookup and the tree before a fresh node is added
                // under destNode.
                node.Node.Remove();
                node.RelatedObject = fullPath;

                //create new font node into this folder 
                LibrarianControl.AddFontToControl(nodeLookup, destNode, fullPath, false);
            }
            catch (Exception x)
            {                
                // Failures are only shown to the user and are never rethrown.
                MessageBox.Show(x.Message);
            }
        }
    }

}
