/*
 * Wraps a COM folder-tree control in a Windows Forms AxHost so .NET code can read and set its
 * properties, call its methods and subscribe to its events. AxHost creates the control from the
 * class id passed to the base constructor. Once the control is attached, AttachInterfaces casts
 * the live object into the ocx field. Every property and method then forwards through that field,
 * and throws InvalidActiveXStateException while it is still null. CreateSink connects an
 * AxFolderViewEventMulticaster, built with a reference to this wrapper, to the control's
 * __FolderView event interface, and DetachSink disconnects it through the stored cookie. Each
 * public event keeps its subscribers in its own private delegate field, updated under a lock, and
 * each internal RaiseOn method invokes that field only when it is not null.
 */
namespace AxFenviRex {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Windows.Forms;
    using VBRUN;
    
    
    /// <summary>
    ///This class contains the ActiveX control's wrapper class which inherits AxHost.
    ///</summary>
    [DefaultEventAttribute("MouseMoveEvent")]
    [AxHost.ClsidAttribute("{fd42b9a2-0885-11d7-bf85-444553540000}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxFolderView : AxHost {
        
        /// <summary>
        /// Typed reference to the hosted COM object, assigned only in AttachInterfaces. It is null
        /// before the control is attached, and it also stays null if the cast there throws. That is
        /// why every property and method below tests it before use instead of letting a
        /// NullReferenceException escape.
        /// </summary>
        private FenviRex._FolderView ocx;
        
        /// <summary>
        /// Sink object built in CreateSink with a reference back to this wrapper, then handed to
        /// the connection point as the receiver of the control's __FolderView events. Nothing in
        /// this class reads it again after that.
        /// </summary>
        private AxFolderViewEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle returned when CreateSink advises the sink; DetachSink calls Disconnect
        /// on it. If CreateSink throws before the assignment, it remains null.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Each private delegate field from here down stores the whole subscriber list for one
        /// public event. It is null until the first handler is added and returns to null when the
        /// last one is removed, so the matching RaiseOn method checks it before invoking.
        /// </summary>
        private __FolderView_UpdateEventHandler updateEvent;
        
        private __FolderView_ItemCompleteDragEventHandler itemCompleteDrag;
        
        private __FolderView_ItemDragDropEventHandler itemDragDrop;
        
        private __FolderView_ItemDragOverEventHandler itemDragOver;
        
        private __FolderView_ItemStartDragEventHandler itemStartDrag;
        
        private __FolderView_AfterLabelEditEventHandler afterLabelEdit;
        
        private __FolderView_BeforeLabelEditEventHandler beforeLabelEdit;
        
        /// <summary>
        /// The scroll, click and double-click fields use plain System.EventHandler because those
        /// notifications carry only System.EventArgs, with no control-specific argument class.
        /// </summary>
        private EventHandler vScroll;
        
        private EventHandler hScroll;
        
        private __FolderView_CollapseEventHandler collapse;
        
        private __FolderView_CollapsingEventHandler collapsing;
        
        private __FolderView_ExpandEventHandler expand;
        
        private __FolderView_ExpandingEventHandler expanding;
        
        private __FolderView_SelChangedEventHandler selChanged;
        
        private __FolderView_SelChangingEventHandler selChanging;
        
        private __FolderView_KeyUpEventHandler keyUpEvent;
        
        private __FolderView_KeyPressEventHandler keyPressEvent;
        
        private __FolderView_KeyDownEventHandler keyDownEvent;
        
        private EventHandler dblClick;
        
        private EventHandler clickEvent;
        
        private __FolderView_MouseUpEventHandler mouseUpEvent;
        
        private __FolderView_FolderClickEventHandler folderClick;
        
        private __FolderView_MouseDownEventHandler mouseDownEvent;
        
        private __FolderView_HitTestEventHandler hitTestEvent;
        
        private __FolderView_MouseMoveEventHandler mouseMoveEvent;
        
        /// <summary>
        /// The class id string given to AxHost is the same value as the ClsidAttribute on the
        /// class; AxHost uses it to create the COM control this wrapper hosts.
        /// </summary>
        public AxFolderView() : 
                base("fd42b9a2-0885-11d7-bf85-444553540000") {
            // Registers AboutBox with AxHost, so an About request made through the host, such as
            // the designer's About verb, ends in ocx.AboutBox. Before the control is attached,
            // that call throws like any other member.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        ///HWNDTV
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027104)]
        [Browsable(false)]
        public virtual int hWndTV {
            // Read-only: the value is fetched from the control on every access and returned as a
            // 32-bit int. Browsable(false) keeps it out of the property grid, and the Hidden
            // serialization setting stops the designer writing it into generated code.
            get {
                if ((ocx == null)) {
                    // This guard opens every member of the class. While ocx is null, the access
                    // fails with InvalidActiveXStateException carrying the member name and the
                    // access kind, here PropertyGet, so the caller learns which call reached the
                    // control too early.
                    throw new AxHost.InvalidActiveXStateException("hWndTV", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.hWndTV;
            }
        }
        
        /// <summary>
        ///Folders
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027103)]
        [Browsable(false)]
        public virtual FenviRex.cFoldersCol Folders {
            // Returns the control's own cFoldersCol object. The wrapper stores nothing, so two
            // reads are two separate COM property calls.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Folders", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Folders;
            }
        }
        
        /// <summary>
        ///FirstVisibleFolder
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027102)]
        [Browsable(false)]
        public virtual FenviRex.cFolder FirstVisibleFolder {
            // Read-only and hidden from the property grid, like hWndTV and Folders; the cFolder
            // comes straight from the control at the moment of the call.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FirstVisibleFolder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FirstVisibleFolder;
            }
        }
        
        /// <summary>
        ///Appearance
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027101)]
        public virtual FenviRex.efvAppearance Appearance {
            // Enum-typed properties such as this one pass the efv value through unchanged in both
            // directions. The wrapper does no range checking, so the control, not this code,
            // decides whether an out-of-range value is accepted.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Appearance;
            }
            set {
                if ((ocx == null)) {
                    // Setters use PropertySet as the access kind, so the exception records that a
                    // write, not a read, was attempted while ocx was null.
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Appearance = value;
            }
        }
        
        /// <summary>
        ///BorderStyle
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027100)]
        public virtual FenviRex.efvBorderStyle BorderStyle {
            // Like every property here, BorderStyle has no backing field in the wrapper; a value
            // written and then read back is whatever the control reports.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderStyle;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderStyle = value;
            }
        }
        
        /// <summary>
        ///Background
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027099)]
        public virtual FenviRex.efvBackground Background {
            // Background, CtlBackColor and Picture are three independent properties in this
            // wrapper. Setting one never reads or changes the others here, so any interplay
            // between them happens inside the control.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Background", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Background;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Background", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Background = value;
            }
        }
        
        /// <summary>
        ///BackColor
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027098)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual Color CtlBackColor {
            // The Ctl prefix keeps this name apart from the BackColor member inherited through
            // AxHost; this property always talks to the control's own BackColor through ocx. The
            // control holds a 32-bit OLE colour, as the ComAliasName records. GetColorFromOleColor
            // turns it into a Color and maps system-colour values to the matching system Color.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.BackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writing converts the other way with GetOleColorFromColor, which packs red into
                // the low byte: a Color with R=0x12, G=0x34, B=0x56 reaches the control as
                // 0x00563412. Alpha is not carried over, so a half-transparent colour is stored
                // without its transparency.
                ocx.BackColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        ///ForeColor
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027097)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual Color CtlForeColor {
            // Same conversion pair as CtlBackColor, applied to the control's ForeColor; the Ctl
            // prefix again avoids the ForeColor name inherited from Control. Reading back builds a
            // Color from the stored OLE value, so a colour assigned with alpha 128 returns with
            // alpha 255.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlForeColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.ForeColor);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlForeColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ForeColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        ///BackScroll
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027096)]
        public virtual bool BackScroll {
            // The bool properties from BackScroll through ValidateSelection each map one-to-one
            // onto the control property of the same name. The wrapper adds no default, conversion
            // or validation, so a set followed by a get performs two COM calls.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackScroll", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BackScroll;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackScroll", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BackScroll = value;
            }
        }
        
        /// <summary>
        ///HasLinesAtRoot
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027095)]
        public virtual bool HasLinesAtRoot {
            // HasLinesAtRoot and HasLines are set independently; the wrapper never reads one when
            // writing the other.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HasLinesAtRoot", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HasLinesAtRoot;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HasLinesAtRoot", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HasLinesAtRoot = value;
            }
        }
        
        /// <summary>
        ///HasLines
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027094)]
        public virtual bool HasLines {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HasLines", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HasLines;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HasLines", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HasLines = value;
            }
        }
        
        /// <summary>
        ///HasButtons
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027093)]
        public virtual bool HasButtons {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HasButtons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HasButtons;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HasButtons", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HasButtons = value;
            }
        }
        
        /// <summary>
        ///CheckBoxes
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027092)]
        public virtual bool CheckBoxes {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CheckBoxes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CheckBoxes;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CheckBoxes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CheckBoxes = value;
            }
        }
        
        /// <summary>
        ///ShowHidden
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027091)]
        public virtual bool ShowHidden {
            // ShowHidden, ShowFiles and ShowObjects only store a flag on the control. The wrapper
            // makes no follow-up call, such as RefreshFolders, after setting them.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowHidden", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowHidden;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowHidden", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowHidden = value;
            }
        }
        
        /// <summary>
        ///ShowFiles
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027090)]
        public virtual bool ShowFiles {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowFiles", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowFiles;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowFiles", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowFiles = value;
            }
        }
        
        /// <summary>
        ///ShowObjects
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027089)]
        public virtual bool ShowObjects {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowObjects", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowObjects;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowObjects", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowObjects = value;
            }
        }
        
        /// <summary>
        ///HideSelection
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027088)]
        public virtual bool HideSelection {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HideSelection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HideSelection;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HideSelection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HideSelection = value;
            }
        }
        
        /// <summary>
        ///LabelEdit
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027087)]
        public virtual bool LabelEdit {
            // Only the flag lives here; notifications about label edits reach subscribers through
            // the separate BeforeLabelEdit and AfterLabelEdit events.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LabelEdit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LabelEdit;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LabelEdit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LabelEdit = value;
            }
        }
        
        /// <summary>
        ///CanDelete
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027086)]
        public virtual bool CanDelete {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CanDelete", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CanDelete;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CanDelete", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CanDelete = value;
            }
        }
        
        /// <summary>
        ///DragDrop
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027085)]
        public virtual bool CtlDragDrop {
            // Named CtlDragDrop because Control already defines a DragDrop event. This bool reads
            // and writes the control's own DragDrop property and has no link to the inherited
            // Windows Forms drag-and-drop events or to AllowDrop.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlDragDrop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DragDrop;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlDragDrop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DragDrop = value;
            }
        }
        
        /// <summary>
        ///Indent
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027084)]
        public virtual byte Indent {
            // Indent is a byte, so the type itself limits it to 0 through 255. A caller holding an
            // int must cast, and an unchecked cast wraps: (byte)300 becomes 44, which is what the
            // control then receives.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Indent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Indent;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Indent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Indent = value;
            }
        }
        
        /// <summary>
        ///AutoUpdate
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027083)]
        public virtual bool AutoUpdate {
            // Forwarded as a plain bool; the wrapper never checks AutoUpdate before calling
            // UpdateItem, RefreshFolders or any other member.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoUpdate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AutoUpdate;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoUpdate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AutoUpdate = value;
            }
        }
        
        /// <summary>
        ///Enabled
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027082)]
        public virtual bool CtlEnabled {
            // Separate from the inherited Control.Enabled: this reads and writes the control's own
            // Enabled property through ocx, while Control.Enabled is the Windows Forms flag on the
            // host window.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Enabled;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Enabled = value;
            }
        }
        
        /// <summary>
        ///BoldSelected
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027081)]
        public virtual bool BoldSelected {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BoldSelected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BoldSelected;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BoldSelected", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BoldSelected = value;
            }
        }
        
        /// <summary>
        ///ClickedOnSelect
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027080)]
        public virtual bool ClickedOnSelect {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ClickedOnSelect", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ClickedOnSelect;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ClickedOnSelect", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ClickedOnSelect = value;
            }
        }
        
        /// <summary>
        ///OverlayIcons
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027079)]
        public virtual bool OverlayIcons {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OverlayIcons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.OverlayIcons;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OverlayIcons", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.OverlayIcons = value;
            }
        }
        
        /// <summary>
        ///ValidateSelection
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027078)]
        public virtual bool ValidateSelection {
            // Stored on the control only. The raisers below never read it, so SelChanging and
            // SelChanged subscribers are invoked the same way whatever its value.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ValidateSelection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ValidateSelection;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ValidateSelection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ValidateSelection = value;
            }
        }
        
        /// <summary>
        ///MouseIcon
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027077)]
        [ComAliasNameAttribute("stdole.StdPicture")]
        public virtual Image MouseIcon {
            // The control holds an IPicture, recorded as stdole.StdPicture by ComAliasName;
            // GetPictureFromIPicture turns it into a System.Drawing.Image on every read.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(ocx.MouseIcon);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter converts the Image to an IPicture and casts it to stdole.StdPicture,
                // the type the interop property is declared with. The conversion runs on each
                // assignment.
                ocx.MouseIcon = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        ///MousePointer
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027076)]
        public virtual VBRUN.MousePointerConstants MousePointer {
            // Uses MousePointerConstants from the imported VBRUN library; the value is forwarded
            // as is, with no mapping to or from Windows Forms Cursor objects.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MousePointer;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MousePointer = value;
            }
        }
        
        /// <summary>
        ///Picture
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027075)]
        [ComAliasNameAttribute("stdole.StdPicture")]
        public virtual Image Picture {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same IPicture-to-Image conversion as MouseIcon, applied to the control's Picture
                // property.
                return AxHost.GetPictureFromIPicture(ocx.Picture);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Picture = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        ///Root
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027074)]
        public virtual FenviRex.efvRoot Root {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Root", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The efvRoot value is forwarded unchanged in both directions; the wrapper never
                // inspects it.
                return ocx.Root;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Root", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Root = value;
            }
        }
        
        /// <summary>
        ///ToolTips
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027073)]
        public virtual FenviRex.efvTooltips ToolTips {
            // The efvTooltips value goes straight to the control; no Windows Forms ToolTip
            // component is involved.
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ToolTips", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ToolTips;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ToolTips", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ToolTips = value;
            }
        }

        /// <summary>
        /// Named UpdateEvent, which keeps it apart from the Update method inherited from Control.
        /// </summary>
        public event __FolderView_UpdateEventHandler UpdateEvent {
            // MethodImplOptions.Synchronized locks on this instance for the accessor's duration.
            // Concurrent add and remove calls on any event of this wrapper therefore run one at a
            // time and cannot overwrite each other's update to a delegate field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine returns a new delegate with value appended at the end;
                // combining with a null field yields value itself. Adding the same handler twice
                // puts it in the list twice, so it runs twice per notification.
                this.updateEvent = ((__FolderView_UpdateEventHandler)(System.Delegate.Combine(this.updateEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove takes out only the last matching entry, so a handler added twice
                // needs two removals. Removing a handler that is not in the list leaves the field
                // as it was, and removing the only one sets it to null.
                this.updateEvent = ((__FolderView_UpdateEventHandler)(System.Delegate.Remove(this.updateEvent, value)));
            }
        }
        
        /// <summary>
        /// ItemStartDrag, ItemDragOver, ItemDragDrop and ItemCompleteDrag are the control's own
        /// drag notifications, each with its own field and argument class. They are independent of
        /// the DragDrop, DragOver and related events that Control defines.
        /// </summary>
        public event __FolderView_ItemCompleteDragEventHandler ItemCompleteDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.itemCompleteDrag = ((__FolderView_ItemCompleteDragEventHandler)(System.Delegate.Combine(this.itemCompleteDrag, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.itemCompleteDrag = ((__FolderView_ItemCompleteDragEventHandler)(System.Delegate.Remove(this.itemCompleteDrag, value)));
            }
        }
        
        public event __FolderView_ItemDragDropEventHandler ItemDragDrop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.itemDragDrop = ((__FolderView_ItemDragDropEventHandler)(System.Delegate.Combine(this.itemDragDrop, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.itemDragDrop = ((__FolderView_ItemDragDropEventHandler)(System.Delegate.Remove(this.itemDragDrop, value)));
            }
        }
        
        public event __FolderView_ItemDragOverEventHandler ItemDragOver {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.itemDragOver = ((__FolderView_ItemDragOverEventHandler)(System.Delegate.Combine(this.itemDragOver, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.itemDragOver = ((__FolderView_ItemDragOverEventHandler)(System.Delegate.Remove(this.itemDragOver, value)));
            }
        }
        
        public event __FolderView_ItemStartDragEventHandler ItemStartDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.itemStartDrag = ((__FolderView_ItemStartDragEventHandler)(System.Delegate.Combine(this.itemStartDrag, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.itemStartDrag = ((__FolderView_ItemStartDragEventHandler)(System.Delegate.Remove(this.itemStartDrag, value)));
            }
        }
        
        /// <summary>
        /// AfterLabelEdit and BeforeLabelEdit are two separate subscriber lists; the wrapper itself
        /// imposes no order between them.
        /// </summary>
        public event __FolderView_AfterLabelEditEventHandler AfterLabelEdit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.afterLabelEdit = ((__FolderView_AfterLabelEditEventHandler)(System.Delegate.Combine(this.afterLabelEdit, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.afterLabelEdit = ((__FolderView_AfterLabelEditEventHandler)(System.Delegate.Remove(this.afterLabelEdit, value)));
            }
        }
        
        public event __FolderView_BeforeLabelEditEventHandler BeforeLabelEdit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.beforeLabelEdit = ((__FolderView_BeforeLabelEditEventHandler)(System.Delegate.Combine(this.beforeLabelEdit, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.beforeLabelEdit = ((__FolderView_BeforeLabelEditEventHandler)(System.Delegate.Remove(this.beforeLabelEdit, value)));
            }
        }
        
        /// <summary>
        /// VScroll and HScroll use System.EventHandler, so handlers receive only the sender and a
        /// System.EventArgs.
        /// </summary>
        public event System.EventHandler VScroll {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.vScroll = ((System.EventHandler)(System.Delegate.Combine(this.vScroll, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.vScroll = ((System.EventHandler)(System.Delegate.Remove(this.vScroll, value)));
            }
        }

        public event System.EventHandler HScroll {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.hScroll = ((System.EventHandler)(System.Delegate.Combine(this.hScroll, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.hScroll = ((System.EventHandler)(System.Delegate.Remove(this.hScroll, value)));
            }
        }
        
        /// <summary>
        /// Collapse and Collapsing, like Expand and Expanding and SelChanged and SelChanging below,
        /// are pairs kept in separate fields. Subscribing to one member of a pair does not
        /// subscribe to the other.
        /// </summary>
        public event __FolderView_CollapseEventHandler Collapse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.collapse = ((__FolderView_CollapseEventHandler)(System.Delegate.Combine(this.collapse, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.collapse = ((__FolderView_CollapseEventHandler)(System.Delegate.Remove(this.collapse, value)));
            }
        }
        
        public event __FolderView_CollapsingEventHandler Collapsing {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.collapsing = ((__FolderView_CollapsingEventHandler)(System.Delegate.Combine(this.collapsing, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.collapsing = ((__FolderView_CollapsingEventHandler)(System.Delegate.Remove(this.collapsing, value)));
            }
        }
        
        public event __FolderView_ExpandEventHandler Expand {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.expand = ((__FolderView_ExpandEventHandler)(System.Delegate.Combine(this.expand, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.expand = ((__FolderView_ExpandEventHandler)(System.Delegate.Remove(this.expand, value)));
            }
        }
        
        public event __FolderView_ExpandingEventHandler Expanding {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.expanding = ((__FolderView_ExpandingEventHandler)(System.Delegate.Combine(this.expanding, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.expanding = ((__FolderView_ExpandingEventHandler)(System.Delegate.Remove(this.expanding, value)));
            }
        }
        
        public event __FolderView_SelChangedEventHandler SelChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.selChanged = ((__FolderView_SelChangedEventHandler)(System.Delegate.Combine(this.selChanged, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.selChanged = ((__FolderView_SelChangedEventHandler)(System.Delegate.Remove(this.selChanged, value)));
            }
        }
        
        public event __FolderView_SelChangingEventHandler SelChanging {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.selChanging = ((__FolderView_SelChangingEventHandler)(System.Delegate.Combine(this.selChanging, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.selChanging = ((__FolderView_SelChangingEventHandler)(System.Delegate.Remove(this.selChanging, value)));
            }
        }
        
        /// <summary>
        /// The Event suffix on KeyUpEvent, KeyPressEvent and KeyDownEvent keeps them apart from the
        /// KeyUp, KeyPress and KeyDown events inherited from Control. These use the control's own
        /// argument classes, not KeyEventArgs or KeyPressEventArgs.
        /// </summary>
        public event __FolderView_KeyUpEventHandler KeyUpEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.keyUpEvent = ((__FolderView_KeyUpEventHandler)(System.Delegate.Combine(this.keyUpEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.keyUpEvent = ((__FolderView_KeyUpEventHandler)(System.Delegate.Remove(this.keyUpEvent, value)));
            }
        }
        
        public event __FolderView_KeyPressEventHandler KeyPressEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.keyPressEvent = ((__FolderView_KeyPressEventHandler)(System.Delegate.Combine(this.keyPressEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.keyPressEvent = ((__FolderView_KeyPressEventHandler)(System.Delegate.Remove(this.keyPressEvent, value)));
            }
        }
        
        public event __FolderView_KeyDownEventHandler KeyDownEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.keyDownEvent = ((__FolderView_KeyDownEventHandler)(System.Delegate.Combine(this.keyDownEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.keyDownEvent = ((__FolderView_KeyDownEventHandler)(System.Delegate.Remove(this.keyDownEvent, value)));
            }
        }
        
        /// <summary>
        /// DblClick is distinct from the DoubleClick event inherited from Control, and its handlers
        /// get only System.EventArgs.
        /// </summary>
        public event System.EventHandler DblClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.dblClick = ((System.EventHandler)(System.Delegate.Combine(this.dblClick, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.dblClick = ((System.EventHandler)(System.Delegate.Remove(this.dblClick, value)));
            }
        }

        /// <summary>
        /// Suffixed to stay clear of the inherited Control.Click event; its handlers get only
        /// System.EventArgs, with no click position.
        /// </summary>
        public event System.EventHandler ClickEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.clickEvent = ((System.EventHandler)(System.Delegate.Combine(this.clickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.clickEvent = ((System.EventHandler)(System.Delegate.Remove(this.clickEvent, value)));
            }
        }
        
        /// <summary>
        /// MouseUpEvent, MouseDownEvent and MouseMoveEvent carry the control's own argument
        /// classes. They are separate from the MouseUp, MouseDown and MouseMove events inherited
        /// from Control.
        /// </summary>
        public event __FolderView_MouseUpEventHandler MouseUpEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.mouseUpEvent = ((__FolderView_MouseUpEventHandler)(System.Delegate.Combine(this.mouseUpEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.mouseUpEvent = ((__FolderView_MouseUpEventHandler)(System.Delegate.Remove(this.mouseUpEvent, value)));
            }
        }
        
        /// <summary>
        /// FolderClick has its own argument class and field, independent of ClickEvent and
        /// DblClick.
        /// </summary>
        public event __FolderView_FolderClickEventHandler FolderClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.folderClick = ((__FolderView_FolderClickEventHandler)(System.Delegate.Combine(this.folderClick, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.folderClick = ((__FolderView_FolderClickEventHandler)(System.Delegate.Remove(this.folderClick, value)));
            }
        }
        
        public event __FolderView_MouseDownEventHandler MouseDownEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.mouseDownEvent = ((__FolderView_MouseDownEventHandler)(System.Delegate.Combine(this.mouseDownEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.mouseDownEvent = ((__FolderView_MouseDownEventHandler)(System.Delegate.Remove(this.mouseDownEvent, value)));
            }
        }
        
        /// <summary>
        /// Suffixed because this class also declares a HitTest method, and C# does not allow an
        /// event and a method with the same name in one class. Subscribing here is unrelated to
        /// calling HitTest below.
        /// </summary>
        public event __FolderView_HitTestEventHandler HitTestEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.hitTestEvent = ((__FolderView_HitTestEventHandler)(System.Delegate.Combine(this.hitTestEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.hitTestEvent = ((__FolderView_HitTestEventHandler)(System.Delegate.Remove(this.hitTestEvent, value)));
            }
        }
        
        /// <summary>
        /// This is the event named by the DefaultEventAttribute on the class, so double-clicking
        /// the control in the Windows Forms designer wires a handler to MouseMoveEvent.
        /// </summary>
        public event __FolderView_MouseMoveEventHandler MouseMoveEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.mouseMoveEvent = ((__FolderView_MouseMoveEventHandler)(System.Delegate.Combine(this.mouseMoveEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.mouseMoveEvent = ((__FolderView_MouseMoveEventHandler)(System.Delegate.Remove(this.mouseMoveEvent, value)));
            }
        }
        
        /// <summary>
        ///AboutBox
        ///</summary>
        public virtual void AboutBox() {
            // Called directly or through the delegate registered in the constructor; either way it
            // forwards to the control's AboutBox method.
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        ///GetVisibleCount
        ///</summary>
        public virtual int GetVisibleCount() {
            // The count comes from the control at call time; the wrapper keeps no cached value.
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVisibleCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetVisibleCount();
        }
        
        /// <summary>
        ///HitTest
        ///</summary>
        public virtual FenviRex.cFolder HitTest(float x, float y, ref FenviRex.efvHitTest location) {
            // x and y are forwarded as floats with no conversion, so they must already be in the
            // units the control's HitTest expects. location is passed by ref, so after the call it
            // holds whatever efvHitTest value the control wrote, alongside the returned cFolder.
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.HitTest(x, y, ref location);
        }
        
        /// <summary>
        ///UpdateItem
        ///</summary>
        public virtual bool UpdateItem(string sFullPath) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("UpdateItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Builds the argument list with false in the second slot, which makes this call equal
            // to UpdateItem(sFullPath, false). For sFullPath "D:\Work" the array is {"D:\Work",
            // false}.
            object[] paramsArray = new object[2];
            paramsArray[0] = sFullPath;
            paramsArray[1] = false;
            object[] varParameters = paramsArray;
            // The method is looked up on the _FolderView interface type, and Invoke then calls it
            // on ocx. The interface's two-parameter UpdateItem receives both array entries in
            // order.
            System.Type ctlType = typeof(FenviRex._FolderView);
            System.Reflection.MethodInfo unboundGenericMethod = ctlType.GetMethod("UpdateItem");
            // Invoke returns object, hence the cast to bool. An exception from the control arrives
            // here wrapped in TargetInvocationException, whereas the two-argument overload below
            // lets it surface directly.
            bool ret = ((bool)(unboundGenericMethod.Invoke(ocx, varParameters)));
            return ret;
        }
        
        /// <summary>
        ///UpdateItem
        ///</summary>
        public virtual bool UpdateItem(string sFullPath, bool bParent) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("UpdateItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Direct interface call with the caller's bParent; the control's bool comes back
            // unchanged.
            return ocx.UpdateItem(sFullPath, bParent);
        }
        
        /// <summary>
        ///RefreshFolders
        ///</summary>
        public virtual void RefreshFolders() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RefreshFolders", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Calls the control's RefreshFolders method; this is a separate call from CtlRefresh
            // below.
            ocx.RefreshFolders();
        }
        
        /// <summary>
        ///Refresh
        ///</summary>
        public virtual void CtlRefresh() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CtlRefresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Named CtlRefresh because Control already has a Refresh method. This one calls the
            // control's own Refresh through ocx, while the inherited Refresh is the Windows Forms
            // repaint of the host.
            ocx.Refresh();
        }
        
        /// <summary>
        ///SelectedFolder
        ///</summary>
        public virtual void let_SelectedFolder(ref object param0) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("let_SelectedFolder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The setter of the selected folder is a let_ method instead of a property setter
            // because it takes its argument by ref as object. Because param0 is ref, the
            // caller's variable holds whatever value the control leaves in it after the call.
            ocx.let_SelectedFolder(ref param0);
        }
        
        /// <summary>
        ///SelectedFolder
        ///</summary>
        public virtual FenviRex.cFolder SelectedFolder {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedFolder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the control's SelectedFolder property and returns the cFolder as given;
                // this is the read half of the pair with let_SelectedFolder.
                return ocx.SelectedFolder;
            }
        }
        
        /// <summary>
        ///Create and hook-up the Event Listener.
        ///</summary>
        protected override void CreateSink() {
            // Every exception from building the sink or connecting it is caught and ignored. A
            // failure here leaves properties and methods usable, but none of the public events
            // ever fire.
            try {
                // Active X controls can have multiple Source Interfaces (aka, Event interface)
                // to keep things simple, the code below assumes a single Source Interface.
                eventMulticaster = new AxFolderViewEventMulticaster(this);
                // ConnectionPointCookie looks up the connection point for the __FolderView
                // interface on ocx and advises eventMulticaster to it. ocx must already be set,
                // since it is the source object passed in.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(FenviRex.__FolderView));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        ///Disconnect the Event Listener.
        ///</summary>
        protected override void DetachSink() {
            try {
                // Disconnect unadvises the sink so the control stops sending events to it. Any
                // exception is caught and ignored, including the one from a cookie that CreateSink
                // never assigned.
                cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        ///Called when attached to the Ocx.  Sets up properties for easier access/casting
        ///</summary>
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the underlying COM object, and the cast asks it for the
                // _FolderView interface. If that throws, the exception is swallowed and ocx stays
                // null, so every later member throws InvalidActiveXStateException.
                ocx = ((FenviRex._FolderView)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// The RaiseOn methods are internal, so only code in this assembly can fire the public
        /// events. Each passes sender and its argument object through unchanged.
        /// </summary>
        internal void RaiseOnUpdateEvent(object sender, __FolderView_UpdateEvent e) {
            if ((this.updateEvent != null)) {
                // Handlers run synchronously on the calling thread in the order they were added.
                // If one throws, the later ones are skipped and the exception propagates to
                // whoever called the RaiseOn method.
                this.updateEvent(sender, e);
            }
        }
        
        internal void RaiseOnItemCompleteDrag(object sender, __FolderView_ItemCompleteDragEvent e) {
            if ((this.itemCompleteDrag != null)) {
                this.itemCompleteDrag(sender, e);
            }
        }
        
        internal void RaiseOnItemDragDrop(object sender, __FolderView_ItemDragDropEvent e) {
            if ((this.itemDragDrop != null)) {
                this.itemDragDrop(sender, e);
            }
        }
        
        internal void RaiseOnItemDragOver(object sender, __FolderView_ItemDragOverEvent e) {
            if ((this.itemDragOver != null)) {
                this.itemDragOver(sender, e);
            }
        }
        
        internal void RaiseOnItemStartDrag(object sender, __FolderView_ItemStartDragEvent e) {
            if ((this.itemStartDrag != null)) {
                this.itemStartDrag(sender, e);
            }
        }
        
        internal void RaiseOnAfterLabelEdit(object sender, __FolderView_AfterLabelEditEvent e) {
            if ((this.afterLabelEdit != null)) {
                this.afterLabelEdit(sender, e);
            }
        }
        
        internal void RaiseOnBeforeLabelEdit(object sender, __FolderView_BeforeLabelEditEvent e) {
            if ((this.beforeLabelEdit != null)) {
                this.beforeLabelEdit(sender, e);
            }
        }

        /// <summary>
        /// The scroll, click and double-click raisers take a plain System.EventArgs, matching the
        /// EventHandler fields they invoke.
        /// </summary>
        internal void RaiseOnVScroll(object sender, System.EventArgs e) {
            if ((this.vScroll != null)) {
                this.vScroll(sender, e);
            }
        }

        internal void RaiseOnHScroll(object sender, System.EventArgs e) {
            if ((this.hScroll != null)) {
                this.hScroll(sender, e);
            }
        }
        
        /// <summary>
        /// Each raiser invokes only its own field, so the Collapse list is unaffected by handlers
        /// on Collapsing, and the reverse holds too.
        /// </summary>
        internal void RaiseOnCollapse(object sender, __FolderView_CollapseEvent e) {
            if ((this.collapse != null)) {
                this.collapse(sender, e);
            }
        }
        
        internal void RaiseOnCollapsing(object sender, __FolderView_CollapsingEvent e) {
            if ((this.collapsing != null)) {
                this.collapsing(sender, e);
            }
        }
        
        internal void RaiseOnExpand(object sender, __FolderView_ExpandEvent e) {
            if ((this.expand != null)) {
                this.expand(sender, e);
            }
        }
        
        internal void RaiseOnExpanding(object sender, __FolderView_ExpandingEvent e) {
            if ((this.expanding != null)) {
                this.expanding(sender, e);
            }
        }
        
        internal void RaiseOnSelChanged(object sender, __FolderView_SelChangedEvent e) {
            if ((this.selChanged != null)) {
                this.selChanged(sender, e);
            }
        }
        
        internal void RaiseOnSelChanging(object sender, __FolderView_SelChangingEvent e) {
            if ((this.selChanging != null)) {
                this.selChanging(sender, e);
            }
        }
        
        internal void RaiseOnKeyUpEvent(object sender, __FolderView_KeyUpEvent e) {
            if ((this.keyUpEvent != null)) {
                this.keyUpEvent(sender, e);
            }
        }
        
        internal void RaiseOnKeyPressEvent(object sender, __FolderView_KeyPressEvent e) {
            if ((this.keyPressEvent != null)) {
                this.keyPressEvent(sender, e);
            }
        }
        
        internal void RaiseOnKeyDownEvent(object sender, __FolderView_KeyDownEvent e) {
            if ((this.keyDownEvent != null)) {
                this.keyDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnDblClick(object sender, System.EventArgs e) {
            if ((this.dblClick != null)) {
                this.dblClick(sender, e);
            }
        }

        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.clickEvent != null)) {
                this.clickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The mouse raisers pass the control's argument objects straight to handlers; no
        /// conversion to Windows Forms MouseEventArgs takes place.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, __FolderView_MouseUpEvent e) {
            if ((this.mouseUpEvent != null)) {
                this.mouseUpEvent(sender, e);
            }
        }
        
        internal void RaiseOnFolderClick(object sender, __FolderView_FolderClickEvent e) {
            if ((this.folderClick != null)) {
                this.folderClick(sender, e);
            }
        }
        
        internal void RaiseOnMouseDownEvent(object sender, __FolderView_MouseDownEvent e) {
            if ((this.mouseDownEvent != null)) {
                this.mouseDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnHitTestEvent(object sender, __FolderView_HitTestEvent e) {
            if ((this.hitTestEvent != null)) {
                this.hitTestEvent(sender, e);
            }
        }
        
        /// <summary>
        /// As in every raiser above, when no handler is attached the field is null, and the
        /// notification is dropped without any call.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, __FolderView_MouseMoveEvent e) {
            if ((this.mouseMoveEvent != null)) {
                this.mouseMoveEvent(sender, e);
            }
        }
    }
}
