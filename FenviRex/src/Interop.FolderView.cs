/*
 * Declares the rest of the folder tree control's contract, as its callers use it: the control's
 * own interface _FolderView (forwarded by AxFolderView), the outgoing event interface
 * __FolderView (implemented by __FolderView_SinkHelper and AxFolderViewEventMulticaster), its
 * add_/remove_ twin __FolderView_Event (implemented by __FolderView_EventProvider), and the event
 * handler delegates that Interop.FolderInterfaces.cs does not hold. Property DispIds are the ones
 * AxFolderView gives.
 */
namespace FenviRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's properties and methods. hWndTV, Folders, FirstVisibleFolder and
    /// SelectedFolder are read-only; the selected folder is set through let_SelectedFolder, which
    /// takes the folder's path by reference.
    /// </summary>
    public interface _FolderView
    {
        /// <summary>
        /// The DispIds fall by one per property in declaration order, from this value down to
        /// 1745027073 on ToolTips. A dispatch call reaches a property by its number and not by its
        /// position, so moving these lines changes nothing, while editing a value changes which
        /// property a call reaches.
        /// </summary>
        [DispId(1745027104)]
        int hWndTV { get; }

        [DispId(1745027103)]
        FenviRex.cFoldersCol Folders { get; }

        [DispId(1745027102)]
        FenviRex.cFolder FirstVisibleFolder { get; }

        [DispId(1745027101)]
        FenviRex.efvAppearance Appearance { get; set; }

        [DispId(1745027100)]
        FenviRex.efvBorderStyle BorderStyle { get; set; }

        [DispId(1745027099)]
        FenviRex.efvBackground Background { get; set; }

        /// <summary>
        /// BackColor and ForeColor are OLE colours (0x00BBGGRR).
        /// </summary>
        [DispId(1745027098)]
        [ComAliasName("System.UInt32")]
        uint BackColor { get; set; }

        /// <summary>
        /// Example of the 0x00BBGGRR layout: pure red is 0x000000FF and pure blue is 0x00FF0000, so
        /// the low byte carries red and the third byte carries blue.
        /// </summary>
        [DispId(1745027097)]
        [ComAliasName("System.UInt32")]
        uint ForeColor { get; set; }

        [DispId(1745027096)]
        bool BackScroll { get; set; }

        [DispId(1745027095)]
        bool HasLinesAtRoot { get; set; }

        [DispId(1745027094)]
        bool HasLines { get; set; }

        [DispId(1745027093)]
        bool HasButtons { get; set; }

        [DispId(1745027092)]
        bool CheckBoxes { get; set; }

        [DispId(1745027091)]
        bool ShowHidden { get; set; }

        [DispId(1745027090)]
        bool ShowFiles { get; set; }

        [DispId(1745027089)]
        bool ShowObjects { get; set; }

        [DispId(1745027088)]
        bool HideSelection { get; set; }

        [DispId(1745027087)]
        bool LabelEdit { get; set; }

        [DispId(1745027086)]
        bool CanDelete { get; set; }

        [DispId(1745027085)]
        bool DragDrop { get; set; }

        /// <summary>
        /// Indent is a byte, so it only takes values 0 through 255. A C# int above that range needs
        /// an explicit cast, and in unchecked code that cast keeps the low eight bits, so 300
        /// arrives as 44.
        /// </summary>
        [DispId(1745027084)]
        byte Indent { get; set; }

        [DispId(1745027083)]
        bool AutoUpdate { get; set; }

        [DispId(1745027082)]
        bool Enabled { get; set; }

        [DispId(1745027081)]
        bool BoldSelected { get; set; }

        [DispId(1745027080)]
        bool ClickedOnSelect { get; set; }

        [DispId(1745027079)]
        bool OverlayIcons { get; set; }

        [DispId(1745027078)]
        bool ValidateSelection { get; set; }

        /// <summary>
        /// MouseIcon and Picture both use stdole.StdPicture, so callers need an OLE picture object
        /// here and not a System.Drawing image.
        /// </summary>
        [DispId(1745027077)]
        stdole.StdPicture MouseIcon { get; set; }

        [DispId(1745027076)]
        VBRUN.MousePointerConstants MousePointer { get; set; }

        [DispId(1745027075)]
        stdole.StdPicture Picture { get; set; }

        /// <summary>
        /// Root and ToolTips take their own enums, so only the defined efvRoot and efvTooltips
        /// members can be assigned without a cast.
        /// </summary>
        [DispId(1745027074)]
        FenviRex.efvRoot Root { get; set; }

        [DispId(1745027073)]
        FenviRex.efvTooltips ToolTips { get; set; }

        // Methods:
        void AboutBox();

        int GetVisibleCount();

        /// <summary>
        /// Returns the folder at x, y and writes where on it the point fell into location.
        /// </summary>
        FenviRex.cFolder HitTest([In] float x, [In] float y, [In][Out] ref FenviRex.efvHitTest location);

        /// <summary>
        /// Declared once, with bParent optional: AxFolderView looks UpdateItem up by name.
        /// </summary>
        bool UpdateItem([In][MarshalAs(UnmanagedType.BStr)] string sFullPath, [In][Optional] bool bParent);

        void RefreshFolders();

        void Refresh();

        /// <summary>
        /// C# passes a ref argument only from a variable of exactly the parameter's type. A caller
        /// holding the path as a string must first copy it into an object variable, and whatever
        /// the control writes back arrives in that variable.
        /// </summary>
        void let_SelectedFolder([In][Out] ref object param0);

        /// <summary>
        /// The getter returns a cFolder while the setter takes a path as an object. A C# property
        /// cannot have different get and set types, so the setter stands alone as
        /// let_SelectedFolder and this property has only a getter.
        /// </summary>
        FenviRex.cFolder SelectedFolder { get; }
    }

    /// <summary>
    /// Outgoing interface the control calls on each sink, one method per event, with the
    /// arguments of the matching handler delegate.
    /// </summary>
    [ComImport]
    [Guid("FD42B9AB-0885-11D7-BF85-444553540000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __FolderView
    {
        /// <summary>
        /// flags is passed by ref, so a sink that assigns it writes the value back to the caller,
        /// while row1 and row2 go in by value and changes to them stay local.
        /// </summary>
        void Update(ref efvUpdate flags, string row1, string row2);
        void ItemCompleteDrag(int Result);
        /// <summary>
        /// In ItemDragDrop only dataObject, dest and button are ref. Effect is passed by value, so
        /// a sink cannot report a different drop effect through this call.
        /// </summary>
        void ItemDragDrop(ref object dataObject, ref cFolder dest, int Effect, ref short button);
        /// <summary>
        /// Unlike ItemDragDrop, every value after dest is passed by value here, so changing button,
        /// shift or the coordinates inside a handler has no effect outside it.
        /// </summary>
        void ItemDragOver(ref object dataObject, ref cFolder dest, int Effect, short button, short shift, int x, int y);
        void ItemStartDrag(ref object dataObject, int AllowedEffects);
        /// <summary>
        /// AfterLabelEdit hands over both cancel and newString by ref, so a handler can change the
        /// label text as well as set cancel.
        /// </summary>
        void AfterLabelEdit(ref bool cancel, ref string newString);
        void BeforeLabelEdit(ref bool cancel);
        void VScroll();
        void HScroll();
        void Collapse(ref cFolder folder);
        /// <summary>
        /// Collapsing, Expanding, SelChanging and BeforeLabelEdit each lead with ref bool cancel,
        /// and a handler's assignment to it is returned to the caller of the sink method.
        /// </summary>
        void Collapsing(ref bool cancel, ref cFolder folder);
        void Expand(ref cFolder folder);
        void Expanding(ref bool cancel, ref cFolder folder);
        void SelChanged(ref cFolder folder);
        void SelChanging(ref bool cancel, ref cFolder folder);
        void KeyUp(ref short keyCode, ref short shift);
        /// <summary>
        /// keyAscii is a ref short, so a handler's new value is written back to the caller.
        /// </summary>
        void KeyPress(ref short keyAscii);
        void KeyDown(ref short keyCode, ref short shift);
        void DblClick();
        void Click();
        /// <summary>
        /// MouseUp, MouseDown and MouseMove take all four arguments by ref as int, unlike
        /// ItemDragOver, which takes x and y by value.
        /// </summary>
        void MouseUp(ref short button, ref short shift, ref int x, ref int y);
        void FolderClick(ref cFolder folder, ref efvHitTest HitTest);
        void MouseDown(ref short button, ref short shift, ref int x, ref int y);
        /// <summary>
        /// A parameter may share its method's name in C#, so HitTest as both method and parameter
        /// name compiles. It uses the same efvHitTest type that _FolderView.HitTest writes into
        /// location.
        /// </summary>
        void HitTest(ref cFolder folder, ref efvHitTest HitTest);
        void MouseMove(ref short button, ref short shift, ref int x, ref int y);
    }

    /// <summary>
    /// Subscription side of __FolderView: an add_ and a remove_ method per event, as
    /// __FolderView_EventProvider implements them.
    /// </summary>
    [ComVisible(false)]
    public interface __FolderView_Event
    {
        /// <summary>
        /// The add_ and remove_ pairs follow the event order of __FolderView. Each remove_ call
        /// only undoes a subscription made with an equal delegate of the same type through the
        /// matching add_. The provider keeps its connection point open until every added handler,
        /// of any event, has been removed.
        /// </summary>
        void add_Update(__FolderView_UpdateEventHandler eventHandler);
        void remove_Update(__FolderView_UpdateEventHandler eventHandler);
        void add_ItemCompleteDrag(__FolderView_ItemCompleteDragEventHandler eventHandler);
        void remove_ItemCompleteDrag(__FolderView_ItemCompleteDragEventHandler eventHandler);
        void add_ItemDragDrop(__FolderView_ItemDragDropEventHandler eventHandler);
        void remove_ItemDragDrop(__FolderView_ItemDragDropEventHandler eventHandler);
        void add_ItemDragOver(__FolderView_ItemDragOverEventHandler eventHandler);
        void remove_ItemDragOver(__FolderView_ItemDragOverEventHandler eventHandler);
        void add_ItemStartDrag(__FolderView_ItemStartDragEventHandler eventHandler);
        void remove_ItemStartDrag(__FolderView_ItemStartDragEventHandler eventHandler);
        void add_AfterLabelEdit(__FolderView_AfterLabelEditEventHandler eventHandler);
        void remove_AfterLabelEdit(__FolderView_AfterLabelEditEventHandler eventHandler);
        void add_BeforeLabelEdit(__FolderView_BeforeLabelEditEventHandler eventHandler);
        void remove_BeforeLabelEdit(__FolderView_BeforeLabelEditEventHandler eventHandler);
        void add_VScroll(__FolderView_VScrollEventHandler eventHandler);
        void remove_VScroll(__FolderView_VScrollEventHandler eventHandler);
        void add_HScroll(__FolderView_HScrollEventHandler eventHandler);
        void remove_HScroll(__FolderView_HScrollEventHandler eventHandler);
        void add_Collapse(__FolderView_CollapseEventHandler eventHandler);
        void remove_Collapse(__FolderView_CollapseEventHandler eventHandler);
        void add_Collapsing(__FolderView_CollapsingEventHandler eventHandler);
        void remove_Collapsing(__FolderView_CollapsingEventHandler eventHandler);
        void add_Expand(__FolderView_ExpandEventHandler eventHandler);
        void remove_Expand(__FolderView_ExpandEventHandler eventHandler);
        void add_Expanding(__FolderView_ExpandingEventHandler eventHandler);
        void remove_Expanding(__FolderView_ExpandingEventHandler eventHandler);
        void add_SelChanged(__FolderView_SelChangedEventHandler eventHandler);
        void remove_SelChanged(__FolderView_SelChangedEventHandler eventHandler);
        void add_SelChanging(__FolderView_SelChangingEventHandler eventHandler);
        void remove_SelChanging(__FolderView_SelChangingEventHandler eventHandler);
        void add_KeyUp(__FolderView_KeyUpEventHandler eventHandler);
        void remove_KeyUp(__FolderView_KeyUpEventHandler eventHandler);
        void add_KeyPress(__FolderView_KeyPressEventHandler eventHandler);
        void remove_KeyPress(__FolderView_KeyPressEventHandler eventHandler);
        void add_KeyDown(__FolderView_KeyDownEventHandler eventHandler);
        void remove_KeyDown(__FolderView_KeyDownEventHandler eventHandler);
        void add_DblClick(__FolderView_DblClickEventHandler eventHandler);
        void remove_DblClick(__FolderView_DblClickEventHandler eventHandler);
        void add_Click(__FolderView_ClickEventHandler eventHandler);
        void remove_Click(__FolderView_ClickEventHandler eventHandler);
        void add_MouseUp(__FolderView_MouseUpEventHandler eventHandler);
        void remove_MouseUp(__FolderView_MouseUpEventHandler eventHandler);
        void add_FolderClick(__FolderView_FolderClickEventHandler eventHandler);
        void remove_FolderClick(__FolderView_FolderClickEventHandler eventHandler);
        void add_MouseDown(__FolderView_MouseDownEventHandler eventHandler);
        void remove_MouseDown(__FolderView_MouseDownEventHandler eventHandler);
        void add_HitTest(__FolderView_HitTestEventHandler eventHandler);
        void remove_HitTest(__FolderView_HitTestEventHandler eventHandler);
        void add_MouseMove(__FolderView_MouseMoveEventHandler eventHandler);
        void remove_MouseMove(__FolderView_MouseMoveEventHandler eventHandler);
    }

    /// <summary>
    /// Handler types for the events Interop.FolderInterfaces.cs lacks; each signature is the one
    /// the sink helper invokes it with.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_ItemCompleteDragEventHandler(int Result);

    /// <summary>
    /// Matches __FolderView.ItemDragDrop exactly, including the by-value Effect, so the sink helper
    /// can forward its arguments, ref ones included, straight to this delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_ItemDragDropEventHandler(ref object dataObject, ref cFolder dest, int Effect, ref short button);

    /// <summary>
    /// Seven parameters, only the first two by ref, mirroring __FolderView.ItemDragOver.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_ItemDragOverEventHandler(ref object dataObject, ref cFolder dest, int Effect, short button, short shift, int x, int y);

    /// <summary>
    /// AllowedEffects is passed by value, so a handler can replace dataObject but cannot narrow the
    /// allowed effects through this delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_ItemStartDragEventHandler(ref object dataObject, int AllowedEffects);

    /// <summary>
    /// Both parameters are by ref, so an AfterLabelEdit handler can set cancel, replace newString,
    /// or do both in one call.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_AfterLabelEditEventHandler(ref bool cancel, ref string newString);

    [ComVisible(false)]
    public delegate void __FolderView_BeforeLabelEditEventHandler(ref bool cancel);

    /// <summary>
    /// HScroll takes no arguments. Its delegate type stays distinct from the other parameterless
    /// ones, so each needs its own add_ call.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_HScrollEventHandler();

    [ComVisible(false)]
    public delegate void __FolderView_CollapseEventHandler(ref cFolder folder);

    /// <summary>
    /// Collapsing, Expanding and the two Collapse or Expand handlers differ in the leading cancel
    /// flag. A method written for one cannot be bound to the other without changing its signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_CollapsingEventHandler(ref bool cancel, ref cFolder folder);

    [ComVisible(false)]
    public delegate void __FolderView_ExpandEventHandler(ref cFolder folder);

    [ComVisible(false)]
    public delegate void __FolderView_ExpandingEventHandler(ref bool cancel, ref cFolder folder);

    [ComVisible(false)]
    public delegate void __FolderView_KeyUpEventHandler(ref short keyCode, ref short shift);

    /// <summary>
    /// A single ref short, as in __FolderView.KeyPress. KeyUp and KeyDown instead carry keyCode and
    /// shift.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_KeyPressEventHandler(ref short keyAscii);

    [ComVisible(false)]
    public delegate void __FolderView_KeyDownEventHandler(ref short keyCode, ref short shift);

    [ComVisible(false)]
    public delegate void __FolderView_DblClickEventHandler();

    /// <summary>
    /// Click and DblClick have identical shapes but are different delegate types. Delegate equality
    /// requires the same type, so a Click delegate never matches a DblClick subscription, even when
    /// both wrap one method.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_ClickEventHandler();

    /// <summary>
    /// FolderClick and HitTest share this exact signature. A single method can be bound to both,
    /// but through two separate delegate instances, one of each type.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_FolderClickEventHandler(ref cFolder folder, ref efvHitTest HitTest);

    /// <summary>
    /// All four arguments are ref, matching __FolderView.MouseDown, so any value a handler assigns
    /// is written back.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_MouseDownEventHandler(ref short button, ref short shift, ref int x, ref int y);

    /// <summary>
    /// The last event handler type; its efvHitTest parameter is the same enum the control's HitTest
    /// method fills through location.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FolderView_HitTestEventHandler(ref cFolder folder, ref efvHitTest HitTest);
}
