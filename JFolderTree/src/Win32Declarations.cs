/*
 * Declares the interop structs, flag enums and message constants that the P/Invoke calls in
 * cCommon pass to shell32 and user32. SHFILEINFO is filled by SHGetFileInfo, and the tree and list
 * item structs travel by ref through the SendMessage overloads. The structs use sequential or
 * explicit layout, so field order and types must match the native layouts.
 */
using System;
using System.Runtime.InteropServices;

namespace JFolderTree
{
    /// <summary>
    /// SHFILEINFO - filled by SHGetFileInfo
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// SizeConst is tied to cCommon.MAX_PATH (260), and cCommon passes Marshal.SizeOf(shfi) as
        /// cbFileInfo, so changing either buffer size changes the size handed to SHGetFileInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = cCommon.MAX_PATH)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }//end structure
    /// <summary>
    /// Flags allows these values to be combined with |. cCommon casts the result to uint for
    /// SHGetFileInfo's flags argument.
    /// </summary>
    [Flags()]
    public enum SHGFI : uint
    {
        SHGFI_ICON = 0x000000100,
        SHGFI_DISPLAYNAME = 0x000000200,
        SHGFI_TYPENAME = 0x000000400,
        SHGFI_SYSICONINDEX = 0x000004000,
        SHGFI_LINKOVERLAY = 0x000008000,
        SHGFI_SMALLICON = 0x000000001,
        SHGFI_OPENICON = 0x000000002,
        SHGFI_PIDL = 0x000000008,
        SHGFI_ADDOVERLAYS = 0x000000020
    }//end enum
    public enum CSIDL : int
    {
        CSIDL_DRIVES = 0x0011 // My Computer
    }//end enum
    [StructLayout(LayoutKind.Sequential)]
    public struct TVITEM
    {
        /// <summary>
        /// GetTVImageMask computes the mask, stateMask and state values that go into these fields;
        /// mask selects which other fields are read or written.
        /// </summary>
        public int mask;
        public IntPtr hItem;
        public int state;
        public int stateMask;
        public IntPtr pszText;
        public int cchTextMax;
        public int iImage;
        public int iSelectedImage;
        public int cChildren;
        public IntPtr lParam;
    }//end structure
    [StructLayout(LayoutKind.Sequential)]
    public struct LVITEM
    {
        /// <summary>
        /// GetLVImageMask computes the mask, stateMask and state values for these fields, using the
        /// list view overlay and cut bits.
        /// </summary>
        public int mask;
        public int iItem;
        public int iSubItem;
        public int state;
        public int stateMask;
        public IntPtr pszText;
        public int cchTextMax;
        public int iImage;
        public IntPtr lParam;
        public int iIndent;
    }//end structure
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        /// <summary>
        /// TrackPopupMenu receives this struct as an out parameter.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }//end structure
    /// <summary>
    /// STRRET - a display name returned by IShellFolder.GetDisplayNameOf (cStr shares the union)
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 272)]
    public struct STRRET
    {
        /// <summary>
        /// pOleStr and uOffset share offset 8, so only the member that matches uType holds a value.
        /// Size = 272 reserves room for the string buffer that overlaps them.
        /// </summary>
        [FieldOffset(0)]
        public STRRETFlags uType;
        [FieldOffset(8)]
        public IntPtr pOleStr;
        [FieldOffset(8)]
        public uint uOffset;
    }//end structure
    [StructLayout(LayoutKind.Sequential)]
    public struct CMINVOKECOMMANDINFO
    {
        /// <summary>
        /// Per Win32 rules, cbSize must hold the struct's byte size before the struct is passed to
        /// the shell.
        /// </summary>
        public uint cbSize;
        public uint fMask;
        public IntPtr hwnd;
        public IntPtr lpVerb;
        public IntPtr lpParameters;
        public IntPtr lpDirectory;
        public int nShow;
        public uint dwHotKey;
        public IntPtr hIcon;
    }//end structure
    /// <summary>
    /// Shell file operations - FO_JSHORTCUT is this control's own create shortcut choice
    /// </summary>
    public enum FileOps : int
    {
        /// <summary>
        /// CopyOrMoveFiles and SendToRecycler cast these values to int for SHFileOperation's wFunc.
        /// </summary>
        FO_MOVE = 0x0001,
        FO_COPY = 0x0002,
        FO_DELETE = 0x0003,
        FO_JSHORTCUT = 0x0010
    }//end enum
    public static class WinMsgs
    {
        public const int WM_DRAWITEM = 0x002B;
        public const int WM_MEASUREITEM = 0x002C;
        public const int WM_INITMENUPOPUP = 0x0117;
        public const int WM_MENUCHAR = 0x0120;
    }//end class
    [Flags()]
    public enum PopupMenuFlags : int
    {
        TPM_RETURNCMD = 0x0100
    }//end enum
    public enum ShowWindowCommands : int
    {
        SW_SHOWNORMAL = 1
    }//end enum
}
