/*
 * Describes one folder for the tree, built from a DirectoryInfo. Path, SortName, the last write
 * time and the attributes come from the DirectoryInfo. The display name, type name, icon index and
 * an optional image come from SHGetFileInfo on the full path. A second SHGetFileInfo call with
 * SHGFI_OPENICON supplies the icon index used when the folder is selected. The constructor leaves
 * Size at 0.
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
    class cJDirectoryInfo {

        public string DisplayName = "";
        public string Path = "";
        public ObjectType ObjectType = ObjectType.FOLDER;
        public string TypeName = "";
        public int IconIndex = 0;
        public int SelectedIconIndex = 0;
        public long Size = 0;
        public System.Drawing.Image Image = null;
        public string SortName = "";
        public System.DateTime LastWriteTime;
        public System.IO.FileAttributes Attributes;

        public cJDirectoryInfo(System.IO.DirectoryInfo dInfo, bool blnGetImage)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            uint intFlags = (uint)(SHGFI.SHGFI_DISPLAYNAME | SHGFI.SHGFI_TYPENAME | SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_ICON | SHGFI.SHGFI_ADDOVERLAYS | SHGFI.SHGFI_SMALLICON);
            IntPtr hSuccess = cCommon.SHGetFileInfo(dInfo.FullName, 0, out shfi, System.Runtime.InteropServices.Marshal.SizeOf(shfi), intFlags);
            Path = dInfo.FullName;
            // The "0" prefix keeps folder sort keys apart from the computer node's "_" prefix; for
            // example, C:\Temp becomes "0C:\Temp".
            SortName = "0" + Path;
            Image = null;
            LastWriteTime = dInfo.LastWriteTime;
            Attributes = dInfo.Attributes;
            // A zero return means the shell query failed; the text fields and IconIndex then fall
            // back to empty defaults, while Path, the date and the attributes are still set.
            if (hSuccess != IntPtr.Zero)
            {
                DisplayName = shfi.szDisplayName;
                TypeName = shfi.szTypeName;
                IconIndex = shfi.iIcon;
                if (blnGetImage)
                {
                    // An image is built only when the caller asked for one and the shell returned
                    // an icon handle; otherwise Image stays null.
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
                DisplayName = "";
                TypeName = "";
                IconIndex = 0;
            }
            // The handle is destroyed after any image has been built from it, and before the
            // second call overwrites shfi.
            if (shfi.hIcon != System.IntPtr.Zero) cCommon.DestroyIcon(shfi.hIcon);
            intFlags = (uint)(SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_ICON | SHGFI.SHGFI_ADDOVERLAYS | SHGFI.SHGFI_OPENICON | SHGFI.SHGFI_SMALLICON);
            hSuccess = cCommon.SHGetFileInfo(dInfo.FullName, 0, out shfi, System.Runtime.InteropServices.Marshal.SizeOf(shfi), intFlags);
            if (shfi.hIcon != System.IntPtr.Zero) cCommon.DestroyIcon(shfi.hIcon);
            // Index of the open-folder icon returned by the SHGFI_OPENICON call.
            SelectedIconIndex = shfi.iIcon;
        }
    }
}
