using System;
using System.Runtime.InteropServices;

namespace JFolderTree
{
    /// <summary>
    /// POINT aka POINTAPI
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        /// <summary>
        /// x Coordinate
        /// </summary>
        public int x;
        /// <summary>
        /// y Coordinate
        /// </summary>
        public int y;
    }
    public enum LVM: int
    {
        LVM_FIRST = 0x1000,

        LVM_GETITEMTEXTW = (LVM_FIRST + 115),
        LVM_SETIMAGELIST = (LVM_FIRST + 3),
        LVM_SETITEMA = (LVM_FIRST + 6),
        LVM_SETITEMW = (LVM_FIRST + 76),
        LVM_GETSUBITEMRECT = (LVM_FIRST + 56),
        LVM_SETITEMSTATE = (LVM_FIRST + 43),
        LVM_ENABLEGROUPVIEW = (LVM_FIRST + 157),
        LVM_INSERTGROUP = (LVM_FIRST + 145),
        LVM_GETITEMSTATE = (LVM_FIRST + 44),

        LVM_GETHEADER = (LVM_FIRST + 31)
    }//end enum
    public enum LVSIL
    {
        LVSIL_NORMAL = 0,
        LVSIL_SMALL = 1,
        LVSIL_STATE = 2
    }//end enum
    [Flags()]
    public enum LVIF
    {
        LVIF_TEXT = 0x1,
        LVIF_IMAGE = 0x2,
        LVIF_PARAM = 0x4,
        LVIF_STATE = 0x8,
        LVIF_INDENT = 0x10,
        LVIF_NORECOMPUTE = 0x800,
        LVIF_GROUPID = 0x100,
        LVIF_COLUMNS = 0x200
    }//end enum
    [Flags()]
    public enum LVIS
    {
        LVIS_CUT = 0x0004,
        LVIS_OVERLAYMASK = 0x0F00
    }//end enum
    public enum HDI
    {
        HDI_WIDTH = HDI_HEIGHT,
        HDI_HEIGHT = 0x0001,
        HDI_TEXT = 0x0002,
        HDI_FORMAT = 0x0004,
        HDI_LPARAM = 0x0008,
        HDI_BITMAP = 0x0010,
        HDI_IMAGE = 0x0020,
        HDI_DI_SETITEM = 0x0040,
        HDI_ORDER = 0x0080,
        HDI_FILTER = 0x0100
    }//end enum
    internal struct HDITEM
    {
        internal Int32 mask;
        internal Int32 cxy;
        internal string pszText;
        internal Int32 hbm;
        internal Int32 cchTextMax;
        internal Int32 fmt;
        internal Int32 lParam;
        internal Int32 iImage;
        internal Int32 iOrder;

    }//end struct
    public enum TVIF
    {
        TVIF_CHILDREN = 64,
        TVIF_HANDLE = 16,
        TVIF_IMAGE = 2,
        TVIF_INTEGRAL = 128,
        TVIF_NONE = 0,
        TVIF_PARAM = 4,
        TVIF_SELECTEDIMAGE = 32,
        TVIF_STATE = 8,
        TVIF_TEXT = 1,

    }//end enum
    public enum TVIS
    {
        TVIS_SELECTED = 2,
        TVIS_CUT = 4,
        TVIS_DROPHILITED = 8,
        TVIS_BOLD = 16,
        TVIS_EXPANDED = 32,
        TVIS_EXPANDEDONCE = 64,
        TVIS_EXPANDPARTIAL = 128,
        TVIS_OVERLAYMASK = 0x0F00,
        TVIS_STATEIMAGEMASK = 0xF000,
        TVIS_USERMASK = TVIS_STATEIMAGEMASK
    }//end enum
       /// <summary>
       /// ItemType enumeration
       /// </summary>
    public enum ObjectType :int
    {
        /// <summary>
        /// empty entry
        /// </summary>
        NONE=0,
        /// <summary>
        /// the desktop
        /// </summary>
        COMPUTER=1,
        /// <summary>
        /// a drive
        /// </summary>
        DRIVE=2,
        /// <summary>
        /// a folder
        /// </summary>
        FOLDER=3,
        /// <summary>
        /// NetHood
        /// </summary>
        NETHOOD=4,
        /// <summary>
        /// dummy item
        /// </summary>
        DUMMY=5,
        /// <summary>
        /// file
        /// </summary>
        FILE=6,
        /// <summary>
        /// lnk type shortcut (begins with 'lnkfile' for underlying file type)
        /// </summary>
        LNK=7,
        /// <summary>
        /// shortcut
        /// </summary>
        SCF=8,
        /// <summary>
        /// weblink
        /// </summary>
        URL=9
    }//end enum
    public enum CMF : long
    {
        CMF_NORMAL = 0x00000000, // Occupies the range from 0x00000000 to 0x0000FFFF
        CMF_DEFAULTONLY = 0x00000001,
        CMF_VERBSONLY = 0x00000002,
        CMF_EXPLORE = 0x00000004,
        CMF_NOVERBS = 0x00000008,
        CMF_CANRENAME = 0x00000010,
        CMF_NODEFAULT = 0x00000020,
        CMF_INCLUDESTATIC = 0x00000040,
        CMF_RESERVED = 0xffff0000// Occupies the range from 0xFFFF0000 to 0xFFFFFFFF
    }//end enum
    public struct SHFILEOPSTRUCT
    {
        public IntPtr hwnd;
        public int wFunc;
        public string pFrom;
        public string pTo;
        public int fFlags;
        public bool fAnyOperationsAborted;
        public IntPtr hNameMappings;
        public string lpszProgressTitle;
    }//end structure
    [Flags()]
    public enum STRRETFlags
    {
        STRRET_WSTR = 0,
        STRRET_OFFSET = 0x0001,
        STRRET_CSTR = 0x0002
    }
    public enum JGSizes:int
    {
        lowest = 0,
        bytes = 1,
        KB = 2,
        MB = 3,
        GB = 4,
    }
}
