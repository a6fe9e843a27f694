/*
 * Binds the folder-tree interfaces to creatable COM classes and defines the option enums the
 * control uses. Each class is a ComImport stub whose members are extern InternalCall methods, so
 * the runtime forwards every call to the COM object created for the class Guid. Each class
 * implements both the underscore interface and its CoClass-tagged twin, so a variable of either
 * type can hold the instance. The enums come in two kinds: plain lists numbered from zero, and bit
 * sets whose members are distinct powers of two that combine with bitwise OR.
 */
namespace FenviRex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no extra class interface is generated, so callers work through
    /// _cFolder or cFolder. Each member repeats the DispId and MarshalAs settings of the matching
    /// _cFolder member.
    /// </summary>
    [Guid("FD42B9AD-0885-11D7-BF85-444553540000")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class cFolderClass : _cFolder, cFolder
    {
        // Methods:
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027097)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IShellFolderEx_TLB.IShellFolder get_ISFParent();

        [DispId(1745027097)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        public extern virtual void set_ISFParent([In][Out][MarshalAs(UnmanagedType.Interface)] ref IShellFolderEx_TLB.IShellFolder p0);

        [DispId(1745027096)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        public extern virtual int get_hItem();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027096)]
        [TypeLibFunc((short)64)]
        public extern virtual void set_hItem([In][Out] ref int p0);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027095)]
        public extern virtual int get_ItemID();

        [DispId(1745027095)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        public extern virtual void set_ItemID([In][Out] ref int p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027094)]
        [TypeLibFunc((short)64)]
        public extern virtual int get_PIDL();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1745027094)]
        public extern virtual void set_PIDL([In][Out] ref int p0);

        [DispId(1745027093)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool get_Checked();

        [DispId(1745027093)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void set_Checked([In][Out] ref bool p0);

        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool get_Expanded();

        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void set_Expanded([In][Out] ref bool p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027091)]
        public extern virtual bool get_Selected();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027091)]
        public extern virtual void set_Selected([In][Out] ref bool p0);

        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_Tag();

        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void set_Tag([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The optional Style default is repeated here, so calls made through a cFolderClass
        /// variable also default to fviNormalIcon.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual stdole.StdPicture get_LargeIcon([In] FenviRex.efvIconStyle Style = efvIconStyle.fviNormalIcon);

        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void EnsureVisible();

        public extern virtual string FullPath { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Add returns its result as a VARIANT-marshalled object, which the caller must cast or inspect
    /// before use.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FD42B983-0885-11D7-BF85-444553540000")]
    public class cFoldersColClass : _cFoldersCol, cFoldersCol
    {
        // Methods:
        [DispId(1610809347)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object Add([In][MarshalAs(UnmanagedType.Interface)] FenviRex.cFolder mFolder, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);

        /// <summary>
        /// vID is in/out by reference, so the caller must pass a variable of type object rather
        /// than a literal.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vID);
    }

    /// <summary>
    /// The three int arguments are handed straight to the COM object's hook procedure, and its int
    /// result is returned unchanged.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FD42B981-0885-11D7-BF85-444553540000")]
    public class cKeyHookClass : _cKeyHook, cKeyHook
    {
        // Methods:
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        public extern virtual int KeyHookProc([In] int nCode, [In] int wParam, [In] int lParam);
    }

    /// <summary>
    /// The window handle, message and both parameters are handed straight to the COM object, and
    /// its int result is returned.
    /// </summary>
    [Guid("FD42B97D-0885-11D7-BF85-444553540000")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class cSubclassClass : _cSubclass, cSubclass
    {
        // Methods:
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int WindowProc([In] int hwnd, [In] int iMsg, [In] int wParam, [In] int lParam);
    }

    /// <summary>
    /// A plain list: fvaFlat is 0 and fva3D is 1.
    /// </summary>
    [Guid("FD42B9A3-0885-11D7-BF85-444553540000")]
    public enum efvAppearance
    {
        fvaFlat,
        fva3D
    }

    /// <summary>
    /// Numbered in declaration order: fvgNone is 0, fvgColor is 1 and fvgPicture is 2.
    /// </summary>
    [Guid("FD42B9A4-0885-11D7-BF85-444553540000")]
    public enum efvBackground
    {
        fvgNone,
        fvgColor,
        fvgPicture
    }

    /// <summary>
    /// fvbNone is 0 and fvbFixedSingle is 1.
    /// </summary>
    [Guid("FD42B9A5-0885-11D7-BF85-444553540000")]
    public enum efvBorderStyle
    {
        fvbNone,
        fvbFixedSingle
    }

    /// <summary>
    /// Each hit-test value is its own bit, from 2 up to 128, so one result can hold several of
    /// them. Test a single bit with (value &amp; efvHitTest.fvhOnIcon) != 0. No member is 1, and
    /// the enum lacks [Flags], so ToString on a combined value prints a number instead of names.
    /// </summary>
    [Guid("FD42B9A9-0885-11D7-BF85-444553540000")]
    public enum efvHitTest
    {
        fvhOnIndent = 8,
        fvhOnButton = 16,
        fvhOnCheckBox = 64,
        fvhOnIcon = 2,
        fvhOnLabel = 4,
        fvhOnRight = 32,
        fvhOnItem = 128
    }

    /// <summary>
    /// A mixed enum. fviNormalIcon 0, fviOpenIcon 1 and fviSelected 2 are sequential choices, while
    /// the two overlays sit at bits 4 and 8 above that range. For example, fviOpenIcon |
    /// fviShortcutOverlay gives 9, and both parts can still be read back from it.
    /// </summary>
    [Guid("FD42B9A7-0885-11D7-BF85-444553540000")]
    public enum efvIconStyle
    {
        fviNormalIcon,
        fviOpenIcon,
        fviSelected,
        fviShareOverlay = 4,
        fviShortcutOverlay = 8
    }

    /// <summary>
    /// The values are not contiguous: 1, 12 to 15, and 28 have no member. Casting an arbitrary int
    /// may therefore give an unnamed value, which Enum.IsDefined reports as false.
    /// </summary>
    [Guid("FD42B9A6-0885-11D7-BF85-444553540000")]
    public enum efvRoot
    {
        fvrDESKTOP,
        fvrPROGRAMS = 2,
        fvrCONTROLPANEL = 3,
        fvrPRINTERS = 4,
        fvrDOCUMENTS = 5,
        fvrFAVORITES = 6,
        fvrSTARTUP = 7,
        fvrRECENT = 8,
        fvrSENDTO = 9,
        fvrRECYCLED = 10,
        fvrSTARTMENU = 11,
        fvrDESKTOPDIR = 16,
        fvrMYCOMPUTER = 17,
        fvrNETWORK = 18,
        fvrNETHOOD = 19,
        fvrFONTS = 20,
        fvrSHELLNEW = 21,
        fvrCOMMONSTARTMENU = 22,
        fvrCOMMONPROGRAMS = 23,
        fvrCOMMONSTARTUP = 24,
        fvrCOMMONDESKTOPDIR = 25,
        fvrAPPDATA = 26,
        fvrPRINTHOOD = 27,
        fvrALTSTARTUP = 29,
        fvrCOMMONALTSTARTUP = 30,
        fvrCOMMONFAVORITES = 31,
        fvrINTERNETCACHE = 32,
        fvrCOOKIES = 33,
        fvrHISTORY = 34
    }

    /// <summary>
    /// Numbered in declaration order: fvtNone is 0, fvtName is 1 and fvtTag is 2.
    /// </summary>
    [Guid("FD42B9A8-0885-11D7-BF85-444553540000")]
    public enum efvTooltips
    {
        fvtNone,
        fvtName,
        fvtTag
    }

    /// <summary>
    /// Every update ID is a distinct power of two, from 1 up to 131072, so several notices can
    /// share one int. For example, fvuItemCreated | fvuFolderCreated is 10. The Update event's
    /// EventID argument carries this type.
    /// </summary>
    [Guid("FD42B9AA-0885-11D7-BF85-444553540000")]
    public enum efvUpdate
    {
        fvuItemRenamed = 1,
        fvuItemCreated = 2,
        fvuItemRemoved = 4,
        fvuFolderCreated = 8,
        fvuFolderRemoved = 16,
        fvuMediaInserted = 32,
        fvuMediaRemoved = 64,
        fvuDriveRemoved = 128,
        fvuDriveAdded = 256,
        fvuNetworkShareAdded = 512,
        fvuNetworkShareRemoved = 1024,
        fvuAttributesChanged = 2048,
        fvuFolderContentsUpdated = 4096,
        fvuItemContentsUpdated = 8192,
        fvuServerDisconnected = 16384,
        fvuImageUpdated = 32768,
        fvuDriveIconAdded = 65536,
        fvuFolderRenamed = 131072
    }
}
