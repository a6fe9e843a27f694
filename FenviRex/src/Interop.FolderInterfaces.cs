/*
 * Declares the COM-facing contract of the folder tree control: event handler delegates whose
 * by-reference parameters let a handler pass values back, and dispatch interfaces for a folder
 * item, a folder collection, a keyboard hook and a window subclass callback. Each underscore
 * interface carries the members. The matching interface without the underscore reuses the same
 * Guid and names a CoClass, so C# code can write new cFolder() and get a cFolderClass instance.
 * Warning 108 is switched off here with no matching restore, so it stays off for the rest of this
 * file.
 */
#pragma warning disable 108


namespace FenviRex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// All four mouse arguments are in/out references: Button and Shift are 16-bit, X and Y are
    /// 32-bit, and any value a handler writes into them is marshalled back to the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_MouseMoveEventHandler([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref int X, [In] [Out] ref int Y);

    /// <summary>
    /// Takes the same four by-reference arguments as the MouseMove handler, so one method with this
    /// signature can be attached to both events.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_MouseUpEventHandler([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref int X, [In] [Out] ref int Y);

    /// <summary>
    /// Folder is passed by reference as a cFolder interface, so a handler that assigns a different
    /// object changes what the caller holds afterwards.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_SelChangedEventHandler([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref FenviRex.cFolder Folder);

    /// <summary>
    /// Cancel is the only boolean argument and is in/out, so a value a handler stores in it is
    /// returned to the code that raised the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_SelChangingEventHandler([In] [Out] ref bool Cancel, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref FenviRex.cFolder Folder);

    /// <summary>
    /// Only EventID is in/out. ValueA and ValueB are input-only BSTRs, so a handler's changes to
    /// them are not sent back. EventID is an efvUpdate value, whose members are separate bits.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_UpdateEventHandler([In] [Out] ref FenviRex.efvUpdate EventID, [In] [MarshalAs(UnmanagedType.BStr)] string ValueA, [In] [MarshalAs(UnmanagedType.BStr)] string ValueB);

    /// <summary>
    /// Takes no arguments, so a handler gets no scroll details from the event itself.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_VScrollEventHandler();

    /// <summary>
    /// Each property appears as a get_ and set_ pair that shares one DispId, which joins the two
    /// into a single property, and every setter takes its value by reference.
    /// </summary>
    [ComImport]
    [Guid("FD42B9AC-0885-11D7-BF85-444553540000")]
    [TypeLibType((short)4304)]
    public interface _cFolder
    {
        // Methods:
        [DispId(1745027097)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IShellFolderEx_TLB.IShellFolder get_ISFParent();

        [DispId(1745027097)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void set_ISFParent([In][Out][MarshalAs(UnmanagedType.Interface)] ref IShellFolderEx_TLB.IShellFolder p0);

        /// <summary>
        /// hItem, ItemID and PIDL all travel as plain int values, with no typed wrapper on either
        /// the getter or the setter.
        /// </summary>
        [DispId(1745027096)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int get_hItem();

        [DispId(1745027096)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void set_hItem([In][Out] ref int p0);

        [DispId(1745027095)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int get_ItemID();

        [DispId(1745027095)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void set_ItemID([In][Out] ref int p0);

        [DispId(1745027094)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int get_PIDL();

        [DispId(1745027094)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void set_PIDL([In][Out] ref int p0);

        [DispId(1745027093)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_Checked();

        [DispId(1745027093)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Checked([In][Out] ref bool p0);

        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_Expanded();

        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Expanded([In][Out] ref bool p0);

        [DispId(1745027091)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_Selected();

        [DispId(1745027091)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Selected([In][Out] ref bool p0);

        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Tag();

        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Tag([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Style defaults to fviNormalIcon, so calling get_LargeIcon() with no argument asks for
        /// the normal style. The result comes back as an stdole picture object.
        /// </summary>
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture get_LargeIcon([In] FenviRex.efvIconStyle Style = efvIconStyle.fviNormalIcon);

        /// <summary>
        /// A plain method with no arguments or result, unlike the get_/set_ property pairs above
        /// it.
        /// </summary>
        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnsureVisible();

        /// <summary>
        /// The folder's full path, read by the program after a click in the tree.
        /// </summary>
        string FullPath { get; }
    }

    /// <summary>
    /// Add takes a cFolder plus an optional string key and returns a VARIANT as object. Remove
    /// takes its identifier as a VARIANT, so the caller decides the identifier's type.
    /// </summary>
    [ComImport]
    [Guid("FD42B982-0885-11D7-BF85-444553540000")]
    [TypeLibType((short)4304)]
    public interface _cFoldersCol
    {
        // Methods:
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Add([In][MarshalAs(UnmanagedType.Interface)] FenviRex.cFolder mFolder, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);

        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vID);
    }

    /// <summary>
    /// The hook callback receives nCode, wParam and lParam as 32-bit ints and returns an int
    /// result.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4304)]
    [Guid("FD42B980-0885-11D7-BF85-444553540000")]
    public interface _cKeyHook
    {
        // Methods:
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int KeyHookProc([In] int nCode, [In] int wParam, [In] int lParam);
    }

    /// <summary>
    /// WindowProc receives the window handle, the message number and both message parameters as
    /// 32-bit ints, and returns an int.
    /// </summary>
    [ComImport]
    [Guid("FD42B97C-0885-11D7-BF85-444553540000")]
    [TypeLibType((short)4304)]
    public interface _cSubclass
    {
        // Methods:
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int WindowProc([In] int hwnd, [In] int iMsg, [In] int wParam, [In] int lParam);
    }

    /// <summary>
    /// CoClass(typeof(cFolderClass)) together with the shared Guid lets new cFolder() compile and
    /// create a cFolderClass. The interface adds no members of its own.
    /// </summary>
    [ComImport]
    [CoClass(typeof(cFolderClass))]
    [Guid("FD42B9AC-0885-11D7-BF85-444553540000")]
    public interface cFolder : _cFolder
    {
    }

    /// <summary>
    /// Same pattern as cFolder: new cFoldersCol() creates a cFoldersColClass.
    /// </summary>
    [ComImport]
    [Guid("FD42B982-0885-11D7-BF85-444553540000")]
    [CoClass(typeof(cFoldersColClass))]
    public interface cFoldersCol : _cFoldersCol
    {
    }

    /// <summary>
    /// Same pattern: new cKeyHook() creates a cKeyHookClass.
    /// </summary>
    [ComImport]
    [CoClass(typeof(cKeyHookClass))]
    [Guid("FD42B980-0885-11D7-BF85-444553540000")]
    public interface cKeyHook : _cKeyHook
    {
    }

    /// <summary>
    /// Same pattern: new cSubclass() creates a cSubclassClass.
    /// </summary>
    [ComImport]
    [Guid("FD42B97C-0885-11D7-BF85-444553540000")]
    [CoClass(typeof(cSubclassClass))]
    public interface cSubclass : _cSubclass
    {
    }
}
