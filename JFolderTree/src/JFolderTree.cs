/*
 * Turns drives, folders and the computer into tree nodes carrying shell names and icon indexes,
 * shows the shell context menu for one or more items, and supplies a small text prompt dialog.
 * cJDriveInfo asks SHGetFileInfo about a drive root twice, first for name, type and normal icon,
 * then for the open icon, and reads its capacity. cTNode copies that kind of data into a TreeNode
 * together with rename and drop flags and overlay mask values. cContextMenu turns paths or a PIDL
 * into item ID lists, gets a context menu object from the parent folder, runs a popup menu and
 * invokes the chosen command.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace JFolderTree
{
    /// <summary>
    /// Snapshot of a drive's shell presentation and capacity, taken once in the constructor and
    /// never refreshed.
    /// </summary>
    internal class cJDriveInfo
    {
        public string DisplayName = "";
        public string TypeName = "";
        public string Path = "";
        /// <summary>
        /// The constructor never sets this, so every instance reports DRIVE.
        /// </summary>
        public ObjectType ObjectType = ObjectType.DRIVE;
        public DriveType DriveType = System.IO.DriveType.Unknown;
        public Int32 IconIndex = 0;
        public Int32 SelectedIconIndex = 0;
        public Int64 TotalSize = 0;
        public Int64 AvailableFreeSpace = 0;
        public System.Drawing.Image Image = null;

        /// <summary>
        /// blnGetImage only decides whether Image is built from the icon; cTNode passes false, so
        /// Image stays null there.
        /// </summary>
        public cJDriveInfo(System.IO.DriveInfo drInfo, bool blnGetImage)
        { 

            // read /write the appropriate attributes
            SHFILEINFO shfi = new SHFILEINFO();
            // SHGFI_ICON allocates an icon handle that has to be destroyed, SHGFI_SYSICONINDEX
            // yields an index into the system image list, and SHGFI_DISPLAYNAME and SHGFI_TYPENAME
            // fill the two name strings.
            uint sfi_flags = (uint)(SHGFI.SHGFI_ICON |
                                    SHGFI.SHGFI_TYPENAME |
                                    SHGFI.SHGFI_SMALLICON |
                                    SHGFI.SHGFI_LINKOVERLAY |
                                    SHGFI.SHGFI_SYSICONINDEX |
                                    SHGFI.SHGFI_DISPLAYNAME);
            IntPtr ip = cCommon.SHGetFileInfo(drInfo.RootDirectory.ToString(), 0, out shfi,
            Marshal.SizeOf(shfi), sfi_flags);

            this.Path = drInfo.RootDirectory.ToString();
            this.Image = null;
            this.DriveType = drInfo.DriveType;
            // A zero return means the call failed, so names become empty and the icon index falls
            // back to 0.
            if (ip == IntPtr.Zero)
            {
                this.DisplayName = "";
                this.TypeName = "";
                this.IconIndex = 0;
            }
            else
            {
                this.DisplayName = shfi.szDisplayName;
                this.TypeName = shfi.szTypeName;
                this.IconIndex = shfi.iIcon;
                if (blnGetImage)
                {
                    if (shfi.hIcon != IntPtr.Zero)
                    {
                        // The image is converted here, before the handle is destroyed below.
                        Icon ic = Icon.FromHandle(shfi.hIcon);
                        System.Drawing.IconConverter ic_convert = new System.Drawing.IconConverter();
                        this.Image = (System.Drawing.Image)ic_convert.ConvertTo(ic, typeof(System.Drawing.Image));
                    }
                }
            }

            // Released whether or not an image was wanted, because SHGFI_ICON hands out a handle
            // in either case.
            if (shfi.hIcon != IntPtr.Zero)
            {
                cCommon.DestroyIcon(shfi.hIcon);
            }
            // DriveInfo throws when the drive is not ready, for example an empty optical drive,
            // and both sizes then read 0.
            try
            {
                this.TotalSize = drInfo.TotalSize;
                this.AvailableFreeSpace = drInfo.AvailableFreeSpace;
            }
            catch
            {
                this.TotalSize = 0;
                this.AvailableFreeSpace = 0;
            }
            // The second query adds SHGFI_OPENICON and drops the name flags; it is used only for
            // the index shown when the node is selected.
            sfi_flags = (uint)(SHGFI.SHGFI_ICON |
                                    SHGFI.SHGFI_OPENICON |
                                    SHGFI.SHGFI_SMALLICON |
                                    SHGFI.SHGFI_LINKOVERLAY |
                                    SHGFI.SHGFI_SYSICONINDEX);
            ip = cCommon.SHGetFileInfo(drInfo.RootDirectory.ToString(), 0, out shfi, System.Runtime.InteropServices.Marshal.SizeOf(shfi), sfi_flags);
            if (shfi.hIcon != IntPtr.Zero)
            {
                cCommon.DestroyIcon(shfi.hIcon);
            }
            this.SelectedIconIndex = shfi.iIcon;
         }

   }

    /// <summary>
    /// Tree node that keeps the path, kind, attributes and flags of what it shows; the constructor
    /// chosen sets which kind of object it becomes.
    /// </summary>
    public class cTNode : TreeNode
    {
        public string Path = "";
        public ObjectType ObjectType = ObjectType.NONE;
        public FileAttributes Attributes = new FileAttributes();
        public DriveType DriveType = System.IO.DriveType.Unknown;
        public bool ObjectIsEditable = false;
        public bool CanDropOnObject = false;
        //Information to set the overlay images
        public Int32 Mask = 0;
        public Int32 StateMask = 0;
        public Int32 State = 0;

        /// <summary>
        /// Only COMPUTER and DUMMY fill anything in; any other type yields a node with empty Text
        /// and Path and ObjectType NONE.
        /// </summary>
        public cTNode(ObjectType oType)
        {
            if (oType == ObjectType.COMPUTER)
                GetComputerInformation();
            else if (oType == ObjectType.DUMMY)
                GetDummyInformation();
        }

        public cTNode(System.IO.DriveInfo drivInfo)
        {
            bool blnDriveReady = false;
            bool blnCanDrop = false;

            cJDriveInfo jdInfo = new cJDriveInfo(drivInfo, false);
            this.Text = jdInfo.DisplayName;
            this.Path = jdInfo.Path;
            this.ImageIndex = jdInfo.IconIndex;
            this.SelectedImageIndex = jdInfo.SelectedIconIndex;
            this.ObjectType = jdInfo.ObjectType;
            this.DriveType = drivInfo.DriveType;

            // Readiness is read once, so the node does not follow later media changes.
            blnDriveReady = drivInfo.IsReady;

            // Drops are allowed only on fixed, removable or network drives that are ready: a ready
            // fixed drive gives true, a CD-ROM gives false whatever its state, and a removable
            // drive without media gives false.
            blnCanDrop = !(drivInfo.DriveType == System.IO.DriveType.Fixed || drivInfo.DriveType == System.IO.DriveType.Removable || drivInfo.DriveType == System.IO.DriveType.Network) ? false : blnDriveReady;
            this.CanDropOnObject = blnCanDrop;
            // Drive nodes can never be renamed.
            this.ObjectIsEditable = false;
            cCommon.GetTVImageMask (this.Path, out this.Mask ,out this.StateMask, out this.State);
        }

        public cTNode(System.IO.DirectoryInfo dInfo)
        {
            cJDirectoryInfo jdInfo = new cJDirectoryInfo(dInfo, false);
            this.Text = jdInfo.DisplayName;
            this.Path = jdInfo.Path;
            this.ImageIndex = jdInfo.IconIndex;
            this.SelectedImageIndex = jdInfo.SelectedIconIndex;
            this.ObjectType = jdInfo.ObjectType;
            this.Attributes = jdInfo.Attributes;
            this.ObjectIsEditable = cCommon.IsObjectEditable(dInfo);
            // A folder accepts drops exactly when it is editable.
            this.CanDropOnObject = this.ObjectIsEditable;
            cCommon.GetTVImageMask(this.Path, out this.Mask, out this.StateMask, out this.State);
        }

        private void GetComputerInformation()
        {
            cJComputerInfo jcInfo = new cJComputerInfo(false);
            this.Text = jcInfo.DisplayName;
            this.Path = jcInfo.Path;
            this.ImageIndex = jcInfo.IconIndex;
            this.SelectedImageIndex = jcInfo.SelectedIconIndex;
            this.ObjectType = jcInfo.ObjectType;
            this.ObjectIsEditable = false;
        }

        /// <summary>
        /// Placeholder node with Text and Path "Dummy", image index 0 and no selected image index
        /// set.
        /// </summary>
        private void GetDummyInformation()
        {
            this.Text = "Dummy";
            this.Path = "Dummy";
            this.ImageIndex = 0;
            this.ObjectType = ObjectType.DUMMY;
            this.ObjectIsEditable = false;
        }
    }


    /// <summary>
    /// Static helpers only; the private constructor keeps the class from being instantiated.
    /// </summary>
    public class cContextMenu
    {
        /// <summary>
        /// Command ids given to QueryContextMenu run from MIN_SHELL_ID to MAX_SHELL_ID, so a chosen
        /// item comes back from TrackPopupMenu inside that range.
        /// </summary>
        public const int MAX_SHELL_ID = 0x7FFF;
        public const int MIN_SHELL_ID = 0x01;

        //Prevent construction of this class
        private cContextMenu() { }

        /// <summary>
        /// Returns null rather than an empty array when the list is empty; the string-array
        /// overload rejects empty input before it gets here.
        /// </summary>
        private static IntPtr[] ArrayListToIPArray(ArrayList alPIDLS)
        {
            Int32 n = 0;
            IntPtr[] lngRet = null;

            if (alPIDLS.Count > 0)
            {
                lngRet = new IntPtr[alPIDLS.Count];
                foreach (IntPtr ip in alPIDLS)
                    lngRet[n++] = ip;
            }
            return lngRet;
        }
        /// <summary>
        /// ParentFolder is overwritten for each path and ends as the folder set for the last one,
        /// and every returned ID list is used against that folder.
        /// </summary>
        private static IntPtr[] CreatePIDLList(IntPtr hwnd, string[] strFiles, ref IShellFolder ParentFolder)
        {
            ArrayList alPIDLS = new ArrayList();
            int i;
            IntPtr ipFile = new IntPtr();
            string DirName = "";
            string FileName = "";

            for (i = 0; i <= strFiles.GetUpperBound(0); i++)
            {
                cCommon.SplitObjectPath(strFiles[i], out DirName, out FileName);
                ipFile = cCommon.GetChildIDList(hwnd, DirName, FileName, ref ParentFolder);

                alPIDLS.Add(ipFile);
            }

            return ArrayListToIPArray(alPIDLS);
        }

        /// <summary>
        /// Keeps the low 16 bits, e.g. 0x12345 becomes 0x2345; a value with a zero high word in
        /// lpVerb is read as a menu command offset, not a verb string.
        /// </summary>
        private static  int MAKEINTRESOURCE(int res)
        {	
               return (int) ((uint) 0xffff & (uint) res);
        }

        /// <summary>
        /// ip stays IntPtr.Zero; if BindToObject leaves iShellItem null, the desktop folder itself
        /// supplies the menu for ipPIDL.
        /// </summary>
        public static bool ShowContextMenu(IntPtr hwnd, IntPtr ipPIDL, System.Drawing.Point pt, ref IContextMenu3 icm3)
        {

            uint n = 0;
            IntPtr ip = IntPtr.Zero;
            IShellFolder iShellFolder = null;
            IShellFolder iShellItem = null;
            IUnknown iUnknown;

            // The same IIDs as the IShellFolder and IContextMenu declarations.
            REFIID shf_iid = new REFIID("000214E6-0000-0000-c000-000000000046");
            REFIID cm_iid = new REFIID("000214E4-0000-0000-c000-000000000046");

            cCommon.SHGetDesktopFolder(ref iShellFolder);

            iShellItem = null;
            iShellFolder.BindToObject(ip, IntPtr.Zero, ref shf_iid, ref iShellItem);

            iUnknown = null;
            if (iShellItem != null)
                iShellItem.GetUIObjectOf(hwnd, 1, ref ipPIDL, ref cm_iid, out n, ref iUnknown);
            else
                iShellFolder.GetUIObjectOf(hwnd, 1, ref ipPIDL, ref cm_iid, out n, ref iUnknown);

            return ShowMenu(hwnd, pt, iUnknown, ref icm3);
        }
        // Called to show the context menu for a single file.
        public static bool ShowContextMenu(IntPtr hwnd, string strFQFileName, System.Drawing.Point pt, ref IContextMenu3 icm3)
        {
            uint n = 0;
            IntPtr ip;
            IShellFolder iShellFolder = null;
            IUnknown iUnknown;
            REFIID cm_iid = new REFIID("000214E4-0000-0000-c000-000000000046");

            string DirName = "";
            string FileName = "";

            // A path that cannot be split into folder and name shows nothing and returns false.
            if (cCommon.SplitObjectPath(strFQFileName, out DirName, out FileName) == false)
                return false;

            // Also sets iShellFolder through ref to the parent folder, which the next call needs.
            ip = cCommon.GetChildIDList(hwnd, DirName, FileName, ref iShellFolder);

            iUnknown = null;
            iShellFolder.GetUIObjectOf(hwnd, 1, ref ip, ref cm_iid, out n, ref iUnknown);

            return ShowMenu(hwnd, pt, iUnknown, ref icm3);
        }

        //Called to get a context menu for several files
        //All files must reside in the same directory
        public static bool ShowContextMenu(IntPtr hwnd, string[] strFiles, System.Drawing.Point pt, ref IContextMenu3 icm3)
        {
            uint lngReserved = 0;
            IShellFolder ParentFolder = null;
            IUnknown Ret = null;
            REFIID iid = new REFIID("000214E4-0000-0000-c000-000000000046");
            IntPtr[] ip;

            // GetUpperBound(0) is -1 for an empty array.
            if (strFiles.GetUpperBound(0) < 0)
                return false;

            ip = CreatePIDLList(hwnd, strFiles, ref ParentFolder);
            if (ip.GetUpperBound(0) < 0)
                return false;

            //Create an Idl relative to current parent folder
            ParentFolder.GetUIObjectOf(hwnd, (uint)(ip.GetUpperBound(0) + 1), ref ip[0], ref iid, out lngReserved, ref Ret);

            return ShowMenu(hwnd, pt, Ret, ref icm3);
        }

        /// <summary>
        /// Returns true in every path, including a null iu, so callers get false only from the
        /// overloads' own early checks.
        /// </summary>
        private static bool ShowMenu(IntPtr hwnd, System.Drawing.Point pt, IUnknown iu, ref IContextMenu3 icm3)
        {

            CMINVOKECOMMANDINFO info = new CMINVOKECOMMANDINFO();
            RECT r;
            IntPtr hMenu;

            // icm3 aliases the caller's variable, so the caller holds the menu object from this
            // point on, before the menu is shown.
            icm3 = (IContextMenu3)iu;
            if (icm3 != null)
            {
                hMenu = cCommon.CreatePopupMenu();

                icm3.QueryContextMenu((uint)(int)hMenu, 0, MIN_SHELL_ID, MAX_SHELL_ID, (uint)(CMF.CMF_EXPLORE | CMF.CMF_CANRENAME));

                // TPM_RETURNCMD makes TrackPopupMenu return the chosen id instead of posting
                // WM_COMMAND; 0 means the menu was dismissed.
                int iCmd = cCommon.TrackPopupMenu(hMenu, (int)PopupMenuFlags.TPM_RETURNCMD, pt.X, pt.Y, 0, hwnd, out r);
                if (iCmd > 0)
                {
                    info.cbSize = (uint)Marshal.SizeOf(info);
                    info.hwnd = hwnd;
                    // Ids started at MIN_SHELL_ID, so picking id 5 sends offset 4, and the first
                    // item is offset 0.
                    info.lpVerb = (IntPtr)MAKEINTRESOURCE(iCmd - MIN_SHELL_ID);
                    info.lpParameters = (IntPtr)0;
                    info.lpDirectory = (IntPtr)0;
                    info.nShow = (int)ShowWindowCommands.SW_SHOWNORMAL;
                    icm3.InvokeCommand(ref info);
                }
                // The popup is destroyed whether or not a command ran.
                cCommon.DestroyMenu(hMenu);
            }
            return true;
        }
    }

    /// <summary>
    /// Modal prompt with an instruction label, one text box and OK and Cancel buttons.
    /// </summary>
    public class cInputBox : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		public cInputBox(string Caption, string Instructions, string Default):base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			//Other InitializeComponent stuff...
			this.Text = Caption;
			// Set after InitializeComponent because the controls exist only from then on.
			lblInstructions.Text = Instructions;
			txtReturn.Text = Default;
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private System.Windows.Forms.TextBox txtReturn;
		private System.Windows.Forms.Label lblInstructions;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Enter maps to OK and Esc to Cancel through AcceptButton and CancelButton, and ControlBox
		/// is off, so the dialog has no close box.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtReturn = new System.Windows.Forms.TextBox();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			//txtReturn
			// 
			this.txtReturn.Location = new System.Drawing.Point(6, 46);
			this.txtReturn.Name = "txtReturn";
			this.txtReturn.Size = new System.Drawing.Size(274, 20);
			this.txtReturn.TabIndex = 0;
			// 
			//lblInstructions
			// 
			this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInstructions.Location = new System.Drawing.Point(0, 0);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Size = new System.Drawing.Size(292, 38);
			this.lblInstructions.TabIndex = 1;
			this.lblInstructions.TextAlign = ContentAlignment.MiddleLeft;
			// 
			//btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(12, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			//btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(196, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//cInputBox
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 101);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblInstructions);
			this.Controls.Add(this.txtReturn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "cInputBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "cInputBox";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
		
		/// <summary>
		/// Null until OK is clicked, so it stays null after Cancel or Esc.
		/// </summary>
		public string Result
		{
			get
			{
				return m_strReturn;
			}
		}
		
		private string m_strReturn; 
		
		/// <summary>
		/// The button's DialogResult closes a modal dialog, so only the text needs storing here.
		/// </summary>
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			m_strReturn = txtReturn.Text;
		}
		
		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
