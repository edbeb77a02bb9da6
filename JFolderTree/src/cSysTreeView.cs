/*
 * Shows the computer as one root node, with drives under it and folders under the drives, and
 * fills each level only when it is expanded. A placeholder child gives a node its expand button,
 * and BeforeExpand swaps that placeholder for real children read from disk, so a Collapse followed
 * by an Expand is how the code refreshes a level. The host is told about messages, path changes,
 * wait-cursor state and key presses through four events. Dragging highlights the node under the
 * pointer and expands it after a hover, and a drop opens a Copy/Move/Shortcut/Cancel menu whose
 * handlers use the stored drop node and drag arguments. Right-clicking shows the shell context
 * menu, and WndProc passes owner-draw menu messages to the IContextMenu3 that call leaves in a
 * field.
 */
using System;
using System.Collections;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using System.Drawing;

namespace JFolderTree
{
    public class cSysTreeView : TreeView
    {
        public delegate void CommandKey(object sender, KeyEventArgs e);
        public event JFolderTree.cSysTreeView.CommandKey OnCommandKey;
        void FireCommandKey(System.Windows.Forms.KeyEventArgs e) { OnCommandKey?.Invoke(this, e); }

        public delegate void MessageHandler(object sender, string Message, bool Error);
        public event JFolderTree.cSysTreeView.MessageHandler OnMessage;
        void FireMessageHandler(string Message, bool Error) { OnMessage?.Invoke(this, Message, Error); }

        public delegate void PathChanged(object sender, string NewPath);
        public event JFolderTree.cSysTreeView.PathChanged OnPathChanged;
        void FirePathChanged(string NewPath) { OnPathChanged?.Invoke(this, NewPath); }

        public delegate void WaitCursor(object sender, bool Wait);
        public event JFolderTree.cSysTreeView.WaitCursor OnWaitCursor;
        void FireWaitCursor(bool Wait) { OnWaitCursor?.Invoke(this, Wait); }

        /// <summary>
        /// Tree-view message that TVSetIcon sends to push a node's image indices and state to the
        /// native item.
        /// </summary>
        const int TV_FIRST = 0x1100;
        const int TVM_SETITEMW = TV_FIRST + 63;

        /// <summary>
        /// Set by AfterSelect: true when the last selected node was a folder, false for drives, the
        /// computer node and other types.
        /// </summary>
        bool m_blnDirectoryIsValid = false;
        bool m_blnFireFolderSelected = true;
        /// <summary>
        /// Start of the current hover, reset on DragEnter and after each auto-expand check, and
        /// compared with m_intExpandDelay in DragOver.
        /// </summary>
        DateTime m_dtHoverStart = DateTime.Now;
        /// <summary>
        /// Drag arguments kept from DragDrop, because the drop menu's click handlers run after
        /// DragDrop has returned and still need the dropped data.
        /// </summary>
        DragEventArgs m_dea = null;
        /// <summary>
        /// Maps each drive node's Path to its node and is rebuilt whenever the computer node is
        /// enumerated. TVSetToPath finds the first path segment here after adding a trailing
        /// backslash, so a lookup only succeeds when the drive's Path has that form.
        /// </summary>
        Hashtable m_htDrives = new Hashtable();
        /// <summary>
        /// In seconds. DragOver expands when the Seconds part of the hover time is strictly greater
        /// than this, so with the default of 2 a node opens after 3 seconds.
        /// </summary>
        int m_intExpandDelay = 2;
        IContextMenu3 m_IContextMenu3 = null;
        string m_strCurrentPath = "";
        /// <summary>
        /// A name to look for while TVFindNodeByName expands a node; TVAddFolders saves the child
        /// whose Text matches it into m_ctnSearchNode.
        /// </summary>
        string m_strSearchNode = "";
        ContextMenu m_ctxTVDragDrop;
        /// <summary>
        /// The node last highlighted during a drag, and also the target that the drop menu actions
        /// use.
        /// </summary>
        cTNode m_ctnDrop = null;
        cTNode m_ctnSearchNode = null;

        #region "Public Routines"

        public bool CreateFolder()
        {
            return TVCreateFolder();
        }

        /// <summary>
        /// The setter stores the value even when no node matches it, and changes the selection only
        /// when TVSetToPath finds a node.
        /// </summary>
        public string CurrentPath
        {
            get { return m_strCurrentPath; }
            set
            {
                m_strCurrentPath = value;
                cTNode ctn = TVSetToPath(value);
                if (ctn != null) SelectedNode = ctn;
            }
        }

        public bool DeleteSelectedObjects()
        {
            return TVDeleteFolder();
        }

        public bool DirectoryIsValid {
            get { return m_blnDirectoryIsValid; }
        }

        public void EditItem()
        {
            if (SelectedNode != null) SelectedNode.BeginEdit();
        }

        public int ExpandDelay
        {
            get { return m_intExpandDelay; }
            set { m_intExpandDelay = value; }
        }

        /// <summary>
        /// Collapsing and re-expanding the root fires BeforeExpand, which rebuilds the drive nodes
        /// from the refreshed drive data.
        /// </summary>
        public void RefreshDriveData()
        {
            cDriveData.RefreshDriveData();
            Nodes[0].Collapse();
            Nodes[0].Expand();
        }

        public bool TVSelectedItemIsEditable
        {
            get
            {
                return TVItemIsEditable(SelectedCTNode);
            }
        }

        public cTNode TVSelectedNode
        {
            get
            {
                return SelectedCTNode;
            }
        }

        #endregion

        #region "Public Properties"

        /// <summary>
        /// Unlike TVSelectedNode, this reads SelectedNode without a null check, so a node must be
        /// selected.
        /// </summary>
        public string SelectedNodeName
        {
            get
            {
                return SelectedNode.Text;
            }
        }

        #endregion

        #region "Event Handlers"

        public cSysTreeView()
        {
            // DesignMode is not yet known in a constructor
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) cSysTreeViewInitialise();
        }

        /// <summary>
        /// A null label means the edit was left without a change. Otherwise the control's own edit
        /// is always cancelled and the folder is renamed on disk. The parent is then re-enumerated
        /// through TVFindNodeByName, so the renamed folder shows up as a new node, which gets
        /// selected. LabelEdit stays off and drawing stays suspended until this is done.
        /// </summary>
        private void cSysTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string strError = "";
            if (e.Label == null || e.Label == string.Empty || e.Label == "") {
                e.Node.EndEdit(true);
                e.CancelEdit = true;
                FireMessageHandler("Name Cannot Be Blank", true);
            } else {
                LabelEdit = false;
                BeginUpdate();
                e.Node.EndEdit(false);
                e.CancelEdit = true;
                cTNode tn = (cTNode)e.Node;
                string strPath = tn.Path;
                if (cCommon.RenameFolder(strPath, e.Label, out strError))
                {
                    if (e.Node.Parent != null)
                    {
                        Application.DoEvents();
                        // Rebuilds the parent's children, which replaces the edited node, and
                        // returns the new node whose text equals the new label.
                        cTNode ctnNew = TVFindNodeByName((cTNode)e.Node.Parent, e.Label);
                        Application.DoEvents();
                        if (ctnNew != null) SelectedNode = ctnNew;
                    }
                }
                else
                {
                    FireMessageHandler(strError, true);
                }
                LabelEdit = true;
                EndUpdate();
            }
        }

        private void cSysTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // m_blnFireFolderSelected is checked first; when it is false, selection changes raise
            // nothing and leave DirectoryIsValid as it was.
            if (!m_blnFireFolderSelected) return;
            cTNode ctn = (cTNode)e.Node;
            FirePathChanged(ctn.Path);
            if (ctn.ObjectType == ObjectType.FOLDER) m_blnDirectoryIsValid = true; else m_blnDirectoryIsValid = false;
        }

        /// <summary>
        /// Clears all existing children, the placeholder included, before reading the disk again,
        /// so every expand shows the current contents; the Collapse/Expand refreshes elsewhere
        /// depend on this.
        /// </summary>
        private void cSysTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            FireWaitCursor(true);
            FireMessageHandler("Updating Tree View...", false);
            e.Node.Nodes.Clear();
            TVEnumerateChildNodes((cTNode)e.Node);
            FireMessageHandler("", false);
            FireWaitCursor(false);
        }

        private void cSysTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!TVItemIsEditable((cTNode)e.Node))
            {
                FireMessageHandler("Can Only Rename Folders in TreeView (Use context menu for other items)", true);
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Only removes the highlight and keeps the arguments; the real copy, move or shortcut
        /// happens when an item of the menu shown at the cursor is clicked.
        /// </summary>
        private void cSysTreeView_DragDrop(object sender, DragEventArgs e)
        {
            if (m_ctnDrop != null) {
                m_ctnDrop.BackColor = this.BackColor;
                m_ctnDrop.ForeColor = this.ForeColor;
            }
            m_dea = e;
            System.Drawing.Point Pt = this.PointToClient(Control.MousePosition);
            m_ctxTVDragDrop.Show(this, Pt);
        }

        private void cSysTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // File lists and text are accepted with all three effects, and anything else is
            // refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
            m_dtHoverStart = DateTime.Now;
        }

        private void cSysTreeView_DragLeave(object sender, EventArgs e)
        {
            if (m_ctnDrop != null) {
                m_ctnDrop.BackColor = this.BackColor;
                m_ctnDrop.ForeColor = this.ForeColor;
            }
        }

        /// <summary>
        /// Points on or outside the client edges leave the effect as it was. Over a node, the
        /// effect follows TVCanDropHere, the old highlight is removed and the new one applied, and
        /// the hover timer may expand the node. Offset is the distance from the pointer to the
        /// bottom. For example, with Height 400 a pointer at Y=350 gives Offset 50, under 200, so
        /// the next visible node is scrolled into view; at Y=50 Offset is 350, so the previous one
        /// is.
        /// </summary>
        private void cSysTreeView_DragOver(object sender, DragEventArgs e)
        {
            System.Drawing.Point Pt =
                this.PointToClient(new System.Drawing.Point(e.X, e.Y));
            if (Pt.Y <= 0 || Pt.Y >= this.ClientSize.Height || Pt.X <= 0 || Pt.X >= this.ClientSize.Width)
                ;
            else
            {
                // Empty space below the last node gives null, which refuses the drop.
                cTNode ctn = GetCTNodeAt(Pt);
                if (ctn != null)
                {
                    if (!TVCanDropHere(ctn))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else 
                    {
                        e.Effect = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link;
                    }
                    if (m_ctnDrop != null && m_ctnDrop != ctn) {
                        m_ctnDrop.BackColor = this.BackColor;
                        m_ctnDrop.ForeColor = this.ForeColor;
                    }
                    if (e.Effect != DragDropEffects.None)
                    {
                        ctn.BackColor = Color.LightGray;
                        ctn.ForeColor = Color.White;
                    }
                    m_ctnDrop = ctn;
                    TimeSpan tsDuration = DateTime.Now.Subtract(m_dtHoverStart);
                    if (tsDuration.Seconds > m_intExpandDelay) { 
                        m_dtHoverStart = DateTime.Now;
                        if (ctn != null && e.Effect != DragDropEffects.None) ctn.Expand();
                    }
                    int Offset = this.Height - Pt.Y;
                    if (Offset < this.Height / 2 && Offset > 0) {
                        if (ctn.NextVisibleNode != null) ctn.NextVisibleNode.EnsureVisible();
                    }
                    if (Offset > this.Height / 2 && Offset < this.Height) {
                        if (ctn.PrevVisibleNode != null) ctn.PrevVisibleNode.EnsureVisible();
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Only folders can be dragged. The data object carries that one path, plus the screen
        /// position of the node's top-left corner from its Bounds.
        /// </summary>
        private void cSysTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            cTNode ctn = (cTNode)e.Item;
            if (ctn.ObjectType != ObjectType.FOLDER)
            {
                FireMessageHandler("Can Only Drag Folders", true);
                return;
            }
            string[] strFiles = new string[1];
            strFiles[0] = ctn.Path;
            Rectangle R = ctn.Bounds;
            System.Drawing.Point Pt = new Point(R.Left, R.Top);
            Pt = this.PointToScreen(Pt);
            POINT p;
            p.x = Pt.X;
            p.y = Pt.Y;
            DataObject dropObj = cDropFiles.CopyFilesToClipboardForDragDrop(strFiles, p);
            if (dropObj != null)
                this.DoDragDrop(dropObj, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            else
                FireMessageHandler("Unable to copy to ClipBoard", true);
        }

        private void cSysTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            FireCommandKey(e);
        }

        /// <summary>
        /// Acts only on the right button over a node. The computer node gets the shell menu of the
        /// drives special folder by PIDL, other nodes get the menu for their path, and nodes with
        /// an empty path get no menu.
        /// </summary>
        private void cSysTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            System.Drawing.Point p = new Point(e.X, e.Y);
            cTNode ctn = GetCTNodeAt(e.X, e.Y);
            if (ctn != null)
            {
                p = this.PointToScreen(p);
                string strPath = ctn.Path;
                if (strPath == SystemInformation.ComputerName)
                {
                    IntPtr ptrPIDL = cCommon.GetSpecialFolderPIDL(CSIDL.CSIDL_DRIVES);
                    // The ref argument leaves the menu's IContextMenu3 in m_IContextMenu3, which
                    // WndProc uses to forward owner-draw messages while the menu is open.
                    cContextMenu.ShowContextMenu(this.Handle, ptrPIDL, p, ref m_IContextMenu3);
                } else {
                    if (strPath != "")
                    {
                        cContextMenu.ShowContextMenu(this.Handle, strPath, p, ref m_IContextMenu3);
                    }
                }
            }
        }

        #endregion 

        #region "Initialisation"

        /// <summary>
        /// TVSetIcon sends messages to the native control, so the root is built only once a handle
        /// exists, with the system image list already attached. If the handle is created again,
        /// TVInsertRootNode clears the tree and starts over.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            cCommon.SetSmallSystemImageList(this);
            TVInsertRootNode();
        }

        /// <summary>
        /// Hooks up every handler and builds the drop menu. This runs only outside design time, so
        /// a designer-hosted instance has no behaviour wired in.
        /// </summary>
        void cSysTreeViewInitialise()
        {
            DoubleBuffered = true;
            this.AfterLabelEdit += new NodeLabelEditEventHandler(this.cSysTreeView_AfterLabelEdit);
            this.AfterSelect += new TreeViewEventHandler(this.cSysTreeView_AfterSelect);
            this.BeforeLabelEdit += new NodeLabelEditEventHandler(this.cSysTreeView_BeforeLabelEdit);
            this.BeforeExpand += new TreeViewCancelEventHandler(this.cSysTreeView_BeforeExpand);
            this.DragDrop += new DragEventHandler(this.cSysTreeView_DragDrop);
            this.DragEnter += new DragEventHandler(this.cSysTreeView_DragEnter);
            this.DragLeave += new EventHandler(this.cSysTreeView_DragLeave);
            this.DragOver += new DragEventHandler(this.cSysTreeView_DragOver);
            this.ItemDrag += new ItemDragEventHandler(this.cSysTreeView_ItemDrag);
            this.KeyDown += new KeyEventHandler(this.cSysTreeView_KeyDown);
            this.MouseUp += new MouseEventHandler(this.cSysTreeView_MouseUp);
            AllowDrop = true;
            HideSelection = false;
            LabelEdit = true;
            TVCreateDragDropMenus();
        }

        #endregion

        #region "ContextMenu Handlers"

        /// <summary>
        /// Drops the saved drag arguments so that no later menu action can use them.
        /// </summary>
        private void ctxTVCancelAction_Click(object sender, EventArgs e)
        {
            m_dea = null;
        }

        private void ctxTVCreateShortcut_Click(object sender, EventArgs e)
        {
            if (m_ctnDrop == null) return;
            TVCopyOrMoveDroppedFiles(FileOps.FO_JSHORTCUT);
        }

        private void ctxTVDropCopy_Click(object sender, EventArgs e)
        {
            if (m_ctnDrop == null) return;
            TVCopyOrMoveDroppedFiles(FileOps.FO_COPY);
        }
        
        private void ctxTVDropMove_Click(object sender, EventArgs e)
        {
            if (m_ctnDrop == null) return;
            TVCopyOrMoveDroppedFiles(FileOps.FO_MOVE);
        }

        #endregion

        #region "TVRoutines"

        /// <summary>
        /// Hard casts: every node this control adds is a cTNode, which these helpers depend on.
        /// </summary>
        cTNode GetCTNodeAt(System.Drawing.Point pt)
        {
            return (cTNode)GetNodeAt(pt);
        }

        cTNode GetCTNodeAt(Int32 X, Int32 Y)
        {
            return (cTNode)GetNodeAt(X, Y);
        }

        cTNode SelectedCTNode
        {
            get
            {
                if (SelectedNode == null) return null; else return (cTNode)SelectedNode;
            }
        }

        /// <summary>
        /// Clearing first matters because Hashtable.Add throws on a key that is already present,
        /// and the computer node is enumerated again on every expand.
        /// </summary>
        void TVAddDrives(ref cTNode tnParent)
        {
            cTNode ctn;
            DriveInfo[] d = cDriveData.DriveArray;
            m_htDrives.Clear();
            foreach (DriveInfo dInfo in d)
            {
                ctn = new cTNode(dInfo);
                m_htDrives.Add(ctn.Path, ctn);
                tnParent.Nodes.Add(ctn);
                TVSetIcon(ctn);
                TVAddDummyNode(ctn.Path, ctn, false);
            }
        }

        /// <summary>
        /// Without the force flag, the placeholder is added only when the folder has at least one
        /// subfolder, so empty folders show no expand button. The root and TVFindNodeByName force
        /// one so that Expand always fires BeforeExpand.
        /// </summary>
        void TVAddDummyNode(string strPath, cTNode tnParent, bool blnForceAdd)
        {
            if (!blnForceAdd && cCommon.DirectorySubFolderCount(strPath) <= 0) return;
            cTNode ctn = new cTNode(ObjectType.DUMMY);
            tnParent.Nodes.Add(ctn);
        }

        /// <summary>
        /// A path that does not exist adds nothing. Subfolders are sorted alphabetically, each gets
        /// its icon and its own placeholder, and any child whose text equals m_strSearchNode is
        /// saved for TVFindNodeByName.
        /// </summary>
        void TVAddFolders(string strPath, ref cTNode tnParent)
        {
            cTNode ctn;
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(strPath);
            if (dir.Exists)
            {
                System.IO.DirectoryInfo[] dInfos = dir.GetDirectories();
                cCommon.SortDirectoriesAlpha(ref dInfos);
                foreach (System.IO.DirectoryInfo dInfo in dInfos)
                {
                    ctn = new cTNode(dInfo);
                    tnParent.Nodes.Add(ctn);
                    TVSetIcon(ctn);
                    if ((m_strSearchNode != "") && (ctn.Text == m_strSearchNode)) m_ctnSearchNode = ctn;
                    TVAddDummyNode(dInfo.FullName, ctn, false);
                }
            }
        }

        /// <summary>
        /// Uses m_ctnDrop as the destination and m_dea as the source data. After the operation, the
        /// target's parent is collapsed and expanded so that the target and its siblings are read
        /// again. Exceptions are reported through OnMessage and give false.
        /// </summary>
        bool TVCopyOrMoveDroppedFiles(FileOps foAction)
        {
            bool blnSuccess = true;
            System.IO.DirectoryInfo dir;
            if (m_ctnDrop == null) return false;
            string strPath = m_ctnDrop.Path;
            if (strPath == "") return false;
            try
            {
                dir = new System.IO.DirectoryInfo(strPath);
                if (dir.Exists)
                {
                    strPath = dir.FullName;
                    if (foAction == FileOps.FO_JSHORTCUT)
                        cCommon.CreateShortcuts(m_dea, strPath);
                    else
                        cCommon.DropFiles(this.Handle, m_dea, foAction, strPath);
                    if (m_ctnDrop.Parent != null)
                    {
                        m_ctnDrop.Parent.Collapse();
                        m_ctnDrop.Parent.Expand();
                    }
                }
            }
            catch (Exception ex)
            {
                FireMessageHandler(ex.Message, true);
                blnSuccess = false;
            }
            return blnSuccess;
        }

        /// <summary>
        /// The array order is the order of the items in the menu shown on a drop.
        /// </summary>
        void TVCreateDragDropMenus()
        {
            MenuItem[] ctxTV = {new MenuItem("Copy", new EventHandler(ctxTVDropCopy_Click)),
                                new MenuItem("Move",new EventHandler( ctxTVDropMove_Click)),
                                new MenuItem("Create Shortcut", new EventHandler(ctxTVCreateShortcut_Click)),
                                new MenuItem("Cancel", new EventHandler(ctxTVCancelAction_Click))};
            m_ctxTVDragDrop = new ContextMenu(ctxTV);
        }

        /// <summary>
        /// After the folder is created on disk, Expand fires BeforeExpand, which clears and
        /// re-reads the children so the new folder appears. The node is collapsed again if it was
        /// collapsed before.
        /// </summary>
        bool TVCreateFolder()
        {
            if (!TVCanDropHere(SelectedCTNode)) {
                FireMessageHandler("Cannot Create New Folder Here", true);
                return false;
            }
            cTNode ctn = SelectedCTNode;
            string strPath = ctn.Path;
            if (strPath == null || strPath == "") {
                FireMessageHandler("No Parent Folder Selected", true);
                return false;
            }
            string strError = "";
            cInputBox cib = new cInputBox("Create New Folder", "Enter name of folder to create in " + strPath, "");
            if (cib.ShowDialog() != DialogResult.OK)
            {
                strError = "Action Cancelled";
                cib.Dispose();
                return false;
            }
            string strNewFolder = cib.Result;
            cib.Dispose();
            bool blnOK = cCommon.CreateFolder(strPath, strNewFolder, out strError);

            bool blnIsExpanded = false;
            if (!blnOK) { FireMessageHandler(strError, true); return false; }
            blnIsExpanded = SelectedNode.IsExpanded;
            SelectedNode.Collapse();
            cTNode tn = SelectedCTNode;
            TVEnumerateChildNodes(tn);
            SelectedNode.Expand();
            if (!blnIsExpanded) SelectedNode.Collapse();
            return true;
        }

        bool TVDeleteFolder()
        {
            string strPath;
            cTNode ctn = null;
            if (!TVItemIsEditable(SelectedCTNode))
            {
                FireMessageHandler("Cannot Delete That Node!", true);
                return false;
            }

            strPath = SelectedCTNode.Path;
            try
            {
                ctn = (cTNode)SelectedNode.Parent;
            }
            catch
            {
                ctn = (cTNode)Nodes[0];
            }
            // Two trailing null characters end the path as a double-null-terminated string list.
            string strTemp = strPath + '\0' + '\0';
            if (cCommon.SendToRecycler(this.Handle, strTemp))
            {
                // The parent is selected and refreshed by Collapse and Expand; DoEvents lets
                // pending messages run in between.
                SelectedNode = ctn;
                ctn.Collapse();
                Application.DoEvents();
                ctn.Expand();
                return true;
            }
            else
            {
                FireMessageHandler("Unable to Delete Folder", true);
                return false;
            }
        }

        /// <summary>
        /// A node counts as the computer node when its Path equals the machine name; it lists
        /// drives, and every other node lists subfolders.
        /// </summary>
        void TVEnumerateChildNodes(cTNode tnParent)
        {
            if (tnParent.Path == SystemInformation.ComputerName) { TVAddDrives(ref tnParent); }
            else { TVAddFolders(tnParent.Path, ref tnParent); }
        }

        /// <summary>
        /// Works by side effect. It forces a placeholder so Expand fires BeforeExpand even on a
        /// childless node, and sets the search name so TVAddFolders catches the match while it
        /// rebuilds. For example, searching "Users" under the C: node re-reads C: and returns the
        /// newly made Users node. Earlier child nodes are replaced, and names match exactly, case
        /// included.
        /// </summary>
        private cTNode TVFindNodeByName(cTNode tnTop, string strName)
        {
            tnTop.Collapse();
            TVAddDummyNode("", tnTop, true);
            m_strSearchNode = strName;
            m_ctnSearchNode = null; // forget the node an earlier search found
            tnTop.Expand();
            // Cleared at once so that ordinary expands do not overwrite the result.
            m_strSearchNode = "";
            return m_ctnSearchNode;
        }

        /// <summary>
        /// The root gets a forced placeholder; its drives are added only when it is first expanded,
        /// which also fills m_htDrives.
        /// </summary>
        void TVInsertRootNode()
        {
            Nodes.Clear();
            cTNode ctn = new cTNode(ObjectType.COMPUTER);
            Nodes.Add(ctn);
            TVSetIcon(ctn);
            TVAddDummyNode("", ctn, true);
        }

        /// <summary>
        /// A null node is neither a drop target nor editable; otherwise the node's own flags
        /// decide.
        /// </summary>
        bool TVCanDropHere(cTNode ctnDrop)
        {
            if (ctnDrop == null) return false;
            return ctnDrop.CanDropOnObject;
        }

        bool TVItemIsEditable(cTNode ctnEdit)
        {
            if (ctnEdit == null) return false;
            return ctnEdit.ObjectIsEditable;
        }

        /// <summary>
        /// Copies the node's image indices, mask and state into a TVITEM and sends it to the native
        /// item, so it shows the system image list icon that the cTNode constructor chose.
        /// </summary>
        void TVSetIcon(cTNode tNode)
        {
            TVITEM tvItem = new TVITEM();
            tvItem.hItem = tNode.Handle;
            tvItem.mask = tNode.Mask;
            tvItem.state = tNode.State;
            tvItem.stateMask = tNode.StateMask;
            tvItem.iImage = tNode.ImageIndex;
            tvItem.iSelectedImage = tNode.SelectedImageIndex;
            cCommon.SendMessage(this.Handle, TVM_SETITEMW, 0, ref tvItem);
        }

        /// <summary>
        /// For example, "C:\Users\Public" splits into "C:", "Users" and "Public". "C:" becomes
        /// "C:\" for the drive lookup, then each later segment expands the current node and picks
        /// the matching child. Empty segments, such as one left by a trailing backslash, are
        /// skipped. Drives are found only after the root has been expanded once.
        /// </summary>
        private cTNode TVSetToPath(string strFQPath)
        {
            cTNode ctn;
            if (strFQPath == "") return null;
            if (strFQPath == SystemInformation.ComputerName) return (cTNode)Nodes[0];
            BeginUpdate();
            string[] sPath = strFQPath.Split('\\');
            if (!sPath[0].EndsWith("\\")) sPath[0] = sPath[0] + "\\";
            ctn = (cTNode)m_htDrives[sPath[0]];
            if (ctn != null)
            {
                for (Int32 i = 1; i < sPath.Length; i++)
                {
                    if (sPath[i] != "") ctn = TVFindNodeByName(ctn, sPath[i]);
                }
            }
            EndUpdate();
            return ctn;
        }
        #endregion 

        #region "WndProc"
        /// <summary>
        /// Menu draw, measure and popup-init messages go to the shell's IContextMenu3 so its
        /// owner-drawn submenus can paint. These messages never reach base.WndProc. For
        /// WM_MENUCHAR, the result the shell gives back is returned as the message result.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            IntPtr pResult = IntPtr.Zero; // Used as result ptr for handling messages
            switch (message.Msg)
            {
                case WinMsgs.WM_DRAWITEM:
                case WinMsgs.WM_MEASUREITEM:
                case WinMsgs.WM_INITMENUPOPUP:
                    if (m_IContextMenu3 != null)
                    {
                        m_IContextMenu3.HandleMenuMsg((uint)message.Msg, message.WParam, message.LParam);
                    }
                    break;
                case WinMsgs.WM_MENUCHAR:
                    if (m_IContextMenu3 != null)
                    {
                        m_IContextMenu3.HandleMenuMsg2((uint)message.Msg, message.WParam, message.LParam, ref pResult);
                        message.Result = pResult;
                    }
                    break;
                default:
                    base.WndProc(ref message);
                    break;
            }
        }
        #endregion

    }
}
