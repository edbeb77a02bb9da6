using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;

namespace JFolderTree
{
    #region Common Utility Functions

    class cCommon
    {
        public const int MAX_PATH = 260;

        #region Imported DLL Functions

        /// <summary>
        /// Create a popup menu and return a handle to it - CreatePopupMenu
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreatePopupMenu();

        /// <summary>
        /// Destroy a menu made by CreatePopupMenu
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool DestroyMenu(IntPtr hMenu);

        /// <summary>
        /// Destroy an icon
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Play a tone
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int MessageBeep(int wType);
        /// <summary>
        /// Sends a message to a window or control
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        /// <summary>
        /// Sends a message to a window or control
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hwnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Sends a message to a window or control
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, ref TVITEM lParam);

        /// <summary>
        /// Sends a message to a window or control
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, ref LVITEM lParam);

        /// <summary>
        /// Sends a message to a window or control
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, ref HDITEM lParam);

        /// <summary>
        /// Cope/Move/Delete/Rename - the "Big Cheese" DLL Function
        /// </summary>
        [DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SHFileOperation([In, Out] ref SHFILEOPSTRUCT lpFileOp);

        /// <summary>
        /// Returns an object's interface on the Desktop Namespace
        /// </summary>
        [DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void SHGetDesktopFolder([In, Out] ref IShellFolder sf);

        /// <summary>
        /// Return informatiion about an object in the file system
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, int dwFileAttributes, out SHFILEINFO psfi, int cbFileInfo, uint flags);

        /// <summary>
        /// Return informatiion about an object in the file system
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(IntPtr pszPath, int dwFileAttributes, out SHFILEINFO psfi, int cbFileInfo, uint flags);

        /// <summary>
        /// Get the Unique Identifier for a known shell folder
        /// </summary>
        [DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SHGetFolderLocation(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwReserved, ref IntPtr ppidl);
        /// <summary>
        /// Get the path for a known shell folder
        /// </summary>
        [DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder pszPath);

        /// <summary>
        /// Display a menu at the specificed location
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int TrackPopupMenu(IntPtr hMenu, int wFlags, int x, int y, int nReserved, IntPtr hwnd, out RECT lprc);

        /// <summary>
        /// Connect to Network Drive Dialog
        /// </summary>
        [DllImport("mpr.dll")]
        public static extern int WNetConnectionDialog(IntPtr whnd, int dwType);
        /// <summary>
        /// Disconnect Network Drive Dialog
        /// </summary>
        [DllImport("mpr.dll")]
        public static extern int WNetDisconnectDialog(IntPtr whnd, int dwType);
        #endregion

        /// <summary>
        /// Convert an ArrayList to a String Array
        /// </summary>
        /// <param name="alStrings">List of strings</param>
        /// <returns>Array of strings</returns>
        public static string[] ArrayListToStringArray(ArrayList alStrings)
        {
            int idx = 0;
            string[] myResult = null;
            if (alStrings.Count > 0)
            {
                myResult = new string[alStrings.Count];
                foreach (object myObj in alStrings)
                    myResult[idx++] = myObj.ToString();
            }
            return (myResult);
        }

        /// <summary>
        /// Compare Two Files
        /// </summary>
        /// <param name="strFile1">First File</param>
        /// <param name="strFile2">Second File</param>
        /// <returns>True if OK. False If ... aren't</returns>
        public static bool CompareFiles(string strFile1, string strFile2)
        {
            bool fResult = true;
            FileInfo fInfo1 = new FileInfo(strFile1);
            FileInfo fInfo2 = new FileInfo(strFile2);

            if (!fInfo1.Exists)
                fResult = false;
            else if (!fInfo2.Exists)
                fResult = false;
            else if (fInfo1.LastWriteTime != fInfo2.LastWriteTime)
                fResult = false;
            else if (fInfo1.Length != fInfo2.Length)
                fResult = false;

            return (fResult);
        }

        /// <summary>
        /// Concatenate Two String Arrays - returns second is first or first if second is null
        ///                               - returns null if both strings are zero sized
        /// </summary>
        /// <param name="StringArray1">First Array</param>
        /// <param name="StringArray2">Second Array</param>
        /// <returns>Concatenated Array, Stringarray1 if Array2 is Null. Stringarray2 is Array1 is Null. Null if both Null</returns>
        public static string[] ConcatStringArrays(string[] StringArray1, string[] StringArray2)
        {
            int iSize1 = 0;
            int iSize2 = 0;
            int s, i;
            if (StringArray1 != null)
                iSize1 = StringArray1.GetUpperBound(0) + 1;
            if (StringArray2 != null)
                iSize2 = StringArray2.GetUpperBound(0) + 1;

            if ((iSize1 == 0) && (iSize2 == 0))
                return null;
            if (iSize1 == 0)
                return StringArray2;
            if (iSize2 == 0)
                return StringArray1;

            string[] Dest = new string[iSize1 + iSize2];

            s = 0;
            i = 0;
            while (s < iSize1)
                Dest[i++] = StringArray1[s++];
            s = 0;
            while (s < iSize2)
                Dest[i++] = StringArray2[s++];

            return Dest;
        }

        /// <summary>
        /// Create Connection String To Database
        /// </summary>
        /// <param name="strDBName">Database Name - path if required</param>
        /// <returns>Formatted Connection String</returns>
        public static string ConnectionString(string strDBName)
        {
            String strOLEConnection;
            strOLEConnection = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
            strOLEConnection += System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, strDBName);
            strOLEConnection += ";";
            return strOLEConnection;
        }

        /// <summary>
        /// Copy/Move Files or Folders - Good Old Windows Shell Functions, We Can Use Them with c#
        /// </summary>
        /// <param name="hwnd">Handle Of The Parent Form - can be null</param>
        /// <param name="strFileList">List Of Files - use CreateFileList to get this list</param>
        /// <param name="strRootDEST">Root Destination Folder</param>
        /// <param name="foAction">File Operation Move/Delete etc</param>
        /// <param name="blnRenameOnCollision">Set flat if files to be renamed on collision. True Confirms Copy/Move</param>
        /// <returns>True if successfully </returns>
        public static bool CopyOrMoveFiles(IntPtr hwnd, string strFileList, string strRootDEST, FileOps foAction, bool blnRenameOnCollision)
        {
            SHFILEOPSTRUCT shArgs = new SHFILEOPSTRUCT();
            int iRet;
            string strSource = strFileList + '\0' + '\0';
            string strDEST = strRootDEST + '\0' + '\0';

            shArgs.hwnd = hwnd;
            shArgs.wFunc = (int)foAction;
            shArgs.pFrom = strSource + null;
            shArgs.pTo = strDEST + null;
            shArgs.fFlags = 0x0040 + 0x0100; // FOF_ALLOWUNDO + FOF_NOERRORUI
            if (blnRenameOnCollision)
                shArgs.fFlags += 0x0008; // FOF_RENAMEONCOLLISION
            iRet = SHFileOperation(ref shArgs);
            if (iRet != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Create File List - concatenate and terminate with a string array of filenames
        /// </summary>
        /// <param name="strSource">Array of File Name Strings</param>
        /// <returns>A double null terminatde string of string delimeted file names</returns>
        public static string CreateFileList(string[] strSource)
        {
            string strList = "";
            for (int i = 0; i <= strSource.GetUpperBound(0); i++)
                strList = strList + strSource[i] + '\0';
            strList = strList + '\0';
            return strList;
        }

        /// <summary>
        /// Create a Directory
        /// </summary>
        /// <param name="strRoot">Root, If Required - can be empty</param>
        /// <param name="strNewFolder">Folder Name, Could be Full Path</param>
        /// <param name="strErr">Receives An Error Message if the function fails</param>
        /// <returns></returns>
        public static bool CreateFolder(string strRoot, string strNewFolder, out string strErr)
        {
            DirectoryInfo dInfo;
            string sBAse;

            strErr = "";
            sBAse = strNewFolder;
            strNewFolder = System.IO.Path.Combine(strRoot, sBAse);
            dInfo = new DirectoryInfo(strNewFolder);
            if (dInfo.Exists)
            {
                strErr = strNewFolder + " Already Exists";
                return false;
            }
            else
            {
                try
                { System.IO.Directory.CreateDirectory(strNewFolder); return true; }
                catch (Exception ex)
                { strErr = ex.Message; return false; }
            }
        }

        /// <summary>
        /// Create Shortcuts from a series of files path - not supported
        /// </summary>
        /// <param name="strFiles">The files</param>
        /// <param name="strDestRoot">The destination root</param>
        /// <returns>Always false</returns>
        public static bool CreateShortcuts(string[] strFiles, string strDestRoot)
        {
            return (false);
        }

        /// <summary>
        /// Create Shortcuts from a drag event - not supported, does nothing
        /// </summary>
        /// <param name="dea">The drag event args</param>
        /// <param name="strDestRoot">Root Destination</param>
        public static void CreateShortcuts(DragEventArgs dea, string strDestRoot)
        {
        }

        /// <summary>
        /// Return count of subfolders
        /// </summary>
        /// <param name="strPath">The directory</param>
        /// <returns>Zero if failed or none</returns>
        public static int DirectorySubFolderCount(string strPath)
        {
            int iCount = 0;

            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(strPath);
                if (dInfo.Exists)
                {
                    DirectoryInfo[] folders = dInfo.GetDirectories();
                    iCount = folders.GetLength(0);
                }
                else
                    iCount = 0;
            }
            catch
            { iCount = 0; }

            return iCount;
        }

        public static void DisconnectNetworkDrive(IntPtr ipParent)
        {
            WNetDisconnectDialog(ipParent, 1);
        }

        /// <summary>
        /// Launch DOS Window in Specified Folder
        /// </summary>
        /// <param name="strFQFolder">The Folder</param>
        /// <param name="strErr">Error message</param>
        /// <returns>True if successful</returns>
        public static bool DOSHere(string strFQFolder, out string strErr)
        {
            strErr = "";
            DirectoryInfo dInfo = new DirectoryInfo(strFQFolder);
            if (dInfo.Exists)
                return StartProcess("CMD.EXE", strFQFolder, out strErr);
            else
            {
                strErr = "Cannot Find Directory";
                return false;
            }
        }

        /// <summary>
        /// Copy/Move  a Group of Files - From A Drag/Drop Operation
        /// </summary>
        /// <param name="hwndParent">Handle of parent form or null</param>
        /// <param name="dea">Parameters describing a Drop Event</param>
        /// <param name="foAction">FileOps Copy or Move</param>
        /// <param name="strDestRoot">The file op destination</param>
        public static void DropFiles(IntPtr hwndParent, DragEventArgs dea, FileOps foAction, string strDestRoot)
        {
            string[] strFiles;
            string strFileList;

            if (dea.Data.GetDataPresent(DataFormats.Text, true))
                strFiles = dea.Data.GetData(DataFormats.Text, true).ToString().Split('\0');
            else if (dea.Data.GetDataPresent(DataFormats.StringFormat, true))
                strFiles = dea.Data.GetData(DataFormats.StringFormat, true).ToString().Split('\0');
            else if (dea.Data.GetDataPresent(DataFormats.FileDrop, true))
                strFiles = (string[])dea.Data.GetData(DataFormats.FileDrop, true);
            else
                return;

            strFileList = cCommon.CreateFileList(strFiles);
            cCommon.CopyOrMoveFiles(hwndParent, strFileList, strDestRoot, foAction, false);
        }

        //
        // Convert File Attributes To USefull Letters
        // eg S=System, H=Hidden
        //
        /// <summary>
        /// Convert File Attributes to letters 
        /// </summary>
        /// <param name="Attributes">The Attributes</param>
        /// <returns>A formatted file attribute string</returns>
        public static string FormatAttributes(FileAttributes Attributes)
        {
            string str = Attributes.ToString();
            string sOut = "";
            if (str.IndexOf("ReadOnly") >= 0)
                sOut = "R";
            if (str.IndexOf("Hidden") >= 0)
                sOut += "H";
            if (str.IndexOf("System") >= 0)
                sOut += "S";
            if (str.IndexOf("Archive") >= 0)
                sOut += "A";
            if (str.IndexOf("Directory") >= 0)
                sOut += "D";
            return sOut;
        }

        /// <summary>
        /// Format File Size
        /// </summary>
        /// <param name="dblSizeInBytes">Size in bytes</param>
        /// <param name="SizeRequired">The Size required - see JGSizes</param>
        /// <returns>Formatted Size String</returns>
        public static string FormatSize(double dblSizeInBytes, JGSizes SizeRequired)
        {
            double Result = 0; // for Giga/Mega/KB
            double OrgBytes = dblSizeInBytes; // We Want To Save This

            int counter = 0;
            int iSizeReq = (int)SizeRequired; // so we can select String on same base

            string Format = "##0"; // OK for Bytes
            string ResultStr = "";  // Bytes to KB

            if (SizeRequired == JGSizes.lowest)
            {
                while (dblSizeInBytes > 1024)
                {
                    dblSizeInBytes = dblSizeInBytes / 1024; counter++;
                }
            }

            switch (iSizeReq)
            {
                case (int)JGSizes.lowest:
                    Result = dblSizeInBytes;
                    switch (counter)
                    {
                        case 0:
                            ResultStr = " bytes"; break;
                        case 1:
                            ResultStr = " KB";
                            Format = "F3";
                            break;
                        case 2:
                            ResultStr = " MB";
                            Format = "F2";
                            break;
                        case 3:
                            ResultStr = " GB";
                            Format = "F1";
                            break;
                        case 4:
                            ResultStr = " TB";
                            Format = "F1";
                            break;
                        default:
                            ResultStr = " bytes";
                            Format = "F1"; break;
                    }
                    break;
                case (int)JGSizes.bytes:
                    Result = dblSizeInBytes;
                    ResultStr = " bytes";
                    break;
                case (int)JGSizes.KB:
                    Result = (dblSizeInBytes / 1024);
                    ResultStr = " KB";
                    break;
                case (int)JGSizes.MB:
                    Result = (dblSizeInBytes / 1024 / 1024);
                    ResultStr = " MB";
                    break;
                case (int)JGSizes.GB:
                    Result = (dblSizeInBytes / 1024 / 1024 / 1024);
                    ResultStr = " GB";
                    break;
            }
            if (Result < 1 && OrgBytes > 0) // can have 0.99 but we want 1.0
                Result = 1;

            return (Result.ToString(Format) + ResultStr);
        }

        //
        // Combine a FQ parent and child to create a child idlist
        //
        /// <summary>
        /// Get a child IDList from a parent and child
        /// </summary>
        /// <param name="hwnd">Parent window, if one</param>
        /// <param name="strParent">The Containing Folders</param>
        /// <param name="strChild">The child</param>
        /// <param name="ParentFolder">The containing folder</param>
        /// <returns>A capable of identifying the child as Pointer</returns>
        public static IntPtr GetChildIDList(IntPtr hwnd, string strParent, string strChild, ref IShellFolder ParentFolder)
        {
            int iAttributes = 0;
            int iEaten = 0;

            IntPtr ParentIDList;
            IntPtr childpIDL = new IntPtr();
            IShellFolder Desktop = null;
            REFIID iidShellFolder = new REFIID("000214E6-0000-0000-c000-000000000046");
            SHGetDesktopFolder(ref Desktop);

            iEaten = 1; iAttributes = 0; ParentIDList = new IntPtr();
            if (strParent == "") // a drive root: its parent is My Computer
                ParentIDList = GetSpecialFolderPIDL(CSIDL.CSIDL_DRIVES);
            else
                Desktop.ParseDisplayName(hwnd, IntPtr.Zero, strParent, ref iEaten, ref ParentIDList, ref iAttributes);
            ParentFolder = null;
            Desktop.BindToObject(ParentIDList, System.IntPtr.Zero, ref iidShellFolder, ref ParentFolder);
            cDropFiles.ILFree(ParentIDList);
            iEaten = 1; iAttributes = 0;
            childpIDL = new IntPtr();

            ParentFolder.ParseDisplayName(hwnd, IntPtr.Zero, strChild, ref iEaten, ref childpIDL, ref iAttributes);
            return childpIDL;
        }

        /// <summary>
        /// Get the file type - eg Visual C# Source for a .cs file
        /// </summary>
        /// <param name="strFilename">The file name</param>
        /// <returns>The type of file as  a string</returns>
        public static string GetFileType(string strFilename)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            string strType = "";
            uint uFlags = (uint)SHGFI.SHGFI_TYPENAME;

            SHGetFileInfo(strFilename, 0, out shfi, Marshal.SizeOf(shfi), uFlags);
            strType = shfi.szTypeName;

            if (shfi.hIcon != IntPtr.Zero)
                DestroyIcon(shfi.hIcon);
            return strType;
        }

        public static void JMesBox(string strMes)
        {
            MessageBox.Show(strMes);
        }

        /// <summary>
        /// Get the pointer to an ID List from a path
        /// </summary>
        /// <param name="strFQFileName">The full path</param>
        /// <param name="ParentFolder">The containing folder</param>
        /// <returns>A pointer which identifies the file or folder</returns>
        public static IntPtr GetIDListFromPath(string strFQFileName, out IShellFolder ParentFolder)
        {
            string strParent = "";
            string strChild = "";
            IntPtr iPtr = IntPtr.Zero;

            ParentFolder = null;
            bool blnSplitOk = SplitObjectPath(strFQFileName, out strParent, out strChild);

            if (!blnSplitOk)
                return (iPtr);
            else
                return (GetChildIDList(IntPtr.Zero, strParent, strChild, ref ParentFolder));
        }

        /// Get the Large System Icon Image List
        public static IntPtr GetLargeSystemImageList()
        {
            uint flags = 0x4010; // SHGFI_SYSICONINDEX | SHGFI_USEFILEATTRIBUTES
            SHFILEINFO sfi = new SHFILEINFO();
            IntPtr hSFIL = SHGetFileInfo(@"c:\Temp\*.txt", 0, out sfi, Marshal.SizeOf(typeof(SHFILEINFO)), flags);
            if (sfi.hIcon != IntPtr.Zero) DestroyIcon(sfi.hIcon);
            return (hSFIL);
        } //end of GetLargeSystemImageList

        //
        // Nethood Link - Get The Underlying File Path - From NetHood Folder Item
        //
        /// <summary>
        /// Get Nethood Link
        /// </summary>
        /// <param name="dInfo">A Known Nethood Link</param>
        /// <returns>The Underlying file object</returns>
        public static string GetNethoodLink(DirectoryInfo dInfo)
        {
            string strName = "";
            ObjectType iObjectType = ObjectType.NONE;

            string strFile = System.IO.Path.Combine(dInfo.FullName, "Target.lnk");

            try
            {
                FileInfo sInfo = new FileInfo(strFile);
                if (sInfo.Exists)
                    strName = ReadShortcut(sInfo, out iObjectType);
            }
            catch
            { strName = ""; }

            return (strName);
        }

        /// <summary>
        /// Get parent folder of a file object
        /// </summary>
        /// <param name="strPath">The folder or file object</param>
        /// <returns>The objects folder</returns>
        public static DirectoryInfo GetParentFolder(string strPath)
        {
            DirectoryInfo dInfo = null;
            DirectoryInfo dInfoResult;

            // BAse
            try
            {
                dInfo = new DirectoryInfo(strPath);
                if (!dInfo.Exists)
                    return null;
            }
            catch
            { return (null); }

            if (dInfo != null)
            {
                try
                {
                    dInfoResult = dInfo.Parent;
                    if (dInfoResult.Exists)
                        return (dInfoResult);
                    return null;
                }
                catch
                { return (null); }
            }
            else
                return (null);
        }

        /// Get Index into System Image List - For Small Icons
        public static int GetSmallIconIndex(string strPath)
        {
            SHFILEINFO sfi = new SHFILEINFO();
            uint flags = (uint)SHGFI.SHGFI_SYSICONINDEX;
            SHGetFileInfo(strPath, 0, out sfi, Marshal.SizeOf(sfi), flags);
            if (sfi.hIcon != IntPtr.Zero) DestroyIcon(sfi.hIcon);
            return sfi.iIcon;
        }

        /// Get the Small System Icon Image List
        public static IntPtr GetSmallSystemImageList()
        {
            uint flags = 0x4011; // SHGFI_SYSICONINDEX | SHGFI_USEFILEATTRIBUTES | SHGFI_SMALLICON
            SHFILEINFO sfi = new SHFILEINFO();
            IntPtr hSFIL = SHGetFileInfo(@"c:\Temp\*.txt", 0, out sfi, Marshal.SizeOf(typeof(SHFILEINFO)), flags);
            if (sfi.hIcon != IntPtr.Zero) DestroyIcon(sfi.hIcon);
            return (hSFIL);
        } //end of GetSmallSystemImageList

        /// <summary>
        /// Get the path of a special folder
        /// </summary>
        /// <param name="SpecialFolder">A Known special folder</param>
        /// <returns>The path to that folder</returns>
        public static string GetSpecialFolderPath(CSIDL SpecialFolder)
        {
            int dwFlags = 0;
            StringBuilder strPath = new StringBuilder(MAX_PATH);

            int hRes = SHGetFolderPath(IntPtr.Zero, (int)SpecialFolder, IntPtr.Zero, dwFlags, strPath);

            return (strPath.ToString());
        }

        /// <summary>
        /// Get the PIDL of a special folder
        /// </summary>
        /// <param name="SpecialFolder">A Known special folder</param>
        /// <returns>PIDL (intptr) to that folder</returns>
        public static IntPtr GetSpecialFolderPIDL(CSIDL SpecialFolder)
        {
            int dwFlags = 0;
            IntPtr ppidl = IntPtr.Zero; // retrieved PIDL   
            int hRes = SHGetFolderLocation(IntPtr.Zero, (int)SpecialFolder, IntPtr.Zero, dwFlags, ref ppidl);

            return (ppidl);
        }

        /// <summary>
        /// Get LV Image Mask Members - See Win32 API
        /// </summary>
        /// <param name="strPath">The file path</param>
        /// <param name="intMask">The Mask</param>
        /// <param name="intStateMask">State Mask</param>
        /// <param name="intState">State</param>
        public static void GetLVImageMask(string strPath, out int intMask, out int intStateMask, out int intState)
        {
            intMask = 0;
            intStateMask = 0;
            intState = 0;

            IntPtr pidl;
            IShellFolder sfParent = null;
            pidl = GetIDListFromPath(strPath, out sfParent);
            if (!(pidl == IntPtr.Zero))
            {
                uint iAttribs = 0x20038000; // SFGAO_FOLDER | SFGAO_SHARE | SFGAO_GHOSTED | SFGAO_LINK
                sfParent.GetAttributesOf(1, ref pidl, ref iAttribs);
                cDropFiles.ILFree(pidl);
                intMask = (int)LVIF.LVIF_IMAGE;

                if ((iAttribs & 0x00008000u) != 0) // SFGAO_GHOSTED
                {
                    intMask |= (int)LVIF.LVIF_STATE;
                    intStateMask |= (int)LVIS.LVIS_CUT;
                    intState |= (int)LVIS.LVIS_CUT;
                }
                if ((iAttribs & 0x00020000u) != 0) // SFGAO_SHARE
                {
                    intMask |= (int)LVIF.LVIF_STATE;
                    intState &= ~(int)LVIS.LVIS_OVERLAYMASK;
                    intState |= INDEXTOOVERLAYMASK(1); // shared overlay
                    intStateMask |= (int)LVIS.LVIS_OVERLAYMASK;
                }
                else if ((iAttribs & 0x00010000u) != 0) // SFGAO_LINK
                {
                    intMask |= (int)LVIF.LVIF_STATE;
                    intState &= ~(int)LVIS.LVIS_OVERLAYMASK;
                    intState |= INDEXTOOVERLAYMASK(2); // shortcut overlay
                    intStateMask |= (int)LVIS.LVIS_OVERLAYMASK;
                }
            }
        } //end of GetLVImageMask


        //
        // Get a unique unused folder (or file) name by appending a suffix using CombineEx
        //
        /// <summary>
        /// Get a unique folder name by appending a variation of an inrementing number
        /// </summary>
        /// <param name="strPath">The folder name</param>
        /// <returns>A unique folder name</returns>
        public static string GetUniqueFolderName(string strPath)
        {
            int iCtr = 1;
            string strUnique = strPath;

            DirectoryInfo dInfo = new DirectoryInfo(strUnique);
            if (dInfo.Exists)
            {
                do
                {
                    strUnique = strPath + iCtr.ToString();
                    iCtr++;
                    dInfo = new DirectoryInfo(strUnique);
                }
                while (dInfo.Exists);
            }
            return (strUnique);
        }

        /// Get TV Image Mask Members - See Win32 API
        public static void GetTVImageMask(string strPath, out int intMask, out int intStateMask, out int intState)
        {
            intMask = 0;
            intStateMask = 0;
            intState = 0;

            IntPtr pidl;
            IShellFolder sfParent = null;
            pidl = GetIDListFromPath(strPath, out sfParent);
            if (!(pidl == IntPtr.Zero))
            {
                intMask = (int)(TVIF.TVIF_IMAGE | TVIF.TVIF_SELECTEDIMAGE);
                uint iAttribs = 0x20038000; // SFGAO_FOLDER | SFGAO_SHARE | SFGAO_GHOSTED | SFGAO_LINK
                sfParent.GetAttributesOf(1, ref pidl, ref iAttribs);
                cDropFiles.ILFree(pidl);
                if ((iAttribs & 0x00008000u) != 0) // SFGAO_GHOSTED
                {
                    intMask |= (int)TVIF.TVIF_STATE;
                    intStateMask |= (int)TVIS.TVIS_CUT;
                    intState |= (int)TVIS.TVIS_CUT;
                }
                if ((iAttribs & 0x00020000u) != 0) // SFGAO_SHARE
                {
                    intMask |= (int)TVIF.TVIF_STATE;
                    intState &= ~(int)TVIS.TVIS_OVERLAYMASK;
                    intState |= INDEXTOOVERLAYMASK(1); // shared overlay
                    intStateMask |= (int)TVIS.TVIS_OVERLAYMASK;
                }
                else if ((iAttribs & 0x00010000u) != 0) // SFGAO_LINK
                {
                    intMask |= (int)TVIF.TVIF_STATE;
                    intState &= ~(int)TVIS.TVIS_OVERLAYMASK;
                    intState |= INDEXTOOVERLAYMASK(2); // shortcut overlay
                    intStateMask |= (int)TVIS.TVIS_OVERLAYMASK;
                }
            }
        } //end of GetTreeImageMask

        /// <summary>
        /// Return Hi-16 Bits of an Int
        /// </summary>
        /// <param name="intWord">An Int</param>
        /// <returns>Hi16Bits of Int</returns>
        public static int HIWORD(int intWord)
        {
            return (intWord >> 16);
        }

        /// <summary>
        /// Convert an overlay image index to an overlay state mask
        /// </summary>
        /// <param name="index">The overlay index</param>
        /// <returns>The overlay state bits</returns>
        public static int INDEXTOOVERLAYMASK(int index)
        {
            return (index << 8);
        }

        /// <summary>
        /// Determine if a path is a drive
        /// </summary>
        /// <param name="strPath">The path</param>
        /// <returns>True=drive</returns>
        public static bool IsDrive(string strPath)
        {
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(strPath);
                DirectoryInfo dInfoRoot = dInfo.Root;
                return (dInfo.FullName == dInfoRoot.FullName);
            }
            catch
            { return (false); }
        }

        /// <summary>
        /// Test if a item may be edited (ie not a system file)
        /// </summary>
        /// <param name="fsInfo">Instance of file or folder info</param>
        /// <returns>True if object can be edited</returns>
        public static bool IsObjectEditable(FileSystemInfo fsInfo)
        {
            // avoid hidden & system
            if ((fsInfo.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
                return false;
            if ((fsInfo.Attributes & System.IO.FileAttributes.System) == System.IO.FileAttributes.System)
                return (false);

            return (true);
        }

        /// Return Lo-16 Bits of an Int
        public static int LOWORD(int intWord)
        {
            return (intWord & 0xFFFF);
        }

        //
        // Connect To A Network Drive
        //
        /// <summary>
        /// Map a network folder
        /// </summary>
        /// <param name="ipParent">The parent folder</param>
        public static void MapNetworkDrive(IntPtr ipParent)
        {
            WNetConnectionDialog(ipParent, 1);
        }

        /// <summary>
        /// Shortcut reading is not supported - always returns an empty path
        /// </summary>
        /// <param name="fInfo">The Target.lnk file</param>
        /// <param name="iType">Type of File - always NONE</param>
        /// <returns>An empty string</returns>
        public static string ReadShortcut(FileInfo fInfo, out ObjectType iType)
        {
            iType = ObjectType.NONE;
            return string.Empty;
        }

        /// <summary>
        /// Read the Target.lnk file to recover the Nethood path to the network object
        /// </summary>
        /// <param name="strPath">The path to the Target.lnk</param>
        /// <param name="iType">The type of tag file found</param>
        /// <returns>Path to the underlying network object</returns>
        public static string ReadShortcut(string strPath, out ObjectType iType)
        {
            FileInfo fInfo = new FileInfo(strPath);
            return (ReadShortcut(fInfo, out iType));
        }

        /// <summary>
        /// Rename a file
        /// </summary>
        /// <param name="strOldFQName">Old name</param>
        /// <param name="strNewName">New name</param>
        /// <param name="strErr">Holds error message on failure</param>
        /// <returns>True if successful</returns>
        public static bool RenameFile(string strOldFQName, string strNewName, out string strErr)
        {
            strErr = "";
            try
            {

                FileInfo fsInfo = new FileInfo(strOldFQName);
                FileInfo fsInfoNew;
                string strNew;

                if (fsInfo.Exists)
                {
                    // get the fully qualified name of the new file
                    strNew = System.IO.Path.Combine(fsInfo.DirectoryName, strNewName);
                    fsInfoNew = new FileInfo(strNew);
                    if (fsInfoNew.Extension == "") // no extension so add the old one
                    {
                        strNew += fsInfo.Extension;
                        fsInfoNew = new FileInfo(strNew);
                    }
                    if (fsInfoNew.Exists) // can't have the same name as an existing one
                    {
                        if (strNew.ToUpper() != strOldFQName.ToUpper())
                        {
                            strErr = "A File With That Name Already Exists";
                            return false;
                        }
                    }
                    fsInfo.MoveTo(strNew);
                }
                else
                {
                    strErr = "Cannot Find Old File";
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                strErr = ex.ToString();
                return false;

            }
            return true;
        }

        /// <summary>
        /// Rename a folder
        /// </summary>
        /// <param name="strOldFQName">The old name</param>
        /// <param name="strNewName">The new name</param>
        /// <param name="strErr">The error holder on failure</param>
        /// <returns>True if successful</returns>
        public static bool RenameFolder(string strOldFQName, string strNewName, out string strErr)
        {
            strErr = "";
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(strOldFQName);
                DirectoryInfo dInfoNew;
                string strNew, strTemp;

                if (dInfo.Exists)
                {
                    // get the fully qualified name of the new file
                    strNew = System.IO.Path.Combine(dInfo.Parent.FullName, strNewName);
                    dInfoNew = new DirectoryInfo(strNew);
                    if (dInfoNew.Exists) // can't have the same name as an existing one
                    {
                        if (strNew.ToUpper() != strOldFQName.ToUpper())
                        {
                            strErr = "A Folder With That Name Already Exists";
                            return false;
                        }
                        strTemp = GetUniqueFolderName(strOldFQName);
                        Directory.Move(strOldFQName, strTemp);
                        Directory.Move(strTemp, strNew); // just renaming so enough capaity on same volume
                    }
                    else
                    {
                        Directory.Move(strOldFQName, strNew);
                    }
                }
                else
                {
                    strErr = "Cannot Find Folder To Rename";
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                strErr = ex.ToString();
                return false;

            }
            return true;
        }

        /// <summary>
        /// Wrapper for sending a delete request to the recycle bin
        /// </summary>
        /// <param name="hwnd">Parent Window if one</param>
        /// <param name="strFileList">Doubl eNull Terminatetd File / Folder list</param>
        /// <returns>True if successful</returns>
        public static bool SendToRecycler(IntPtr hwnd, string strFileList)
        {
            SHFILEOPSTRUCT shArgs = new SHFILEOPSTRUCT();
            int iRet;
            string strSource = strFileList + '\0';

            shArgs.hwnd = hwnd;
            shArgs.wFunc = (int)FileOps.FO_DELETE;
            shArgs.pFrom = strSource + null;
            shArgs.fFlags = 0x0040 + 0x0100; // FOF_ALLOWUNDO + FOF_NOERRORUI

            iRet = SHFileOperation(ref shArgs);
            return (iRet == 0);
        }

        /// <summary>
        /// Set Image List When Using This Control to Display a Folder Tree
        /// </summary>
        /// <param name="tv">The treeview</param>
        /// <returns>If the return value is nonzero, it is the previous image list for the tree view control</returns>
        public static int SetSmallSystemImageList(TreeView tv)
        {
            IntPtr himlLarge = GetSmallSystemImageList();
            return SendMessage(tv.Handle, 0x1109, 0, himlLarge); // TVM_SETIMAGELIST
        }
        /// <summary>
        /// Set Image List When Using This Control to Display (large icons)
        /// </summary>
        /// <param name="lv">The ListView</param>
        /// <returns>If the return value is nonzero, it is the previous image list for the tree view control</returns>
        public static int SetLargeSystemImageList(ListView lv)
        {
            IntPtr himlLarge = GetLargeSystemImageList();
            return SendMessage(lv.Handle, (int)LVM.LVM_SETIMAGELIST, (int)LVSIL.LVSIL_NORMAL, himlLarge);
        }

        /// <summary>
        /// Set Image List When Using This Control to Display (Small Icons)
        /// </summary>
        /// <param name="lv">The ListView</param>
        /// <returns>If the return value is nonzero, it is the previous image list for the tree view control</returns>
        public static int SetSmallSystemImageList(ListView lv)
        {
            IntPtr himlSmall = GetSmallSystemImageList();
            return SendMessage(lv.Handle, (int)LVM.LVM_SETIMAGELIST, (int)LVSIL.LVSIL_SMALL, himlSmall);
        }

        /// <summary>
        /// Set Tootip - Button Or Any Control
        /// </summary>
        /// <param name="ctl">The Control</param>
        /// <param name="strText">The Tip text</param>
        public static void SetToolTip(Control ctl, string strText)
        {
            m_ToolTip.SetToolTip(ctl, strText);
        }

        /// <summary>
        /// Set Tootip - Button
        /// </summary>
        /// <param name="btn">The Button</param>
        /// <param name="strText">The Tip text</param>
        public static void SetToolTip(ToolStripButton btn, string strText)
        {
            btn.ToolTipText = strText;
        }

        /// <summary>
        /// Set Tootip - Button With Menu
        /// </summary>
        /// <param name="btn">The Button</param>
        /// <param name="strText">The Tooltip</param>
        public static void SetToolTip(ToolStripDropDownButton btn, string strText)
        {
            btn.ToolTipText = strText;
        }

        /// <summary>
        /// Show A Message and Sound a Beep - For Error Conditions
        /// </summary>
        /// <param name="tslbl">The Status Bar Pane</param>
        /// <param name="strMes">The Message</param>
        /// <param name="blnBeep">Sound A Beep</param>
        public static void ShowStatusMessage(ToolStripStatusLabel tslbl, string strMes, bool blnBeep)
        {
            tslbl.Text = strMes;
            if (blnBeep)
                MessageBeep(-1);
        }

        /// <summary>
        /// Sort a DirectoryInfo Table into Alpha Order
        /// </summary>
        /// <param name="dirInfo">The unsorted table</param>
        public static void SortDirectoriesAlpha(ref DirectoryInfo[] dirInfo)
        {
            SortDirectoriesAlphaRecursive(ref dirInfo, dirInfo.GetLowerBound(0), dirInfo.GetUpperBound(0));
        }

        /// <summary>
        /// Sort a directory info table using recursion
        /// In alpha order Ascending
        /// </summary>
        /// <param name="diArray">The table</param>
        /// <param name="lngFirstElement">The first element in the table</param>
        /// <param name="lngLastElement">The last element in the table</param>
        public static void SortDirectoriesAlphaRecursive(ref DirectoryInfo[] diArray, long lngFirstElement, long lngLastElement)
        {
            long lngLowPtr;
            long lngHighPtr;
            DirectoryInfo diMid;
            DirectoryInfo diTemp;
            if (diArray.Length >= 1)
            {
                lngLowPtr = lngFirstElement;
                lngHighPtr = lngLastElement;
                diMid = diArray[(lngFirstElement + lngLastElement) / 2];
                while (lngLowPtr <= lngHighPtr)
                {
                    while ((string.Compare(diArray[lngLowPtr].Name, diMid.Name) < 0) && (lngLowPtr < lngLastElement))
                        lngLowPtr = lngLowPtr + 1;

                    while ((string.Compare(diMid.Name, diArray[lngHighPtr].Name) < 0) && (lngHighPtr > lngFirstElement))
                        lngHighPtr = lngHighPtr - 1;

                    if (lngLowPtr <= lngHighPtr)
                    {
                        diTemp = diArray[lngLowPtr];
                        diArray[lngLowPtr] = diArray[lngHighPtr];
                        diArray[lngHighPtr] = diTemp;
                        lngLowPtr = lngLowPtr + 1;
                        lngHighPtr = lngHighPtr - 1;
                    }
                }
                if (lngFirstElement < lngHighPtr)
                    SortDirectoriesAlphaRecursive(ref diArray, lngFirstElement, lngHighPtr);
                if (lngLowPtr < lngLastElement)
                    SortDirectoriesAlphaRecursive(ref diArray, lngLowPtr, lngLastElement);
            }
        }

        /// <summary>
        /// Split an object path into folder name and file or folder name
        /// </summary>
        /// <param name="strFQPath">The full object path</param>
        /// <param name="strParent">The containing folder</param>
        /// <param name="strChild">The object within the containing folder</param>
        /// <returns>True if the path exists</returns>
        public static bool SplitObjectPath(string strFQPath, out string strParent, out string strChild)
        {
            strParent = "";
            strChild = "";
            try
            {
                FileInfo fInfo = new FileInfo(strFQPath);
                DirectoryInfo dInfo;
                if (fInfo.Exists)
                {
                    strChild = fInfo.Name;
                    strParent = fInfo.DirectoryName;
                }
                else
                {
                    dInfo = new DirectoryInfo(strFQPath);
                    if (dInfo.Exists)
                    {
                        try
                        {
                            strChild = dInfo.Name;
                            strParent = dInfo.Parent.FullName;
                        }
                        catch
                        { strParent = ""; }
                    }
                    else
                        return false;
                }
            }
            catch
            { return false; }
            return (true);
        }

        //
        // Start The Command Interpreter in desired directory
        //
        /// <summary>
        /// Start a process  - may be used to start DOS box in a specified folder
        /// </summary>
        /// <param name="strCommand">The command exe</param>
        /// <param name="strWD">The Working Directory</param>
        /// <param name="strErr">The error returned from StartInfo if failed</param>
        /// <returns>True if spawned successfully</returns>
        public static bool StartProcess(string strCommand, string strWD, out string strErr)
        {
            bool fResult = false;
            ProcessStartInfo pInfo = new ProcessStartInfo();
            strErr = "";

            pInfo.FileName = strCommand;
            pInfo.WorkingDirectory = strWD;
            pInfo.RedirectStandardInput = false;
            pInfo.RedirectStandardOutput = false;
            pInfo.UseShellExecute = true;

            try
            {
                Process.Start(pInfo);
                fResult = true;
            }
            catch (System.Exception ex)
            {
                strErr = ex.Message;
                fResult = false;
            }
            return (fResult);
        }
        #region Common Components

        private static ToolTip m_ToolTip = new ToolTip(); // There Can Be Only One ToolTip Object - Its application Global

        #endregion

    }

    #endregion
}
