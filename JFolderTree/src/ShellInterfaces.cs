using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JFolderTree
{
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214F2-0000-0000-C000-000000000046")]
    public interface IEnumIDList
    {
        // If you use this, you can enumerate the contents of a selected directory
        // using the .Next() method to sequentially access each 
        // file, directory or other object in the directory(in Shell class)
        [PreserveSig()]
        int Next(int count, ref IntPtr idList, out uint fetched);

        [PreserveSig()]
        int Skip(int count);

        [PreserveSig()]
        int Reset();

        [PreserveSig()]
        int Clone(ref IEnumIDList list);
    }

    // IShellFolder interface
    [ComImport()]
    [Guid("000214E6-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellFolder
    {
        [PreserveSig()]
        int ParseDisplayName(IntPtr hWnd, IntPtr bindingContext, 
            [MarshalAs(UnmanagedType.LPWStr)]string OLEString, 
            ref int chEaten, ref IntPtr idList, ref int attributes);

        [PreserveSig()]
        int EnumObjects(IntPtr hWnd, 
            int flags, ref IEnumIDList enumList);
        
        [PreserveSig()]
        int BindToObject(IntPtr idList, IntPtr bindingContext,
            ref REFIID refiid, [In, Out] ref IShellFolder folder);

        [PreserveSig()]
        int BindToStorage(IntPtr idList, IntPtr bindingContext, ref REFIID riid, out IntPtr pVoid);

        [PreserveSig()]
        int CompareIDs(int lparam, IntPtr idList1, IntPtr idList2);

        [PreserveSig()]
        int CreateViewObject(IntPtr hWnd, ref REFIID riid, out IntPtr pVoid);

        [PreserveSig()]
        int GetAttributesOf(int count, ref IntPtr idList, ref uint attributes);
 
        [PreserveSig()]
        int GetUIObjectOf(IntPtr hwndOwner, uint cidl, 
            ref IntPtr apidl, ref REFIID riid, out uint rgfReserved, [In, Out] ref IUnknown ppv);

        [PreserveSig()]
        int GetDisplayNameOf(IntPtr idList, int flags, ref STRRET strRet);

        [PreserveSig()]
        int SetNameOf(IntPtr hWnd, IntPtr idList, IntPtr pOLEString, int flags, ref IntPtr pItemIDList);
    }

    [ComImport()]
    [Guid("00000000-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUnknown
    {
        // QueryInterface()
        // Asks an object if it supports a given interface
        // AddRef()
        // Increments the reference count for the interface 
        // in order to keep it accessible
        // Release()
        // Decrements the interface reference count.
        // when the count is decremented to 0, the object will free itself from memory.
        // Please take care of this to avoid errors.
        [PreserveSig()]
        IntPtr QueryInterface(REFIID riid, ref IntPtr pVoid);
	
        [PreserveSig()]
        UInt32 AddRef();

        [PreserveSig()]
        UInt32 Release();
    }
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214e4-0000-0000-c000-000000000046")]
    public interface IContextMenu : IUnknown
        // purpose of this interface is
        // to implement shell context menus upon shell objects
        // without worrying about which type of object it is.
    {
        [PreserveSig()]
        int QueryContextMenu(uint hMenu, uint indexMenu, 
            uint idCmdFirst, uint idCmdLast, uint uFlags);

        // this is the most interesting method in this interface
        // using this we can attempt to invoke the commands from the menu.
        // just call this with the index and flags of the appropriate item 
        // for example you could call this:
        // mycontextmenu->InvokeCommand(pici);
        // but you will need to init the INVOKECOMMANDINFO structure
        // to do this you use the CMINVOKECOMMANDINFO structure, 
        // but before you call InvokeCommand you init the structure like this:
        // pici.cbSize = Marshal.SizeOf(typeof(CMINVOKECOMMANDINFO));
        [PreserveSig()]
        int InvokeCommand(ref CMINVOKECOMMANDINFO pici);

        // when we are trying to locate the specific menu item to
        // execute using the InvokeCommand, it is often useful to be able
        // to look up hints for a given command. 
        // this method allows us to look up the hint or verb for a given
        // command in the menu. we should pass the id and flags plus
        // a buffer to receive the value.
        [PreserveSig()]
        int GetCommandString(
            int idcmd, uint uflags, uint reserved, StringBuilder commandstring, uint cch);
    }
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214f4-0000-0000-c000-000000000046")]
    public interface IContextMenu2 : IContextMenu
        // this interface is a modified version of the IContextMenu interface
        // allowing additional messages to be handled for the menu, most
        // importantly those that are necessary for drawing the ownerdraw
        // menu items in the menu.
        // When a window procedure of a window that has a popup menu
        // calls the HandleMenuMsg method,
        // the menu retrieves an IContextMenu2 pointer
        // from the idCmd member of the UINT structure.
        // Using this apparent Microsoft way and using
        // the pointer of the HandleMenuMsg method and specifying the parameters
        // WM_DRAWITEM and WM_MEASUREITEM generates
        // notifications that are necessary for drawing
        // an ownerdraw item in the popup menu.
    {
        [PreserveSig()]
        int QueryContextMenu(uint hMenu, uint indexMenu,
            uint idCmdFirst, uint idCmdLast, uint uFlags);

        [PreserveSig()]
        int InvokeCommand(ref CMINVOKECOMMANDINFO pici);

        [PreserveSig()]
        int GetCommandString(
            int idcmd, uint uflags, uint reserved, 
            StringBuilder commandstring, uint cch);

        // Added to support the IContextMenu2 interface
        // which makes Ownerdrawn submenus possible.
        // See the IContextMenu2 Interface entry.
        [PreserveSig()]
        Int32 HandleMenuMsg(uint uMsg, IntPtr wParam, IntPtr lParam);
    }
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("bcfce0a0-ec17-11d0-8d10-00a0c90f2719")]
    public interface IContextMenu3 : IContextMenu2
    {
        [PreserveSig()]
        Int32 QueryContextMenu(
            uint hMenu, uint indexMenu,
            uint idCmdFirst, uint idCmdLast, uint uFlags);

        [PreserveSig()]
        int InvokeCommand(ref CMINVOKECOMMANDINFO pici);

        [PreserveSig()]
        int GetCommandString(
            int idcmd, uint uflags, uint reserved,
            StringBuilder commandstring, uint cch);

        [PreserveSig()]
        Int32 HandleMenuMsg(uint uMsg, IntPtr wParam, IntPtr lParam);

        // This is the only new interface member: 
        // The idea is that we can notify the context menu 
        // about the new value represented by lResult, 
        // but this member corresponds with the WM_MENUCHAR message, 
        // which happens only at menu time, 
        // so we can't actually change 
        // the menu's contents after the user starts using it.
        [PreserveSig()]
        int HandleMenuMsg2(
            uint uMsg, IntPtr wParam, IntPtr lParam, ref IntPtr plResult);
    }
}//endnamespace
