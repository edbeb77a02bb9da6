/*
 * Describes the computer node for the tree. The Drives folder (CSIDL_DRIVES) is resolved to an
 * item ID list, and SHGetFileInfo is asked about it twice: first for the display name, small icon
 * index and an optional image, then with SHGFI_OPENICON for the selected-state icon. Path and
 * SortName come from the machine name, not the shell. The ID list is freed at the end.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using Microsoft.Win32;

namespace JFolderTree
{
    class cJComputerInfo
    {
        public string DisplayName = "";
        public string Path = "";
        public string SortName = "";
        public ObjectType ObjectType = ObjectType.COMPUTER;
        public int IconIndex = 0;
        public int SelectedIconIndex = 0;
        public System.Drawing.Image Image = null;

        public cJComputerInfo(bool blnGetImage)
        {
            int nFolder = (int)CSIDL.CSIDL_DRIVES; // My Computer
            IntPtr pCompDir = IntPtr.Zero;
            cCommon.SHGetFolderLocation(IntPtr.Zero, nFolder, IntPtr.Zero, 0, ref pCompDir);
            SHFILEINFO shfi = new SHFILEINFO();
            // SHGFI_PIDL makes the call read pCompDir as an item ID list rather than a path
            // string.
            uint intFlags = (uint)(SHGFI.SHGFI_DISPLAYNAME | SHGFI.SHGFI_TYPENAME | SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_ICON | SHGFI.SHGFI_ADDOVERLAYS | SHGFI.SHGFI_SMALLICON | SHGFI.SHGFI_PIDL);
            IntPtr hSuccess = cCommon.SHGetFileInfo(pCompDir, 0, out shfi, System.Runtime.InteropServices.Marshal.SizeOf(shfi), intFlags);
            Path = SystemInformation.ComputerName;
            // The underscore prefix sets computer entries apart from folders, whose SortName
            // starts with "0"; a machine named PC1 gives "_PC1".
            SortName = "_" + SystemInformation.ComputerName;
            if (hSuccess != IntPtr.Zero)
            {
                DisplayName = shfi.szDisplayName;
                IconIndex = shfi.iIcon;
                // When blnGetImage is false, or no icon handle came back, Image stays null.
                if (blnGetImage)
                {
                    if (shfi.hIcon != System.IntPtr.Zero)
                    {
                        System.Drawing.Icon ico = System.Drawing.Icon.FromHandle(shfi.hIcon);
                        System.Drawing.IconConverter ic = new System.Drawing.IconConverter();
                        Image = (System.Drawing.Image)ic.ConvertTo(ico, typeof(System.Drawing.Image));
                    }
                }
            }
            else
            {
                IconIndex = 0;
            }
            // The icon handle is destroyed before shfi is reused, since only the index and any
            // converted image are kept.
            if (shfi.hIcon != System.IntPtr.Zero) cCommon.DestroyIcon(shfi.hIcon);
            intFlags = (uint)(SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_ICON | SHGFI.SHGFI_ADDOVERLAYS | SHGFI.SHGFI_OPENICON | SHGFI.SHGFI_SMALLICON | SHGFI.SHGFI_PIDL);
            hSuccess = cCommon.SHGetFileInfo(pCompDir, 0, out shfi, System.Runtime.InteropServices.Marshal.SizeOf(shfi), intFlags);
            if (shfi.hIcon != System.IntPtr.Zero) cCommon.DestroyIcon(shfi.hIcon);
            SelectedIconIndex = shfi.iIcon;
            cDropFiles.ILFree(pCompDir);
        }
    }

}
