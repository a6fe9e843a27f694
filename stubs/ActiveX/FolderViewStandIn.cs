/*
 * Stand-in for the FenviRex folder tree control (class id fd42b9a2-...), hosted by
 * AxFenviRex.AxFolderView. It shows a TreeView of the real file system, filled one level at a
 * time as folders are expanded. let_SelectedFolder takes a path that may end in a separator and
 * selects that folder without raising Click; SelectedFolder returns a cFolder whose FullPath has
 * no trailing separator; after a user's click has changed the selection, Click goes to the advised
 * __FolderView sink. Settings that change nothing here are stored and returned; the other members
 * that nothing in the project calls throw NotSupportedException.
 */
namespace StandIns
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using FenviRex;

    public class FolderViewStandIn : Control, _FolderView, IEventSource
    {
        private __FolderView sink;

        private TreeView tree = new TreeView();

        /// <summary>
        /// Path of the selected folder as SelectedFolder reports it: the text given to
        /// let_SelectedFolder, or the folder's own path after a user's selection.
        /// </summary>
        private string selectedPath = "";

        private bool selectingByCode = false;

        private bool mouseDown = false;

        private efvAppearance appearance = efvAppearance.fva3D;
        private efvBorderStyle borderStyle = efvBorderStyle.fvbFixedSingle;
        private efvBackground background = efvBackground.fvgNone;
        private bool backScroll, checkBoxes, showHidden, showFiles, showObjects, labelEdit, canDelete, dragDrop;
        private bool autoUpdate, boldSelected, clickedOnSelect, overlayIcons, validateSelection;
        private stdole.StdPicture mouseIcon, picture;
        private VBRUN.MousePointerConstants mousePointer;
        private efvRoot root = efvRoot.fvrDESKTOP;
        private efvTooltips toolTips = efvTooltips.fvtNone;

        public FolderViewStandIn()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.BeforeExpand += new TreeViewCancelEventHandler(tree_BeforeExpand);
            tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
            tree.MouseDown += new MouseEventHandler(tree_MouseDown);
            tree.MouseUp += new MouseEventHandler(tree_MouseUp);
            this.Controls.Add(tree);
            string[] roots = (Path.DirectorySeparatorChar == '/') ? new string[] { "/" } : Directory.GetLogicalDrives();
            foreach (string rootPath in roots)
            {
                tree.Nodes.Add(NewNode(rootPath, rootPath));
            }
        }

        public void Advise(object sink)
        {
            this.sink = (__FolderView)sink;
        }

        public void Unadvise(object sink)
        {
            this.sink = null;
        }

        #region Tree

        /// <summary>
        /// A node's Tag is its folder's path; a folder that has subfolders gets one empty child, so
        /// it shows a button, until it is first expanded.
        /// </summary>
        private TreeNode NewNode(string text, string path)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = path;
            if (SubFolders(path).Length > 0)
            {
                node.Nodes.Add(new TreeNode());
            }
            return node;
        }

        private string[] SubFolders(string path)
        {
            try
            {
                string[] folders = Directory.GetDirectories(path);
                if (!showHidden)
                {
                    folders = Array.FindAll(folders, delegate(string f) { return (File.GetAttributes(f) & FileAttributes.Hidden) == 0; });
                }
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                return folders;
            }
            catch (UnauthorizedAccessException)
            {
                return new string[0];
            }
            catch (IOException)
            {
                return new string[0];
            }
        }

        private void Fill(TreeNode node)
        {
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
                foreach (string folder in SubFolders((string)node.Tag))
                {
                    node.Nodes.Add(NewNode(Path.GetFileName(folder), folder));
                }
            }
        }

        private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Fill(e.Node);
        }

        private void tree_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
        }

        private void tree_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (selectingByCode)
            {
                return;
            }
            selectedPath = TrimPath((string)e.Node.Tag);
            if ((mouseDown || e.Action == TreeViewAction.ByMouse) && sink != null)
            {
                sink.Click();
            }
        }

        /// <summary>
        /// Drops trailing separators, keeping a root such as "/" or "C:\" whole.
        /// </summary>
        private static string TrimPath(string path)
        {
            string trimmed = path.TrimEnd('\\', '/');
            return (trimmed.Length == 0 || trimmed.EndsWith(":")) ? path : trimmed;
        }

        /// <summary>
        /// Walks from the root node down to the folder of the path, filling nodes on the way; null
        /// when the path leads to no folder in the tree.
        /// </summary>
        private TreeNode FindNode(string path)
        {
            if (path.Length == 0)
            {
                return null;
            }
            string full = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            string rootPath = Path.GetPathRoot(full);
            TreeNode found = null;
            foreach (TreeNode node in tree.Nodes)
            {
                if (string.Equals((string)node.Tag, rootPath, StringComparison.OrdinalIgnoreCase))
                {
                    found = node;
                }
            }
            foreach (string name in full.Substring(rootPath.Length).Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (found == null)
                {
                    return null;
                }
                Fill(found);
                TreeNode next = null;
                foreach (TreeNode child in found.Nodes)
                {
                    if (child.Text == name || (next == null && string.Equals(child.Text, name, StringComparison.OrdinalIgnoreCase)))
                    {
                        next = child;
                    }
                }
                found = next;
            }
            return found;
        }

        #endregion

        #region _FolderView

        public int hWndTV
        {
            get { throw new NotSupportedException(); }
        }

        public cFoldersCol Folders
        {
            get { throw new NotSupportedException(); }
        }

        public cFolder FirstVisibleFolder
        {
            get { throw new NotSupportedException(); }
        }

        public efvAppearance Appearance
        {
            get { return appearance; }
            set { appearance = value; }
        }

        efvBorderStyle _FolderView.BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; }
        }

        public efvBackground Background
        {
            get { return background; }
            set { background = value; }
        }

        uint _FolderView.BackColor
        {
            get { return (uint)ColorTranslator.ToOle(tree.BackColor); }
            set { tree.BackColor = ColorTranslator.FromOle((int)value); }
        }

        uint _FolderView.ForeColor
        {
            get { return (uint)ColorTranslator.ToOle(tree.ForeColor); }
            set { tree.ForeColor = ColorTranslator.FromOle((int)value); }
        }

        public bool BackScroll
        {
            get { return backScroll; }
            set { backScroll = value; }
        }

        public bool HasLinesAtRoot
        {
            get { return tree.ShowRootLines; }
            set { tree.ShowRootLines = value; }
        }

        public bool HasLines
        {
            get { return tree.ShowLines; }
            set { tree.ShowLines = value; }
        }

        public bool HasButtons
        {
            get { return tree.ShowPlusMinus; }
            set { tree.ShowPlusMinus = value; }
        }

        public bool CheckBoxes
        {
            get { return checkBoxes; }
            set { checkBoxes = value; }
        }

        public bool ShowHidden
        {
            get { return showHidden; }
            set { showHidden = value; }
        }

        public bool ShowFiles
        {
            get { return showFiles; }
            set { showFiles = value; }
        }

        public bool ShowObjects
        {
            get { return showObjects; }
            set { showObjects = value; }
        }

        public bool HideSelection
        {
            get { return tree.HideSelection; }
            set { tree.HideSelection = value; }
        }

        public bool LabelEdit
        {
            get { return labelEdit; }
            set { labelEdit = value; }
        }

        public bool CanDelete
        {
            get { return canDelete; }
            set { canDelete = value; }
        }

        bool _FolderView.DragDrop
        {
            get { return dragDrop; }
            set { dragDrop = value; }
        }

        public byte Indent
        {
            get { return (byte)tree.Indent; }
            set { tree.Indent = value; }
        }

        public bool AutoUpdate
        {
            get { return autoUpdate; }
            set { autoUpdate = value; }
        }

        public bool BoldSelected
        {
            get { return boldSelected; }
            set { boldSelected = value; }
        }

        public bool ClickedOnSelect
        {
            get { return clickedOnSelect; }
            set { clickedOnSelect = value; }
        }

        public bool OverlayIcons
        {
            get { return overlayIcons; }
            set { overlayIcons = value; }
        }

        public bool ValidateSelection
        {
            get { return validateSelection; }
            set { validateSelection = value; }
        }

        public stdole.StdPicture MouseIcon
        {
            get { return mouseIcon; }
            set { mouseIcon = value; }
        }

        public VBRUN.MousePointerConstants MousePointer
        {
            get { return mousePointer; }
            set { mousePointer = value; }
        }

        public stdole.StdPicture Picture
        {
            get { return picture; }
            set { picture = value; }
        }

        public efvRoot Root
        {
            get { return root; }
            set { root = value; }
        }

        public efvTooltips ToolTips
        {
            get { return toolTips; }
            set { toolTips = value; }
        }

        public void AboutBox()
        {
            throw new NotSupportedException();
        }

        public int GetVisibleCount()
        {
            throw new NotSupportedException();
        }

        public cFolder HitTest(float x, float y, ref efvHitTest location)
        {
            throw new NotSupportedException();
        }

        public bool UpdateItem(string sFullPath, bool bParent)
        {
            throw new NotSupportedException();
        }

        public void RefreshFolders()
        {
            throw new NotSupportedException();
        }

        public void let_SelectedFolder(ref object param0)
        {
            string path = Convert.ToString(param0);
            TreeNode node = FindNode(path);
            if (node == null)
            {
                return;
            }
            selectingByCode = true;
            try
            {
                tree.SelectedNode = node;
                node.EnsureVisible();
            }
            finally
            {
                selectingByCode = false;
            }
            selectedPath = TrimPath(path);
        }

        public cFolder SelectedFolder
        {
            get { return new FolderStandIn(selectedPath); }
        }

        #endregion

        /// <summary>
        /// A folder of the tree as the control hands it out: its FullPath, and the item settings
        /// stored and returned.
        /// </summary>
        private class FolderStandIn : cFolder
        {
            private string fullPath;
            private IShellFolderEx_TLB.IShellFolder isfParent;
            private int hItem, itemID, pidl;
            private bool isChecked, expanded, selected;
            private string tag;

            public FolderStandIn(string fullPath)
            {
                this.fullPath = fullPath;
            }

            public string FullPath
            {
                get { return fullPath; }
            }

            public IShellFolderEx_TLB.IShellFolder get_ISFParent() { return isfParent; }
            public void set_ISFParent(ref IShellFolderEx_TLB.IShellFolder p0) { isfParent = p0; }
            public int get_hItem() { return hItem; }
            public void set_hItem(ref int p0) { hItem = p0; }
            public int get_ItemID() { return itemID; }
            public void set_ItemID(ref int p0) { itemID = p0; }
            public int get_PIDL() { return pidl; }
            public void set_PIDL(ref int p0) { pidl = p0; }
            public bool get_Checked() { return isChecked; }
            public void set_Checked(ref bool p0) { isChecked = p0; }
            public bool get_Expanded() { return expanded; }
            public void set_Expanded(ref bool p0) { expanded = p0; }
            public bool get_Selected() { return selected; }
            public void set_Selected(ref bool p0) { selected = p0; }
            public string get_Tag() { return tag; }
            public void set_Tag(ref string p0) { tag = p0; }
            public stdole.StdPicture get_LargeIcon(efvIconStyle Style) { throw new NotSupportedException(); }
            public void EnsureVisible() { throw new NotSupportedException(); }
        }
    }
}
