/*
 * Turns the callbacks of the FenviRex.__FolderView event interface into Windows Forms style
 * events on an AxFolderView host. AxFolderViewEventMulticaster implements that interface. Each of
 * its methods copies the incoming arguments into a small argument object with public, writable
 * fields and passes it to the matching RaiseOn method of the parent, with the parent itself as
 * sender. After that call returns, it writes chosen fields back into the ref parameters. The
 * delegate types give handlers a typed signature for each argument object, and the four callbacks
 * without data use a plain System.EventArgs. Only values the interface passes by ref can carry a
 * handler's change back to the control.
 */
namespace AxFenviRex
{
    using System;
    using System.Windows.Forms;
    
    
    /// <summary>A delegate type for hosting a FenviRex.__FolderView_UpdateEventHandler event.</summary>
    public delegate void __FolderView_UpdateEventHandler(object sender, __FolderView_UpdateEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_ItemCompleteDragEventHandler event.</summary>
    public delegate void __FolderView_ItemCompleteDragEventHandler(object sender, __FolderView_ItemCompleteDragEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_ItemDragDropEventHandler event.</summary>
    public delegate void __FolderView_ItemDragDropEventHandler(object sender, __FolderView_ItemDragDropEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_ItemDragOverEventHandler event.</summary>
    public delegate void __FolderView_ItemDragOverEventHandler(object sender, __FolderView_ItemDragOverEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_ItemStartDragEventHandler event.</summary>
    public delegate void __FolderView_ItemStartDragEventHandler(object sender, __FolderView_ItemStartDragEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_AfterLabelEditEventHandler event.</summary>
    public delegate void __FolderView_AfterLabelEditEventHandler(object sender, __FolderView_AfterLabelEditEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_BeforeLabelEditEventHandler event.</summary>
    public delegate void __FolderView_BeforeLabelEditEventHandler(object sender, __FolderView_BeforeLabelEditEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_CollapseEventHandler event.</summary>
    public delegate void __FolderView_CollapseEventHandler(object sender, __FolderView_CollapseEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_CollapsingEventHandler event.</summary>
    public delegate void __FolderView_CollapsingEventHandler(object sender, __FolderView_CollapsingEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_ExpandEventHandler event.</summary>
    public delegate void __FolderView_ExpandEventHandler(object sender, __FolderView_ExpandEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_ExpandingEventHandler event.</summary>
    public delegate void __FolderView_ExpandingEventHandler(object sender, __FolderView_ExpandingEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_SelChangedEventHandler event.</summary>
    public delegate void __FolderView_SelChangedEventHandler(object sender, __FolderView_SelChangedEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_SelChangingEventHandler event.</summary>
    public delegate void __FolderView_SelChangingEventHandler(object sender, __FolderView_SelChangingEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_KeyUpEventHandler event.</summary>
    public delegate void __FolderView_KeyUpEventHandler(object sender, __FolderView_KeyUpEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_KeyPressEventHandler event.</summary>
    public delegate void __FolderView_KeyPressEventHandler(object sender, __FolderView_KeyPressEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_KeyDownEventHandler event.</summary>
    public delegate void __FolderView_KeyDownEventHandler(object sender, __FolderView_KeyDownEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_MouseUpEventHandler event.</summary>
    public delegate void __FolderView_MouseUpEventHandler(object sender, __FolderView_MouseUpEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_FolderClickEventHandler event.</summary>
    public delegate void __FolderView_FolderClickEventHandler(object sender, __FolderView_FolderClickEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_MouseDownEventHandler event.</summary>
    public delegate void __FolderView_MouseDownEventHandler(object sender, __FolderView_MouseDownEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_HitTestEventHandler event.</summary>
    public delegate void __FolderView_HitTestEventHandler(object sender, __FolderView_HitTestEvent e);

    /// <summary>A delegate type for hosting a FenviRex.__FolderView_MouseMoveEventHandler event.</summary>
    public delegate void __FolderView_MouseMoveEventHandler(object sender, __FolderView_MouseMoveEvent e);

    /// <summary>Provides data for the FenviRex.__FolderView.Update event.</summary>
    public class __FolderView_UpdateEvent
    {
        
        /// <summary>
        /// Copied back into Update's ref eventID parameter after the handlers return, so a handler
        /// can replace it and the control receives the replacement.
        /// </summary>
        public FenviRex.efvUpdate eventID;

        /// <summary>
        /// Arrives by value, so a handler's change to this field stays on the argument object and
        /// never reaches the control.
        /// </summary>
        public string valueA;

        /// <summary>
        /// Like valueA, this is copied in only and never copied back.
        /// </summary>
        public string valueB;
        
        /// <summary>
        /// Stores the three callback arguments unchanged, with no checks, so null strings pass
        /// through to handlers as given.
        /// </summary>
        public __FolderView_UpdateEvent(FenviRex.efvUpdate eventID, string valueA, string valueB)
        {
            this.eventID = eventID;
            this.valueA = valueA;
            this.valueB = valueB;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.ItemCompleteDrag event.</summary>
    public class __FolderView_ItemCompleteDragEvent
    {
        
        /// <summary>
        /// Only informs: ItemCompleteDrag reads nothing back from this object after the handlers
        /// run, so changing it has no effect on the control.
        /// </summary>
        public int dropEffect;
        
        public __FolderView_ItemCompleteDragEvent(int dropEffect)
        {
            this.dropEffect = dropEffect;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.ItemDragDrop event.</summary>
    public class __FolderView_ItemDragDropEvent
    {
        
        /// <summary>
        /// Typed as object because the callback supplies no narrower type. It is written back
        /// through ItemDragDrop's ref srcItem, so a handler can substitute the dragged item.
        /// </summary>
        public object srcItem;

        /// <summary>
        /// The destination folder. It is also written back through a ref parameter, so whatever
        /// folder a handler leaves here is what the control receives.
        /// </summary>
        public FenviRex.cFolder dstItem;

        /// <summary>
        /// Never copied back, because ItemDragDrop takes dropEffect by value.
        /// </summary>
        public int dropEffect;
        
        /// <summary>
        /// Kept as the short the interface uses, unlike the bool cancel of the label, collapse,
        /// expand and selection events. The value a handler leaves here is written into the
        /// control's ref cancel.
        /// </summary>
        public short cancel;
        
        public __FolderView_ItemDragDropEvent(object srcItem, FenviRex.cFolder dstItem, int dropEffect, short cancel)
        {
            this.srcItem = srcItem;
            this.dstItem = dstItem;
            this.dropEffect = dropEffect;
            this.cancel = cancel;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.ItemDragOver event.</summary>
    public class __FolderView_ItemDragOverEvent
    {
        
        /// <summary>
        /// Copied back through ItemDragOver's ref srcItem together with dstItem. These are the only
        /// two fields of this event that return to the control.
        /// </summary>
        public object srcItem;

        public FenviRex.cFolder dstItem;

        /// <summary>
        /// This field and button, shift, x and y arrive by value, so edits a handler makes to them
        /// are seen only by later handlers of the same call, not by the control.
        /// </summary>
        public int effects;

        public short button;

        public short shift;

        public int x;
        
        public int y;
        
        /// <summary>
        /// Copies all seven arguments in their given order; the caller fills the fields once, and
        /// only srcItem and dstItem are read again afterwards.
        /// </summary>
        public __FolderView_ItemDragOverEvent(object srcItem, FenviRex.cFolder dstItem, int effects, short button, short shift, int x, int y)
        {
            this.srcItem = srcItem;
            this.dstItem = dstItem;
            this.effects = effects;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.ItemStartDrag event.</summary>
    public class __FolderView_ItemStartDragEvent
    {
        
        /// <summary>
        /// The only field returned to the control: ItemStartDrag writes it into its ref srcItem
        /// after the handlers run.
        /// </summary>
        public object srcItem;
        
        /// <summary>
        /// Passed by value, so it is informational for handlers and any change is dropped.
        /// </summary>
        public int dragEffects;
        
        public __FolderView_ItemStartDragEvent(object srcItem, int dragEffects)
        {
            this.srcItem = srcItem;
            this.dragEffects = dragEffects;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.AfterLabelEdit event.</summary>
    public class __FolderView_AfterLabelEditEvent
    {
        
        /// <summary>
        /// Both this flag and newString are copied back to the control once the handlers return.
        /// </summary>
        public bool cancel;
        
        /// <summary>
        /// A handler may rewrite the edited label here; the string left in this field, including
        /// null, goes into the control's ref newString.
        /// </summary>
        public string newString;
        
        public __FolderView_AfterLabelEditEvent(bool cancel, string newString)
        {
            this.cancel = cancel;
            this.newString = newString;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.BeforeLabelEdit event.</summary>
    public class __FolderView_BeforeLabelEditEvent
    {
        
        /// <summary>
        /// Starts as the value the control supplied; whatever a handler leaves here is copied back
        /// into BeforeLabelEdit's ref cancel.
        /// </summary>
        public bool cancel;
        
        public __FolderView_BeforeLabelEditEvent(bool cancel)
        {
            this.cancel = cancel;
        }
    }
    
    
    /// <summary>Provides data for the FenviRex.__FolderView.Collapse event.</summary>
    public class __FolderView_CollapseEvent
    {
        
        /// <summary>
        /// Written back through Collapse's ref parameter, so a handler that assigns another folder
        /// here changes what the control receives.
        /// </summary>
        public FenviRex.cFolder folder;
        
        public __FolderView_CollapseEvent(FenviRex.cFolder folder)
        {
            this.folder = folder;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.Collapsing event.</summary>
    public class __FolderView_CollapsingEvent
    {
        
        /// <summary>
        /// Collapsing, Expanding and SelChanging share one shape: a bool cancel and a folder, both
        /// copied back after the handlers run.
        /// </summary>
        public bool cancel;

        /// <summary>
        /// Returned to the control together with cancel, so a handler can change the folder as well
        /// as the flag.
        /// </summary>
        public FenviRex.cFolder folder;
        
        public __FolderView_CollapsingEvent(bool cancel, FenviRex.cFolder folder)
        {
            this.cancel = cancel;
            this.folder = folder;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.Expand event.</summary>
    public class __FolderView_ExpandEvent
    {
        
        /// <summary>
        /// Returned through Expand's ref parameter in the same way as the Collapse folder.
        /// </summary>
        public FenviRex.cFolder folder;
        
        public __FolderView_ExpandEvent(FenviRex.cFolder folder)
        {
            this.folder = folder;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.Expanding event.</summary>
    public class __FolderView_ExpandingEvent
    {
        
        /// <summary>
        /// Copied back into Expanding's ref cancel once the handlers return.
        /// </summary>
        public bool cancel;

        public FenviRex.cFolder folder;
        
        public __FolderView_ExpandingEvent(bool cancel, FenviRex.cFolder folder)
        {
            this.cancel = cancel;
            this.folder = folder;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.SelChanged event.</summary>
    public class __FolderView_SelChangedEvent
    {
        
        /// <summary>
        /// Returned through SelChanged's ref parameter after the handlers run.
        /// </summary>
        public FenviRex.cFolder folder;
        
        public __FolderView_SelChangedEvent(FenviRex.cFolder folder)
        {
            this.folder = folder;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.SelChanging event.</summary>
    public class __FolderView_SelChangingEvent
    {
        
        /// <summary>
        /// Copied back into SelChanging's ref cancel along with folder.
        /// </summary>
        public bool cancel;

        public FenviRex.cFolder folder;
        
        public __FolderView_SelChangingEvent(bool cancel, FenviRex.cFolder folder)
        {
            this.cancel = cancel;
            this.folder = folder;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.KeyUp event.</summary>
    public class __FolderView_KeyUpEvent
    {
        
        /// <summary>
        /// Both keyCode and shift go back to the control, so a handler can replace the key or the
        /// shift state it reports.
        /// </summary>
        public short keyCode;
        
        public short shift;
        
        public __FolderView_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.KeyPress event.</summary>
    public class __FolderView_KeyPressEvent
    {
        
        /// <summary>
        /// Copied back into KeyPress's ref keyAscii. For example, if the control sends 10 and a
        /// handler sets this field to 0, the control receives 0.
        /// </summary>
        public short keyAscii;
        
        public __FolderView_KeyPressEvent(short keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.KeyDown event.</summary>
    public class __FolderView_KeyDownEvent
    {
        
        /// <summary>
        /// Handled exactly like the KeyUp fields: both keyCode and shift are returned through ref
        /// parameters.
        /// </summary>
        public short keyCode;
        
        public short shift;
        
        public __FolderView_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.MouseUp event.</summary>
    public class __FolderView_MouseUpEvent
    {
        
        /// <summary>
        /// For MouseUp, MouseDown and MouseMove all four fields are returned through ref
        /// parameters. ItemDragOver differs: its button, shift, x and y arrive by value.
        /// </summary>
        public short button;

        public short shift;

        public int x;
        
        public int y;
        
        public __FolderView_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.FolderClick event.</summary>
    public class __FolderView_FolderClickEvent
    {
        
        /// <summary>
        /// The clicked folder and its location are both copied back through FolderClick's ref
        /// parameters.
        /// </summary>
        public FenviRex.cFolder folder;

        /// <summary>
        /// Holds the FenviRex.efvHitTest value the control passed; a handler may replace it,
        /// and that value is returned to the control.
        /// </summary>
        public FenviRex.efvHitTest location;
        
        public __FolderView_FolderClickEvent(FenviRex.cFolder folder, FenviRex.efvHitTest location)
        {
            this.folder = folder;
            this.location = location;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.MouseDown event.</summary>
    public class __FolderView_MouseDownEvent
    {
        
        /// <summary>
        /// Treated like the MouseUp fields: button, shift, x and y all return to the control after
        /// the handlers run.
        /// </summary>
        public short button;

        public short shift;

        public int x;
        
        public int y;
        
        public __FolderView_MouseDownEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.HitTest event.</summary>
    public class __FolderView_HitTestEvent
    {
        
        /// <summary>
        /// HitTest copies folder and location back, so a handler can supply or change the folder
        /// the control receives for the tested point.
        /// </summary>
        public FenviRex.cFolder folder;

        /// <summary>
        /// Returned through HitTest's ref location together with folder.
        /// </summary>
        public FenviRex.efvHitTest location;
        
        public __FolderView_HitTestEvent(FenviRex.cFolder folder, FenviRex.efvHitTest location)
        {
            this.folder = folder;
            this.location = location;
        }
    }
    
    /// <summary>Provides data for the FenviRex.__FolderView.MouseMove event.</summary>
    public class __FolderView_MouseMoveEvent
    {
        
        /// <summary>
        /// Same four-field round trip as MouseDown and MouseUp; a new object of this type is built
        /// on every MouseMove callback.
        /// </summary>
        public short button;

        public short shift;

        public int x;
        
        public int y;
        
        public __FolderView_MouseMoveEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>Receives the events of the FenviRex.__FolderView interface and forwards them to the AxFolderView host.</summary>
    public class AxFolderViewEventMulticaster : FenviRex.__FolderView
    {
        
        /// <summary>
        /// Set once, in the constructor, and used both as the receiver of every RaiseOn call and as
        /// the sender argument. Handlers therefore see the host control as sender, not this
        /// multicaster. If it is null, the first callback throws NullReferenceException.
        /// </summary>
        AxFolderView parent;
        
        /// <summary>
        /// Stores the host only. Nothing in this class subscribes the multicaster to the control,
        /// so the control calls these methods only after something else connects it.
        /// </summary>
        public AxFolderViewEventMulticaster(AxFolderView parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Every method follows the same three steps: build the argument object from the inputs,
        /// raise the host event, then copy ref values back. The copy-back must come after the
        /// raise; if it came before, the control would get its own values back unchanged. Here only
        /// eventID is returned.
        /// </summary>
        public virtual void Update(ref FenviRex.efvUpdate eventID, string valueA, string valueB)
        {
            __FolderView_UpdateEvent e = new __FolderView_UpdateEvent(eventID, valueA, valueB);
            this.parent.RaiseOnUpdateEvent(parent, e);
            eventID = e.eventID;
        }

        /// <summary>
        /// No ref parameters, so nothing flows back; any change a handler makes to dropEffect is
        /// discarded when this method returns.
        /// </summary>
        public virtual void ItemCompleteDrag(int dropEffect)
        {
            __FolderView_ItemCompleteDragEvent e = new __FolderView_ItemCompleteDragEvent(dropEffect);
            this.parent.RaiseOnItemCompleteDrag(parent, e);
        }

        /// <summary>
        /// Example: the control passes cancel 0, a handler sets e.cancel to 1, and the final
        /// assignment puts 1 into ref cancel, so the control sees 1. dropEffect is not returned.
        /// </summary>
        public virtual void ItemDragDrop(ref object srcItem, ref FenviRex.cFolder dstItem, int dropEffect, ref short cancel)
        {
            __FolderView_ItemDragDropEvent e = new __FolderView_ItemDragDropEvent(srcItem, dstItem, dropEffect, cancel);
            this.parent.RaiseOnItemDragDrop(parent, e);
            srcItem = e.srcItem;
            dstItem = e.dstItem;
            cancel = e.cancel;
        }

        /// <summary>
        /// Only the two item references go back. The drag effects, buttons, shift state and
        /// coordinates are by-value inputs, so a handler cannot change what the control uses for
        /// them.
        /// </summary>
        public virtual void ItemDragOver(ref object srcItem, ref FenviRex.cFolder dstItem, int effects, short button, short shift, int x, int y)
        {
            __FolderView_ItemDragOverEvent e = new __FolderView_ItemDragOverEvent(srcItem, dstItem, effects, button, shift, x, y);
            this.parent.RaiseOnItemDragOver(parent, e);
            srcItem = e.srcItem;
            dstItem = e.dstItem;
        }

        /// <summary>
        /// Returns srcItem alone. dragEffects is reported to handlers but cannot be changed through
        /// this call.
        /// </summary>
        public virtual void ItemStartDrag(ref object srcItem, int dragEffects)
        {
            __FolderView_ItemStartDragEvent e = new __FolderView_ItemStartDragEvent(srcItem, dragEffects);
            this.parent.RaiseOnItemStartDrag(parent, e);
            srcItem = e.srcItem;
        }

        /// <summary>
        /// Returns both the cancel flag and the text, in that order; neither assignment depends on
        /// the other.
        /// </summary>
        public virtual void AfterLabelEdit(ref bool cancel, ref string newString)
        {
            __FolderView_AfterLabelEditEvent e = new __FolderView_AfterLabelEditEvent(cancel, newString);
            this.parent.RaiseOnAfterLabelEdit(parent, e);
            cancel = e.cancel;
            newString = e.newString;
        }

        /// <summary>
        /// A single-flag round trip: the control's cancel value goes in and the handler's final
        /// value comes out.
        /// </summary>
        public virtual void BeforeLabelEdit(ref bool cancel)
        {
            __FolderView_BeforeLabelEditEvent e = new __FolderView_BeforeLabelEditEvent(cancel);
            this.parent.RaiseOnBeforeLabelEdit(parent, e);
            cancel = e.cancel;
        }

        /// <summary>
        /// VScroll and HScroll carry no data, so each call raises a fresh System.EventArgs and
        /// returns nothing to the control.
        /// </summary>
        public virtual void VScroll()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnVScroll(parent, e);
        }

        public virtual void HScroll()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnHScroll(parent, e);
        }

        /// <summary>
        /// Folder-only events such as Collapse, Expand and SelChanged still return the folder,
        /// because the interface passes it by ref.
        /// </summary>
        public virtual void Collapse(ref FenviRex.cFolder folder)
        {
            __FolderView_CollapseEvent e = new __FolderView_CollapseEvent(folder);
            this.parent.RaiseOnCollapse(parent, e);
            folder = e.folder;
        }

        /// <summary>
        /// Returns cancel before folder. Both read from the same argument object after every
        /// handler has run, so the last handler's values win.
        /// </summary>
        public virtual void Collapsing(ref bool cancel, ref FenviRex.cFolder folder)
        {
            __FolderView_CollapsingEvent e = new __FolderView_CollapsingEvent(cancel, folder);
            this.parent.RaiseOnCollapsing(parent, e);
            cancel = e.cancel;
            folder = e.folder;
        }

        /// <summary>
        /// Same round trip as Collapse, using the host's RaiseOnExpand.
        /// </summary>
        public virtual void Expand(ref FenviRex.cFolder folder)
        {
            __FolderView_ExpandEvent e = new __FolderView_ExpandEvent(folder);
            this.parent.RaiseOnExpand(parent, e);
            folder = e.folder;
        }

        /// <summary>
        /// Same pattern as Collapsing: both cancel and folder come back from the argument object.
        /// </summary>
        public virtual void Expanding(ref bool cancel, ref FenviRex.cFolder folder)
        {
            __FolderView_ExpandingEvent e = new __FolderView_ExpandingEvent(cancel, folder);
            this.parent.RaiseOnExpanding(parent, e);
            cancel = e.cancel;
            folder = e.folder;
        }

        /// <summary>
        /// Returns the selected folder through ref after the host's handlers have run.
        /// </summary>
        public virtual void SelChanged(ref FenviRex.cFolder folder)
        {
            __FolderView_SelChangedEvent e = new __FolderView_SelChangedEvent(folder);
            this.parent.RaiseOnSelChanged(parent, e);
            folder = e.folder;
        }

        /// <summary>
        /// Mirrors Collapsing and Expanding, with RaiseOnSelChanging as the raise step.
        /// </summary>
        public virtual void SelChanging(ref bool cancel, ref FenviRex.cFolder folder)
        {
            __FolderView_SelChangingEvent e = new __FolderView_SelChangingEvent(cancel, folder);
            this.parent.RaiseOnSelChanging(parent, e);
            cancel = e.cancel;
            folder = e.folder;
        }

        /// <summary>
        /// Example: the control calls with keyCode 10 and shift 0; a handler sets e.keyCode to 0;
        /// the control then receives keyCode 0 and shift 0.
        /// </summary>
        public virtual void KeyUp(ref short keyCode, ref short shift)
        {
            __FolderView_KeyUpEvent e = new __FolderView_KeyUpEvent(keyCode, shift);
            this.parent.RaiseOnKeyUpEvent(parent, e);
            keyCode = e.keyCode;
            shift = e.shift;
        }

        /// <summary>
        /// The single key value goes in, is raised, and whatever the handlers leave is written back
        /// to ref keyAscii.
        /// </summary>
        public virtual void KeyPress(ref short keyAscii)
        {
            __FolderView_KeyPressEvent e = new __FolderView_KeyPressEvent(keyAscii);
            this.parent.RaiseOnKeyPressEvent(parent, e);
            keyAscii = e.keyAscii;
        }

        /// <summary>
        /// Identical to KeyUp except that it raises through RaiseOnKeyDownEvent.
        /// </summary>
        public virtual void KeyDown(ref short keyCode, ref short shift)
        {
            __FolderView_KeyDownEvent e = new __FolderView_KeyDownEvent(keyCode, shift);
            this.parent.RaiseOnKeyDownEvent(parent, e);
            keyCode = e.keyCode;
            shift = e.shift;
        }

        /// <summary>
        /// DblClick and Click carry no data and raise a new System.EventArgs. Click goes through
        /// RaiseOnClickEvent and DblClick through RaiseOnDblClick.
        /// </summary>
        public virtual void DblClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDblClick(parent, e);
        }

        public virtual void Click()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnClickEvent(parent, e);
        }

        /// <summary>
        /// All four values are copied back, so a handler can move the reported point. For example,
        /// setting e.x to 0 makes the control receive x equal to 0.
        /// </summary>
        public virtual void MouseUp(ref short button, ref short shift, ref int x, ref int y)
        {
            __FolderView_MouseUpEvent e = new __FolderView_MouseUpEvent(button, shift, x, y);
            this.parent.RaiseOnMouseUpEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }

        /// <summary>
        /// Returns both the folder and the hit-test location after the host's FolderClick handlers
        /// have run.
        /// </summary>
        public virtual void FolderClick(ref FenviRex.cFolder folder, ref FenviRex.efvHitTest location)
        {
            __FolderView_FolderClickEvent e = new __FolderView_FolderClickEvent(folder, location);
            this.parent.RaiseOnFolderClick(parent, e);
            folder = e.folder;
            location = e.location;
        }

        /// <summary>
        /// Same four-value round trip as MouseUp, raised through RaiseOnMouseDownEvent.
        /// </summary>
        public virtual void MouseDown(ref short button, ref short shift, ref int x, ref int y)
        {
            __FolderView_MouseDownEvent e = new __FolderView_MouseDownEvent(button, shift, x, y);
            this.parent.RaiseOnMouseDownEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }

        /// <summary>
        /// Shares FolderClick's data shape; it differs only in raising through RaiseOnHitTestEvent.
        /// </summary>
        public virtual void HitTest(ref FenviRex.cFolder folder, ref FenviRex.efvHitTest location)
        {
            __FolderView_HitTestEvent e = new __FolderView_HitTestEvent(folder, location);
            this.parent.RaiseOnHitTestEvent(parent, e);
            folder = e.folder;
            location = e.location;
        }

        /// <summary>
        /// Like MouseUp and MouseDown, it returns all four values after raising through
        /// RaiseOnMouseMoveEvent.
        /// </summary>
        public virtual void MouseMove(ref short button, ref short shift, ref int x, ref int y)
        {
            __FolderView_MouseMoveEvent e = new __FolderView_MouseMoveEvent(button, shift, x, y);
            this.parent.RaiseOnMouseMoveEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
    }
}
