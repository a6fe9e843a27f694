/*
 * Runs the borderless main window. On startup it refuses a second instance, builds the custom
 * panes and wires them to a shared ClipMaster, FileCache and ObjectControl, then checks activation
 * in Load and either continues, shows a buy-now state, or launches another program and closes.
 * Folder selection, history and playlist events all pass through
 * FileCache.StartLoadSequenceForDirectory, and the folder tree is then synced. Window and pane
 * resizing is done by hand: mouse handlers on the border pictures, the corner grip and the two
 * control bars draw XOR rubber-band frames or lines, track the size in static fields, and apply it
 * on mouse-up. Several timers push work to later message-loop ticks, including a two-stage
 * shutdown that closes popups before telling the thumbnail generator to quit and closing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using CYSADEX.Components;
using CYSADEX.Clips;
using CYSADEX.Components.InterProcess.Win32;
using CYSADEX.CustomControls;
using NORRIMEX;
using System.Diagnostics;
namespace Clip
{
public partial class MainForm : System.Windows.Forms.Form, IMessageFilter
{
		#region Enums
		
		#endregion

		#region Class Member Declarations
		/// <summary>
		/// Win32 mouse message IDs; PreFilterMessage compares incoming messages against
		/// WM_LBUTTONDOWN to dismiss the top drop-down menu.
		/// </summary>
		const int WM_MOUSEMOVE = 0x0200;
		const int WM_LBUTTONUP = 0x0202;
		const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HTCAPTION = 0x2;

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		/// <summary>
		/// Backing field for AttachedPopupOpen; the property setter, not this field, notifies the
		/// popup process.
		/// </summary>
		private bool attachedPopupOpen = false;
		public bool AttachedPopupOpen
		{
			get { return attachedPopupOpen; }
			// Every set, even to the same value, builds a "[FlyoutVisible]" DataClassVP and sends
			// it across processes, so the popup's flag stays in step with this form; clipMaster
			// must already exist.
			set
			{
				attachedPopupOpen = value;
				DataClassVP dItem = new DataClassVP("[FlyoutVisible]");
				dItem.AttachedPopupVisible = attachedPopupOpen;

				clipMaster.PopUpControl.InterProcess_SendDataItem(dItem);
			}

		}

		/// <summary>
		/// Latest size reported by the attached popup through OnAttachedPopupResize; 800x600 only
		/// holds until the first report arrives.
		/// </summary>
		System.Drawing.Size attachedPopupSize = new System.Drawing.Size(800,600);
		CYSADEX.CustomControls.BitmapButton bmFlyoutAttachedPopup = null;

		/// <summary>
		/// The Header (aka menu bar) for the form
		/// </summary>
		private Clip.CustomControls.ControlBarVertical cbVertical0;
		private Clip.CustomControls.ControlBarHorizontal cbHorizontal0;

		/// <summary>
		/// Shared hub handed to nearly every pane, to FileCache and to ObjectControl; it exposes
		/// the popup controller and GlobalValues, such as the current folder path and the
		/// activation flag.
		/// </summary>
		private ClipMaster clipMaster = null;
		private Clip.CustomControls.HeaderCtrl headerViewer;
		/// <summary>
		/// The media groups viewer (aka tree view) for the form
		/// </summary>
		private FolderTreeCtrl folderTreeViewer;
		/// <summary>
		/// The media contents viewer (aka thumbs viewer) for the form
		/// </summary>
		private Clip.CustomControls.ThumbViewerCtrl videoThumbViewer;
		/// <summary>
		/// This is the play list manager
		/// </summary>
		private Clip.CustomControls.PlayListManagerCtrl playListManagerViewer;

		/// <summary>
		/// Set by mainBorder_MouseDown for the right, bottom and top border pieces.
		/// pnlResize_MouseMove reads them to decide which dimension follows the mouse, and
		/// pnlResize_MouseUp clears all three. When none is set the drag came from the corner grip,
		/// and both dimensions follow.
		/// </summary>
		private bool resizeRight = false;
		private bool resizeBottom = false;
		private bool resizeTop = false;

		/// <summary>
		/// Used to manage the operations performed on all components in the form
		/// </summary>
		private Clip.Components.ObjectControl objControl;
		/// <summary>
		/// Used to manage file processing (i.e. convert, copy, move, delete, rename, etc).
		/// </summary>
		private Clip.Components.FileCache fileCache;

		private System.ComponentModel.IContainer components;

		bool controlBar0_Move = false;
		private System.Windows.Forms.PictureBox mainBorder4;
		private System.Windows.Forms.PictureBox mainBorder5;
		private System.Windows.Forms.PictureBox mainBorder6;
		private System.Windows.Forms.PictureBox mainBorder7;
		private System.Windows.Forms.PictureBox mainBorder2;
		private System.Windows.Forms.PictureBox mainBorder1;
		private System.Windows.Forms.PictureBox mainBorder0;
		/// <summary>
		/// Half the difference between outer and client width, computed once at the end of
		/// InitializeCustomControls. With the borderless style set in InitializeComponent the two
		/// widths match, so it is 0. Used to offset rubber-band lines and bar positions.
		/// </summary>
		private int edgeThickness;
		private Clip.CustomControls.Mini.DropDownMenuTop menuDropDownTop;

		/// <summary>
		/// Thumbnail service given to the playlist manager; it is also subscribed to
		/// OnReceivedFromPopupNewThumb, so newly made thumbs reach it.
		/// </summary>
		private CYSADEX.Clips.ThumbnailObj ThumbnailObject = null;
		/// <summary>
		/// Separate thumbnail service for the thumbs viewer; like the first one, it registers this
		/// window's handle for interprocess copy-data.
		/// </summary>
		private CYSADEX.Clips.ThumbnailObj ThumbnailObject2 = null;
		private System.Windows.Forms.PictureBox pbLogoMain;
		private System.Windows.Forms.Timer timerClose1;
		private System.Windows.Forms.Timer timerClose2;
		private System.Windows.Forms.Timer timerOpenAttachedPopup;
		private System.Windows.Forms.Timer timerFlushMemory;
		private System.Windows.Forms.PictureBox pnlResize;
		private System.Windows.Forms.Timer timerFolderFix;
		private System.Windows.Forms.Timer timerUpdatePlaylist;
		private string newPlayListName;
		private CustomControls.Mini.CPUInfo cpuInfo;
		private System.Windows.Forms.Timer timerReversibleFrame;
		private System.Windows.Forms.Timer timerCheckFolderHack;
		/// <summary>
		/// Counts timerFolderFix ticks. The first tick raises it to 1, which is below 2, so the
		/// timer disables itself after one nudge.
		/// </summary>
		private int folderHackCount = 0;

		/// <summary>
		/// Size used for the previous rubber-band draw; 0 means nothing has been drawn yet in this
		/// drag.
		/// </summary>
		private static int frmLastWidth = 0;
		private static int frmLastHeight = 0;

		/// <summary>
		/// True once a rubber-band frame has been drawn during an edge or corner drag, so
		/// pnlResize_MouseMove knows to redraw the old frame at its last size before drawing the
		/// new one.
		/// </summary>
		private static bool frmIsResizing = false;

		public int VST = 0;
		/// <summary>
		/// Size currently tracked by a resize drag. InitializeCustomControls seeds it with the form
		/// size, control-bar drags reset it to 0 at start and end, and pnlResize_MouseUp applies it
		/// to the form. The fields are static, so all instances would share them; Main's
		/// single-instance check keeps that to one window.
		/// </summary>
		private static int frmWidth;
		private static int frmHeight;
		private Popup.frmOptions formOptions = null;
		private Popup.frmAbout formAbout = null;
		private Popup.frmActivate formActivate = null;
		private PictureBox mainBorder3;
		/// <summary>
		/// Screen bounds of the last XOR frame or line drawn; it must be redrawn with the same
		/// bounds to erase it.
		/// </summary>
		private System.Drawing.Rectangle frmRectangle;


		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// see if this process is already running
			Process currentProcess = Process.GetCurrentProcess();
			// Counts processes with this process's name, including the current one, so a second
			// launch sees 2 and returns before creating a window; an executable with another name
			// is not matched.
			Process[] procArray = Process.GetProcessesByName(currentProcess.ProcessName);
			int numberOfInstances = procArray.Length;

			if (numberOfInstances > 1)
			{
				// don't create another thumb viewer object
				return;
			}
						
			// Run blocks until the main form closes, which happens in timerClose2_Tick.
			Application.Run(new MainForm());

		}


		/// <summary>
		/// Builds the designer parts, the top drop-down and the runtime panes, then hooks the
		/// message filter that closes the drop-down.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			// The layout is done by hand in pixels; Mono's font metrics differ from the designer's
			// AutoScaleBaseSize, and scaling at Load would stretch every pane past the form.
			this.AutoScale = false;
			this.menuDropDownTop = new Clip.CustomControls.Mini.DropDownMenuTop();
			InitializeCustomControls();
			Application.AddMessageFilter(this);
		}

		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only when disposing; the container owns the designer-created
			// timers, which are disposed with it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.mainBorder4 = new System.Windows.Forms.PictureBox();
            this.mainBorder5 = new System.Windows.Forms.PictureBox();
            this.mainBorder6 = new System.Windows.Forms.PictureBox();
            this.mainBorder7 = new System.Windows.Forms.PictureBox();
            this.mainBorder2 = new System.Windows.Forms.PictureBox();
            this.mainBorder1 = new System.Windows.Forms.PictureBox();
            this.mainBorder0 = new System.Windows.Forms.PictureBox();
            this.mainBorder3 = new System.Windows.Forms.PictureBox();
            this.pbLogoMain = new System.Windows.Forms.PictureBox();
            this.timerClose1 = new System.Windows.Forms.Timer(this.components);
            this.timerClose2 = new System.Windows.Forms.Timer(this.components);
            this.timerOpenAttachedPopup = new System.Windows.Forms.Timer(this.components);
            this.timerFlushMemory = new System.Windows.Forms.Timer(this.components);
            this.pnlResize = new System.Windows.Forms.PictureBox();
            this.timerFolderFix = new System.Windows.Forms.Timer(this.components);
            this.timerUpdatePlaylist = new System.Windows.Forms.Timer(this.components);
            this.cpuInfo = new Clip.CustomControls.Mini.CPUInfo();
            this.timerReversibleFrame = new System.Windows.Forms.Timer(this.components);
            this.timerCheckFolderHack = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mainBorder4
            // 
            this.mainBorder4.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mainBorder4.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder4.Image")));
            this.mainBorder4.Location = new System.Drawing.Point(148, 52);
            this.mainBorder4.Name = "mainBorder4";
            this.mainBorder4.Size = new System.Drawing.Size(9, 9);
            this.mainBorder4.TabIndex = 41;
            this.mainBorder4.TabStop = false;
            // 
            // mainBorder5
            // 
            this.mainBorder5.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainBorder5.BackgroundImage")));
            this.mainBorder5.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.mainBorder5.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder5.Image")));
            this.mainBorder5.Location = new System.Drawing.Point(132, 52);
            this.mainBorder5.Name = "mainBorder5";
            this.mainBorder5.Size = new System.Drawing.Size(9, 9);
            this.mainBorder5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mainBorder5.TabIndex = 40;
            this.mainBorder5.TabStop = false;
            this.mainBorder5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseUp);
            this.mainBorder5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseMove);
            this.mainBorder5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseDown);
            // 
            // mainBorder6
            // 
            this.mainBorder6.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder6.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mainBorder6.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder6.Image")));
            this.mainBorder6.Location = new System.Drawing.Point(116, 52);
            this.mainBorder6.Name = "mainBorder6";
            this.mainBorder6.Size = new System.Drawing.Size(9, 9);
            this.mainBorder6.TabIndex = 39;
            this.mainBorder6.TabStop = false;
            // 
            // mainBorder7
            // 
            this.mainBorder7.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainBorder7.BackgroundImage")));
            this.mainBorder7.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mainBorder7.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder7.Image")));
            this.mainBorder7.Location = new System.Drawing.Point(116, 36);
            this.mainBorder7.Name = "mainBorder7";
            this.mainBorder7.Size = new System.Drawing.Size(9, 9);
            this.mainBorder7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mainBorder7.TabIndex = 38;
            this.mainBorder7.TabStop = false;
            // 
            // mainBorder2
            // 
            this.mainBorder2.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mainBorder2.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder2.Image")));
            this.mainBorder2.Location = new System.Drawing.Point(148, 20);
            this.mainBorder2.Name = "mainBorder2";
            this.mainBorder2.Size = new System.Drawing.Size(9, 9);
            this.mainBorder2.TabIndex = 36;
            this.mainBorder2.TabStop = false;
            // 
            // mainBorder1
            // 
            this.mainBorder1.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainBorder1.BackgroundImage")));
            this.mainBorder1.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.mainBorder1.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder1.Image")));
            this.mainBorder1.Location = new System.Drawing.Point(132, 20);
            this.mainBorder1.Name = "mainBorder1";
            this.mainBorder1.Size = new System.Drawing.Size(9, 9);
            this.mainBorder1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mainBorder1.TabIndex = 35;
            this.mainBorder1.TabStop = false;
            this.mainBorder1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseUp);
            this.mainBorder1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseMove);
            this.mainBorder1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseDown);
            // 
            // mainBorder0
            // 
            this.mainBorder0.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder0.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mainBorder0.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder0.Image")));
            this.mainBorder0.Location = new System.Drawing.Point(116, 20);
            this.mainBorder0.Name = "mainBorder0";
            this.mainBorder0.Size = new System.Drawing.Size(9, 9);
            this.mainBorder0.TabIndex = 34;
            this.mainBorder0.TabStop = false;
            // 
            // mainBorder3
            // 
            this.mainBorder3.BackColor = System.Drawing.Color.FromArgb(222, 222, 221);
            this.mainBorder3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainBorder3.BackgroundImage")));
            this.mainBorder3.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.mainBorder3.Image = ((System.Drawing.Image)(resources.GetObject("mainBorder3.Image")));
            this.mainBorder3.Location = new System.Drawing.Point(148, 36);
            this.mainBorder3.Name = "mainBorder3";
            this.mainBorder3.Size = new System.Drawing.Size(9, 9);
            this.mainBorder3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mainBorder3.TabIndex = 37;
            this.mainBorder3.TabStop = false;
            this.mainBorder3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseUp);
            this.mainBorder3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseMove);
            this.mainBorder3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainBorder_MouseDown);
            // 
            // pbLogoMain
            // 
            this.pbLogoMain.Image = ((System.Drawing.Image)(resources.GetObject("pbLogoMain.Image")));
            this.pbLogoMain.Location = new System.Drawing.Point(4, 4);
            this.pbLogoMain.Name = "pbLogoMain";
            this.pbLogoMain.Size = new System.Drawing.Size(78, 40);
            this.pbLogoMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogoMain.TabIndex = 80;
            this.pbLogoMain.TabStop = false;
            // 
            // timerClose1
            // 
            this.timerClose1.Tick += new System.EventHandler(this.timerClose1_Tick);
            // 
            // timerClose2
            // 
            this.timerClose2.Tick += new System.EventHandler(this.timerClose2_Tick);
            // 
            // timerOpenAttachedPopup
            // 
            this.timerOpenAttachedPopup.Tick += new System.EventHandler(this.timerOpenAttachedPopup_Tick);
            // 
            // timerFlushMemory
            // 
            this.timerFlushMemory.Interval = 2000;
            this.timerFlushMemory.Tick += new System.EventHandler(this.timerFlushMemory_Tick);
            // 
            // pnlResize
            // 
            this.pnlResize.BackColor = System.Drawing.Color.Red;
            this.pnlResize.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pnlResize.Image = ((System.Drawing.Image)(resources.GetObject("pnlResize.Image")));
            this.pnlResize.Location = new System.Drawing.Point(88, 20);
            this.pnlResize.Name = "pnlResize";
            this.pnlResize.Size = new System.Drawing.Size(20, 20);
            this.pnlResize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pnlResize.TabIndex = 87;
            this.pnlResize.TabStop = false;
            this.pnlResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlResize_MouseUp);
            this.pnlResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlResize_MouseMove);
            this.pnlResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlResize_MouseDown);
            // 
            // timerFolderFix
            // 
            this.timerFolderFix.Interval = 1000;
            this.timerFolderFix.Tick += new System.EventHandler(this.timerFolderFix_Tick);
            // 
            // timerUpdatePlaylist
            // 
            this.timerUpdatePlaylist.Interval = 1000;
            this.timerUpdatePlaylist.Tick += new System.EventHandler(this.timerUpdatePlaylist_Tick);
            // 
            // cpuInfo
            // 
            this.cpuInfo.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.cpuInfo.CPULoad = 12;
            this.cpuInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpuInfo.Location = new System.Drawing.Point(88, 8);
            this.cpuInfo.Name = "cpuInfo";
            this.cpuInfo.Size = new System.Drawing.Size(76, 8);
            this.cpuInfo.TabIndex = 197;
            // 
            // timerReversibleFrame
            // 
            this.timerReversibleFrame.Interval = 50;
            this.timerReversibleFrame.Tick += new System.EventHandler(this.timerReversibleFrame_Tick);
            // 
            // timerCheckFolderHack
            // 
            this.timerCheckFolderHack.Enabled = true;
            this.timerCheckFolderHack.Interval = 2000;
            this.timerCheckFolderHack.Tick += new System.EventHandler(this.timerCheckFolderHack_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            this.ClientSize = new System.Drawing.Size(232, 164);
            this.Controls.Add(this.cpuInfo);
            this.Controls.Add(this.pnlResize);
            this.Controls.Add(this.pbLogoMain);
            this.Controls.Add(this.mainBorder6);
            this.Controls.Add(this.mainBorder7);
            this.Controls.Add(this.mainBorder2);
            this.Controls.Add(this.mainBorder1);
            this.Controls.Add(this.mainBorder0);
            this.Controls.Add(this.mainBorder4);
            this.Controls.Add(this.mainBorder5);
            this.Controls.Add(this.mainBorder3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Clips Popup Video";
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.Enter += new System.EventHandler(this.MainForm_Enter);
            this.ResumeLayout(false);

		}


		#endregion

		/// <summary>
		/// Builds the runtime panes and services and wires them together; reading this.Handle
		/// creates the native window if it does not exist yet. Order matters: ClipMaster and
		/// FileCache are connected and initialized before the controls and events that depend on
		/// them, ObjectControl receives every pane before its Initialize, and the thumbnail
		/// generator is launched only after FileCache has registered the handle.
		/// </summary>
		private void InitializeCustomControls()
		{
			this.SuspendLayout();
			clipMaster = new Clip.ClipMaster();
			// Registers this window's handle with the popup controller, so copy-data messages from
			// the popup process arrive here; message handling is switched on right after.
			clipMaster.PopUpControl.PopupController_LoadCopyData(this.Handle);
			clipMaster.PopUpControl.EnableInterProcessMessages = true;

			fileCache = new Clip.Components.FileCache();
			this.ThumbnailObject = new CYSADEX.Clips.ThumbnailObj();
			this.ThumbnailObject.LoadCopyData_InterProcess(this.Handle);

			this.headerViewer = new Clip.CustomControls.HeaderCtrl();
			this.folderTreeViewer = new FolderTreeCtrl();
			this.playListManagerViewer = new Clip.CustomControls.PlayListManagerCtrl();

			this.ThumbnailObject2 = new CYSADEX.Clips.ThumbnailObj();
			this.ThumbnailObject2.LoadCopyData_InterProcess(this.Handle);
			this.videoThumbViewer = new Clip.CustomControls.ThumbViewerCtrl();

			this.objControl = new Clip.Components.ObjectControl();

			this.cbVertical0 = new Clip.CustomControls.ControlBarVertical();
			this.cbHorizontal0 = new Clip.CustomControls.ControlBarHorizontal();

			// 
			// fileCache
			// 
			this.fileCache.ConnectClipMaster(ref this.clipMaster);

			// 
			// pnlControlBar0
			// 
			this.cbHorizontal0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlControlBarCol0_MouseDown);
			this.cbHorizontal0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlControlBarCol0_MouseUp);
			this.cbHorizontal0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlControlBarCol0_MouseMove);

			// 
			// pnlControlBar
			// 
			this.cbVertical0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlControlBarCol0_MouseDown);
			this.cbVertical0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlControlBarCol0_MouseUp);
			this.cbVertical0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlControlBarCol0_MouseMove);

			// 
			// clipMaster
			// 

			this.clipMaster.MainForm = this;
			this.clipMaster.Initialize();
			// 
			// headerViewer
			// 
			this.headerViewer.ClipMaster = this.clipMaster;
			this.headerViewer.MainForm = this;
			this.headerViewer.Visible = false;
			this.headerViewer.Top = 0;
			this.headerViewer.Left = 0;
			this.headerViewer.MenuDropDownEvent += new Clip.CustomControls.OnMenuDropDownEvent(this.menuDropDownButtonEvent);
			// Setting Parent adds the header to this form's controls. It sits at 0,0, so
			// header-relative coordinates equal form client coordinates, which PreFilterMessage
			// and menuDropDownButtonEvent rely on.
			this.headerViewer.Parent = this;
			// 
			// videoThumbViewer
			// 
			// *** Calls to the events here have to made after the initialize calls for fileCache and clpMaster 
			// *** because within the Init(s) the classes are connected/conferencing with each other
			this.headerViewer.bmClose.Click += new System.EventHandler(this.allButton_Click);
			this.headerViewer.bmMin.Click += new System.EventHandler(this.allButton_Click);
			this.headerViewer.SetMultiPlayListButtonsDisplay();

			this.videoThumbViewer.ClipMaster = this.clipMaster;
			this.videoThumbViewer.FileCache = this.fileCache;
			this.videoThumbViewer.ThumbObject = this.ThumbnailObject2;
			this.videoThumbViewer.Visible = false;
			this.videoThumbViewer.Parent = this;
			this.videoThumbViewer.BringToFront();
			this.videoThumbViewer.SetUpToolTips();
			// 
			// folderTreeViewer
			// 
			this.folderTreeViewer.ClipMaster = this.clipMaster;
			this.folderTreeViewer.ObjControl = this.objControl;
			this.folderTreeViewer.Visible = true;
			this.folderTreeViewer.Parent = this;
			this.folderTreeViewer.FormLoad();

			// 
			// pnlControlBar
			//
			this.cbVertical0.Parent = this;
			this.cbHorizontal0.Parent = this;
			this.cbHorizontal0.Visible = true;
			this.cbHorizontal0.BringToFront();

			// 
			// playListManagerViewer
			// 
			playListManagerViewer = new Clip.CustomControls.PlayListManagerCtrl();
			// 
			// playListManager control (the video thumbs viewer)
			// 
			this.playListManagerViewer.ClipMaster = this.clipMaster;
			this.playListManagerViewer.FileCache = this.fileCache;
			this.playListManagerViewer.ThumbObject = this.ThumbnailObject;
			// The saved sort setting from GlobalValues is cast to the manager's SortStateType, so
			// the playlists load in the last used order.
			this.playListManagerViewer.LoadAllPlayLists((Clip.CustomControls.PlayListManagerCtrl.SortStateType)this.clipMaster.GlobalValues.SAVEXML_PlayListLastSort);
			this.Controls.Add(this.playListManagerViewer);
			this.playListManagerViewer.BringToFront();

			this.folderTreeViewer.NewFolderSelected += new OnGetImageEventHandeler(this.folderTreeViewer_NewFolderSelected);
			// When FileCache is ready for the first directory, it calls straight into the thumbs
			// viewer's initial load.
			this.fileCache.InitialThumbViewerLoad += new Clip.Components.OnReadyToDoInitialThumbViewerLoad(this.videoThumbViewer.DoIntialThumbViewerLoad);

			this.videoThumbViewer.OnHistoryButtonClick += new Clip.CustomControls.OnHistoryButtonClickEvent(this.videoThumbViewer_OnHistoryButtonClick);
			this.videoThumbViewer.OnFolderDoubleClick += new Clip.CustomControls.OnFolderDoubleClickEvent(this.videoThumbViewer_OnFolderDoubleClick);
			// A new thumb from the popup is delivered to the thumbs viewer items and to
			// ThumbnailObject, in this order of subscription.
			this.clipMaster.PopUpControl.OnReceivedFromPopupNewThumb += new Clip.Components.OnReceivedFromPopupNewThumbEvent(this.videoThumbViewer.viewVideoThumbsItems.UpdateThumbInfo);
			this.clipMaster.PopUpControl.OnReceivedFromPopupNewThumb += new Clip.Components.OnReceivedFromPopupNewThumbEvent(this.ThumbnailObject.NewThumbnailCreated);
			this.clipMaster.PopUpControl.OnAttachedPopupResize += new Clip.Components.OnAttachedPopupResizeEvent(this.PopUpControl_OnAttachedPopupResize);
			this.clipMaster.PopUpControl.OnReceiveAttachedPopupNotVisible += new Clip.Components.OnReceiveAttachedPopupNotVisibleEvent(this.PopUpControl_OnReceiveAttachedPopupNotVisible);

			this.playListManagerViewer.OnGoToSourceDirectory += new Clip.CustomControls.Mini.OnGoToSourceDirectoryHandler(this.playListManagerViewer_OnGoToSourceDirectory);

			this.clipMaster.PopUpControl.OnPlayListNew += new Clip.Components.OnPlayListNewHandler(OnPlayListNew_Message);
			// Playlist updates go straight to the manager, while new playlists go through
			// OnPlayListNew_Message and a timer.
			this.clipMaster.PopUpControl.OnPlayListUpdate += new Clip.Components.OnPlayListUpdateHandler(playListManagerViewer.UpdateOnePlayList);
			this.clipMaster.PopUpControl.OnDoMoveMainForm += new Clip.Components.OnDoMoveMainFormHandler(this.PopUpControl_OnDoMoveMainForm);
			this.clipMaster.PopUpControl.OnSetMainFormActive += new Clip.Components.OnSetMainFormActiveHandler(this.PopUpControl_OnSetMainFormActive);
			// 
			// objControl
			// 
			this.objControl.pbLogoMain = pbLogoMain;
			this.objControl.ClipMaster = this.clipMaster;
			this.objControl.HeaderPanelCtrl = this.headerViewer;
			this.objControl.VideoThumbsViewerCtrl = this.videoThumbViewer;
			this.objControl.FolderTreeCtrl = this.folderTreeViewer;
			this.objControl.cbHorizontal0 = this.cbHorizontal0;
			this.objControl.cbVertical0 = this.cbVertical0;
			this.objControl.PlayListManagerControl = this.playListManagerViewer;
			this.objControl.CPU = this.cpuInfo;
			this.objControl.MainBorder0 = mainBorder0;
			this.objControl.mainBorder1 = mainBorder1;
			this.objControl.mainBorder2 = mainBorder2;
			this.objControl.mainBorder3 = mainBorder3;
			this.objControl.mainBorder4 = mainBorder4;
			this.objControl.mainBorder5 = mainBorder5;
			this.objControl.mainBorder6 = mainBorder6;
			this.objControl.mainBorder7 = mainBorder7;
			this.objControl.MainForm = this;
			// ObjectControl later handles layout through DoResize and DoControlBarAction, so every
			// pane and border reference must be assigned before this call.
			this.objControl.Initialize();

			// The border pictures are 9 px square in InitializeComponent, so both thickness values
			// become 9.
			this.clipMaster.FormEdge_Thickness = this.mainBorder0.Width;
			this.clipMaster.FormEdge_Popup_Thickness = this.mainBorder0.Width;
			this.ResumeLayout();

			this.menuDropDownTop.Visible = false;
			this.menuDropDownTop.ClipMaster = this.clipMaster;
			this.Controls.Add(this.menuDropDownTop);
			this.menuDropDownTop.BringToFront();
			this.menuDropDownTop.TopMenuAction += new Clip.CustomControls.Mini.OnTopMenuAction(this.menuDropDownTop_TopMenuAction);
			// FileCache registers the handle for copy-data before the thumbnail generator is
			// launched, so the generator's messages have a target.
			this.fileCache.LoadCopyData_InterProcess(this.Handle);
			this.fileCache.LaunchThumbGenerator();
			// Seeds the tracked size, so the first corner-grip mouse-down draws a frame that
			// matches the window.
			frmWidth = this.Width;
			frmHeight = this.Height;
			// Rounds half of (outer width minus client width); for example, 808 and 800 would give
			// 4.
			this.edgeThickness = System.Convert.ToInt32((this.Width - this.ClientSize.Width) / 2.0f);

			playListManagerViewer.SetToolTips();
		}

		/// <summary>
		/// Message filter hook that hides the top drop-down when the left button goes down anywhere
		/// outside it and outside the File, Options and Help header buttons; clicks on those
		/// buttons are left to menuDropDownButtonEvent. It always returns false, so no message is
		/// swallowed, and any exception is ignored so a failed check cannot break message dispatch.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			try
			{
				if (!this.IsDisposed)
				{
					if (m.Msg == WM_LBUTTONDOWN)
					{
						if (this.menuDropDownTop.IsDisposed == false)
						{
							// The mouse position is converted to form client coordinates and
							// compared with the menu and header-button bounds; the header-relative
							// button bounds match only because the header sits at 0,0.
							if (!this.menuDropDownTop.Bounds.Contains(PointToClient(Control.MousePosition)))
							{
								if (!this.headerViewer.bmTopMenuFile.Bounds.Contains(PointToClient(Control.MousePosition)))
								{
									if (!this.headerViewer.bmTopMenuOptions.Bounds.Contains(PointToClient(Control.MousePosition)))
									{
										if (!this.headerViewer.bmTopMenuHelp.Bounds.Contains(PointToClient(Control.MousePosition)))
										{
											this.menuDropDownTop.Visible = false;
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Runs the UserForo check with a ZFD1 key and maps its state to a code that MainForm_Load
		/// reads: 110 on Purchased (this also sets GlobalValues.Activated), 120 on TrialPeriod, and
		/// 100 for any other state. Exceptions propagate to the catch in MainForm_Load.
		/// </summary>
		private int ForoCheck()
		{
			int result = 100;
			UserForo userChecks = new UserForo(303030);
			ZFD1 mainKey = new ZFD1();
			UserForo.CSTUIF stateCheck = UserForo.CSTUIF.Invalid;

			userChecks.SetKey(mainKey);
			stateCheck = userChecks.CheckIn();
			if (stateCheck == UserForo.CSTUIF.Purchased)
			{
				result = 110;
				this.clipMaster.GlobalValues.Activated = true;
			}
			else if (stateCheck == UserForo.CSTUIF.TrialPeriod)
				result = 120;

			return result;
		}
		/// <summary>
		/// When ClipMaster reports an Activation update, marks the product activated and hides the
		/// buy-now button; other update types are ignored.
		/// </summary>
		private void ApplicationUpdates_EventHandler(ClipMaster.ApplicationUpdatesType AU)
		{
			if (AU == ClipMaster.ApplicationUpdatesType.Activation)
			{
				this.headerViewer.ShowBuyNow = false;
				this.clipMaster.GlobalValues.Activated = true;
			}
		}

		/// <summary>
		/// Starts the staged shutdown instead of closing at once: timerClose1 closes the popups,
		/// then timerClose2 stops the thumbnail generator, saves settings and closes the form.
		/// Calling it again only re-enables the same timer.
		/// </summary>
		private void closeMainForm()
		{
			this.timerClose1.Enabled = true;
		}

		private void PopUpControl_OnReceiveAttachedPopupNotVisible(bool visible)
		{
		}

		private void bmFlyoutAttachedPopup_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Positions the form from the saved location, closes the splash, then acts on the
		/// ForoCheck code. 100 starts the program at PathClipsStartup under the startup folder and
		/// always begins shutdown, even if the start fails; 110 continues; 120 shows buy-now. An
		/// exception from the check shows a message and also begins shutdown. The memory-flush and
		/// folder-fix timers start in every case.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.Location = this.clipMaster.LocationClipMain;
			this.headerViewer.SetupToolTips();
			this.fileCache.SendCloseSplash();
			try
			{
				int result = this.ForoCheck();

				switch (result)
				{
					case 100:
						{
							try
							{
								System.Diagnostics.Process.Start(Application.StartupPath + this.clipMaster.PathClipsStartup);
							}
							catch
							{ }
							finally
							{
								this.closeMainForm();
							}
							break;
						}
					case 110:
						break;
					case 120:
						{
							this.headerViewer.ShowBuyNow = true;
						}
						break;

				}

			}
			catch (Exception err)
			{
				MessageBox.Show("There was a problem with your keycode. Please reinstall Clips. \n" + err.Message.ToString());
				this.closeMainForm();
			}


			timerFlushMemory.Enabled = true;

			timerFolderFix.Enabled = true;
		}

		private void popupControlAutoViewer_ChangeAutoPopupSetting()
		{
			// Passes the form's right edge and top, so the popup is placed against that corner.
			this.clipMaster.PopUpControl.MovePopup(this.Right, this.Top);
		}

		/// <summary>
		/// Records the popup's new size and centres the flyout button vertically against that
		/// height, just right of the playlist manager; for example, height 600 and a 40 px button
		/// put it at y 280. The button is made visible on the first report.
		/// </summary>
		private void PopUpControl_OnAttachedPopupResize(System.Drawing.Size theAttachedPopupSize)
		{
			this.attachedPopupSize = theAttachedPopupSize;
			this.bmFlyoutAttachedPopup.Location = new System.Drawing.Point(this.playListManagerViewer.Right + 2, System.Convert.ToInt32((theAttachedPopupSize.Height - this.bmFlyoutAttachedPopup.Height) / 2.0f));
			if (!this.bmFlyoutAttachedPopup.Visible)
			{
				this.bmFlyoutAttachedPopup.Visible = true;
			}

		}
		/// <summary>
		/// objControl is null until InitializeCustomControls assigns it, so layout and the grip
		/// move are skipped before then; the grip is pinned to the bottom-right of the client area.
		/// The popup is repositioned on every resize.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			if (objControl != null)
			{
				objControl.DoResize(this.Size);
				this.pnlResize.Location = new System.Drawing.Point(this.ClientSize.Width - this.pnlResize.Width, this.ClientSize.Height - this.pnlResize.Height);
			}
			this.clipMaster.PopUpControl.MovePopup(this.Right, this.Top);
		}

		private void MainForm_Move(object sender, System.EventArgs e)
		{
			// Each move passes the new right edge and top, so the popup follows the window.
			this.clipMaster.PopUpControl.MovePopup(this.Right, this.Top);
		}

		private void menuDropDownButtonEvent(Clip.CustomControls.HeaderCtrl.TypeTopMenuDropDown whichDropDown, System.Drawing.Point location)
		{
			// The header reports the button location in its own coordinates; adding the header's
			// offset gives the form client position for the drop-down. Only the drop-down state
			// differs between the three cases.
			System.Drawing.Point DropDownLocation = new System.Drawing.Point(location.X + this.headerViewer.Left, location.Y + this.headerViewer.Top);

			if (whichDropDown == Clip.CustomControls.HeaderCtrl.TypeTopMenuDropDown.File)
			{
				this.menuDropDownTop.Location = DropDownLocation;
				this.menuDropDownTop.StateOfDropDown = Clip.CustomControls.Mini.DropDownMenuTop.TypeDropDownState.File;
				this.menuDropDownTop.Visible = true;
			}
			if (whichDropDown == Clip.CustomControls.HeaderCtrl.TypeTopMenuDropDown.Options)
			{
				this.menuDropDownTop.Location = DropDownLocation;
				this.menuDropDownTop.StateOfDropDown = Clip.CustomControls.Mini.DropDownMenuTop.TypeDropDownState.Options;
				this.menuDropDownTop.Visible = true;
			}
			if (whichDropDown == Clip.CustomControls.HeaderCtrl.TypeTopMenuDropDown.Help)
			{
				this.menuDropDownTop.Location = DropDownLocation;
				this.menuDropDownTop.StateOfDropDown = Clip.CustomControls.Mini.DropDownMenuTop.TypeDropDownState.Help;
				this.menuDropDownTop.Visible = true;
			}
		}

		/// <summary>
		/// Exit uses the staged shutdown. Options, Activate and About open modal dialogs, each a
		/// new instance stored in a field. HelpTopics opens HelpClips.chm from the startup folder
		/// and ignores any failure. Open does nothing.
		/// </summary>
		private void menuDropDownTop_TopMenuAction(ClipMaster.TopMenuActionsType MenuAction)
		{
			switch (MenuAction)
			{
				case ClipMaster.TopMenuActionsType.Exit:
					{
						this.closeMainForm();
						break;
					}
				case ClipMaster.TopMenuActionsType.Options:
					{
						this.formOptions = new Clip.Popup.frmOptions();
						this.formOptions.ShowDialog();
						break;
					}
				case ClipMaster.TopMenuActionsType.Open:
					{
						break;
					}
				case ClipMaster.TopMenuActionsType.HelpTopics:
					{
						try
						{
							System.Diagnostics.Process.Start(Application.StartupPath + "\\HelpClips.chm");
						}
						catch
						{ }
						break;
					}
				case ClipMaster.TopMenuActionsType.Activate:
					{
						this.formActivate = new Clip.Popup.frmActivate();
						// A successful activation calls formActivate_OnActivationSuccess, which
						// hides buy-now and sets the activated flag.
						this.formActivate.OnActivationSuccess += new Clip.Popup.OnActivationSuccessEvent(this.formActivate_OnActivationSuccess);
						this.formActivate.ShowDialog();
						break;
					}
				case ClipMaster.TopMenuActionsType.About:
					{
						this.formAbout = new Clip.Popup.frmAbout();
						this.formAbout.ClipMaster = this.clipMaster;

						// The About form is given ClipMaster before it sizes and positions itself.
						this.formAbout.SizeAndPositionAll();
						this.formAbout.ShowDialog();
						break;
					}
				default:
					break;
			}
		}


		private void formActivate_OnActivationSuccess()
		{
			this.headerViewer.ShowBuyNow = false;
			this.clipMaster.GlobalValues.Activated = true;
		}
		/// <summary>
		/// The main form has been selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_Enter(object sender, EventArgs e)
		{
			this.folderTreeViewer.Invalidate();
			this.headerViewer.Invalidate();
			this.videoThumbViewer.Invalidate();
			this.folderTreeViewer.Invalidate();
			this.playListManagerViewer.Invalidate();
		}
		/// <summary>
		/// Method is used to redraw the component that has the focus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			this.folderTreeViewer.Invalidate();

			this.folderTreeViewer.Invalidate();
			this.headerViewer.Invalidate();
			this.videoThumbViewer.Invalidate();
			this.folderTreeViewer.Invalidate();
			this.playListManagerViewer.Invalidate();
		}

		/// <summary>
		/// Screen point where a control bar's rubber-band line is anchored. For the vertical bar it
		/// sits below the header at Left plus edgeThickness and Top plus header height plus
		/// non-client height; for example, Left 100, Top 50, a 40 px header and the borderless form
		/// give (100, 90). The horizontal bar is anchored at the form's top, and any other sender
		/// gives (0,0).
		/// </summary>
		private System.Drawing.Point locationRec(object sender)
		{
			System.Drawing.Point point = new Point(0, 0);
			if (sender.Equals(cbVertical0))
			{
				point = new Point(Left + edgeThickness, Top + headerViewer.Height + (Height - ClientSize.Height));
			}
			else if (sender.Equals(cbHorizontal0))
			{
				point = new Point(Left + edgeThickness, Top + Height - ClientSize.Height);
			}
			return point;
		}

		/// <summary>
		/// Turns the tracked rectangle into the ends of the rubber-band line of a control bar.
		/// </summary>
		private void startEndPoint(System.Drawing.Rectangle rect, out System.Drawing.Point start, out System.Drawing.Point end, bool horiz)
		{
			// A horizontal line runs along the bottom of the rectangle, a vertical one down its
			// right side.
			if (horiz)
			{
				start = new Point(rect.Left, rect.Bottom);
				end = new Point(rect.Right, rect.Bottom);
			}
			else
			{
				start = new Point(rect.Right, rect.Top);
				end = new Point(rect.Right, rect.Bottom);
			}
		}

		/// <summary>
		/// Starts a control-bar drag: clears the tracked sizes and draws a line from a zero-size
		/// rectangle. XOR drawing means drawing the same line again removes it, so each draw must
		/// be paired with a matching one.
		/// </summary>
		private void pnlControlBarCol0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			controlBar0_Move = true;

			frmWidth = 0;
			frmHeight = 0;
			frmLastWidth = 0;
			frmLastHeight = 0;

			// We need to set our form rectangle location - otherwise the reversible topline wont fit
			// up against our control bar or windows borders
			frmRectangle.Location = locationRec(sender);
			frmRectangle.Size = new System.Drawing.Size(frmWidth, frmHeight);


			System.Drawing.Point start = new Point(0, 0);
			System.Drawing.Point end = new Point(0, 0);

			bool horiz = true;
			if (sender.Equals(cbVertical0))
			{
				horiz = false;
			}
			// startEndPoint turns the rectangle into the line's endpoints; horiz selects the
			// horizontal or vertical case.
			startEndPoint(frmRectangle, out start, out end, horiz);

			System.Windows.Forms.ControlPaint.DrawReversibleLine(start, end, System.Drawing.Color.Empty);
		}

		/// <summary>
		/// Ends a drag: redraws the line at frmWidth and frmHeight to erase it, then asks
		/// ObjectControl to move the bar. The size checks skip the action when no move happened,
		/// since MouseDown left both at 0.
		/// </summary>
		private void pnlControlBarCol0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			controlBar0_Move = false;
			frmIsResizing = false;

			// We need to set our form rectangle location - otherwise the reversible topline wont fit
			// up against our control bar or windows borders
			frmRectangle.Location = locationRec(sender);
			frmRectangle.Size = new System.Drawing.Size(frmWidth, frmHeight);


			System.Drawing.Point start = new Point(0, 0);
			System.Drawing.Point end = new Point(0, 0);

			bool horiz = true;
			if (sender.Equals(cbVertical0))
			{
				horiz = false;
			}
			startEndPoint(frmRectangle, out start, out end, horiz);

			System.Windows.Forms.ControlPaint.DrawReversibleLine(start, end, System.Drawing.Color.Empty);
			
			// If we resized from the top much (not left right from the bottom) the use the frmHeight directly
			// otherwise offset the frmHeight just by the stuff we won't measure because of our client area
			// offset - this is become of a slight discrepancy between getting the mouse coordinates vs the actual
			// window bounds when the mouse was outside the window (this is a win form limitation I read somewhere)
			if (frmHeight > 0 && sender.Equals(cbHorizontal0))
			{
				// The value passed is the drop height minus the header, edge, tree and bar
				// heights; for example, frmHeight 500, header 40, edge 0, tree 300 and bar 6 give
				// 154. The vertical bar uses widths the same way, with no header term.
				this.objControl.DoControlBarAction(Clip.Components.ObjectControl.ControlBarActionType.RowBar0,
					0, frmHeight - headerViewer.Height - edgeThickness - folderTreeViewer.Height - cbHorizontal0.Height);
			}
			else if (sender.Equals(cbVertical0) && frmWidth > 0)
			{
				this.objControl.DoControlBarAction(Clip.Components.ObjectControl.ControlBarActionType.ColBar0,
					frmWidth - edgeThickness - folderTreeViewer.Width - cbVertical0.Width, 0);
			}
			// Zeroing here keeps the next drag from redrawing a line that is no longer on screen.
			frmWidth = 0;
			frmHeight = 0;
			frmLastWidth = 0;
			frmLastHeight = 0;

		}

		/// <summary>
		/// Tracks only while the left button is held. The mouse position is measured from the
		/// form's screen top-left, then clamped: width to 150 through client width minus 150,
		/// height to 200 through client height minus 200. The lower bound is checked first, so on a
		/// form under 300 wide a small value stays at 150. The horizontal bar fixes the width to
		/// the client width and tracks the height; the vertical bar tracks the width with a fixed
		/// height of the bar plus one border piece.
		/// </summary>
		private void pnlControlBarCol0_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				int newWidth = (Control.MousePosition.X - this.Location.X);
				int newHeight = (Control.MousePosition.Y - this.Location.Y);

				int offset = 150;
				if (newWidth < offset)
				{
					newWidth = offset;
				}
				else if (newWidth > this.ClientSize.Width - offset)
				{
					newWidth = this.ClientSize.Width - offset;
				}
				offset = 200;
				if (newHeight < offset)
				{
					newHeight = offset;
				}
				else if (newHeight > this.ClientSize.Height - offset)
				{
					newHeight = this.ClientSize.Height - offset;
				}

				if (sender.Equals(cbHorizontal0))
				{
					frmWidth = this.ClientSize.Width;
					frmHeight = newHeight;
				}
				else if (sender.Equals(cbVertical0))
				{
					frmWidth = newWidth;
					frmHeight = cbVertical0.Height + mainBorder0.Height;
				}

				if (frmLastWidth == 0)
				{
					frmLastWidth = frmWidth;
				}
				if (frmLastHeight == 0)
				{
					frmLastHeight = frmHeight;
				}
				// We need to set our form rectangle location - otherwise the reversible topline wont fit
				// up against our control bar or windows borders
				frmRectangle.Location = locationRec(sender);
				frmRectangle.Size = new System.Drawing.Size(frmLastWidth, frmLastHeight);

				frmIsResizing = true;

				System.Drawing.Point start = new Point(0, 0);
				System.Drawing.Point end = new Point(0, 0);

				// delete the old line b/4 we draw the new one
				bool horiz = true;
				if (sender.Equals(cbVertical0))
				{
					horiz = false;
				}
				startEndPoint(frmRectangle, out start, out end, horiz);

				// Redraws the previous line at the last size to remove it; the draw below shows
				// the line at the new size.
				System.Windows.Forms.ControlPaint.DrawReversibleLine(start, end, System.Drawing.Color.Empty);

				frmLastWidth = frmWidth;
				frmLastHeight = frmHeight;

				// We need to set our form rectangle location - otherwise the reversible topline wont fit
				// up against our control bar or windows borders
				frmRectangle.Location = locationRec(sender);

				frmRectangle.Size = new System.Drawing.Size(frmWidth, frmHeight);


				horiz = true;
				if (sender.Equals(cbVertical0))
				{
					horiz = false;
				}
				startEndPoint(frmRectangle, out start, out end, horiz);

				System.Windows.Forms.ControlPaint.DrawReversibleLine(start, end, System.Drawing.Color.Empty);
			}
		}
		private void MainForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The border pictures are repainted whenever the form paints.
			this.mainBorder0.Invalidate();
			this.mainBorder1.Invalidate();
			this.mainBorder2.Invalidate();
			this.mainBorder3.Invalidate();
			this.mainBorder4.Invalidate();
			this.mainBorder5.Invalidate();
			this.mainBorder6.Invalidate();
			this.mainBorder7.Invalidate();
		}
		/// <summary>
		/// Draws the first rubber-band frame at the form's size (frmWidth, frmHeight). For a
		/// top-edge drag the frame is anchored at the bottom-right and given a negative size, so it
		/// extends up and left; for example, Right 900, Bottom 700 and size 800x600 cover 100,100
		/// to 900,700.
		/// </summary>
		private void pnlResize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x, y;

			int mult = 1;
			if (resizeTop)
			{
				x = this.Right;
				y = this.Bottom;
				mult = -1;
			}
			else
			{
				x = this.Left;
				y = this.Top;
				mult = 1;
			}

			frmWidth = this.Width;
			frmHeight = this.Height;
			frmRectangle.Location = new System.Drawing.Point(x, y);
			frmRectangle.Size = new System.Drawing.Size(mult * frmWidth, mult * frmHeight);
			System.Windows.Forms.ControlPaint.DrawReversibleFrame(frmRectangle, System.Drawing.Color.Empty, System.Windows.Forms.FrameStyle.Thick);
		}
		/// <summary>
		/// Erases the last frame by redrawing it at the anchor with the size still held in
		/// frmRectangle, then applies the tracked size. The 400 fallbacks apply only when the form
		/// is already below 400 in that dimension. For a top drag, Top moves up by the height
		/// gained so the bottom edge stays put: height 600 to 640 moves Top from 100 to 60. All
		/// edge flags are cleared at the end.
		/// </summary>
		private void pnlResize_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x, y;
			if (resizeTop)
			{
				x = this.Right;
				y = this.Bottom;
			}
			else
			{
				x = this.Left;
				y = this.Top;
			}
			frmIsResizing = false;
			frmRectangle.Location = new System.Drawing.Point(x, y);
			System.Windows.Forms.ControlPaint.DrawReversibleFrame(frmRectangle, System.Drawing.Color.Empty, System.Windows.Forms.FrameStyle.Thick);
			// Then change the size

			int newWidth = 0;
			int newHeight = 0;
			if (this.Width >= 400)
			{
				newWidth = frmWidth;
			}
			else
			{
				newWidth = 400;
			}
			if (this.Height >= 400)
			{
				newHeight = frmHeight;
			}
			else
			{
				newHeight = 400;
			}

			if (resizeTop)
			{
				int diff = newHeight - this.Height;
				this.Top -= diff;
			}
			this.Size = new System.Drawing.Size(newWidth, newHeight);
			resizeBottom = false;
			resizeTop = false;
			resizeRight = false;
		}
		/// <summary>
		/// Computes the proposed size from the active edge. The right edge follows the mouse
		/// horizontally only, the bottom edge vertically only, the top edge vertically with the
		/// height grown by how far the mouse is above Top, and the corner grip both ways. For
		/// example, a top drag with Height 600, Top 100 and the mouse at y 60 gives 640. Results
		/// are raised to at least 400 wide and 500 high before being stored.
		/// </summary>
		private void pnlResize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The LEFT-click must be depressed
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				int x, y;

				int mult = 1;
				if (resizeTop)
				{
					x = this.Right;
					y = this.Bottom;
					mult = -1;
				}
				else
				{
					x = this.Left;
					y = this.Top;
					mult = 1;
				}

				int newWidth, newHeight;

				// Each edge flag turns off the dimension that edge does not move.
				bool widthFollowsMouse = true, heightFollowsMouse = true;
				if (resizeBottom || resizeRight || resizeTop)
				{
					if (resizeBottom == true)
					{
						widthFollowsMouse = false;
					}
					if (resizeRight == true)
					{
						heightFollowsMouse = false;
					}
					if (resizeTop == true)
					{
						widthFollowsMouse = false;
					}
				}
				if (widthFollowsMouse)
				{
					newWidth = (Control.MousePosition.X - this.Location.X);
				}
				else
				{
					newWidth = this.Width;
				}

				if (heightFollowsMouse)
				{
					if (resizeBottom == true)
					{
						newHeight = (Control.MousePosition.Y - this.Location.Y);
					}
					else if (resizeTop == true)
					{
						newHeight = this.Height + (this.Top - Control.MousePosition.Y);
					}
					else
					{
						newHeight = (Control.MousePosition.Y - this.Location.Y);
					}
				}
				else
				{
					newHeight = this.Height;
				}

				if (newWidth < 400)
				{
					newWidth = 400;
				}
				if (newHeight < 500)
				{
					newHeight = 500;
				}

				frmWidth = newWidth;
				frmHeight = newHeight;

				if (frmLastWidth == 0)
				{
					frmLastWidth = frmWidth;
				}
				if (frmLastHeight == 0)
				{
					frmLastHeight = frmHeight;
				}

				// After the first draw, the previous frame is redrawn at its last size to erase
				// it; on the first move, frmRectangle still holds what MouseDown drew.
				if (frmIsResizing == true)
				{
					// delete the old frame b/4 we draw the new one
					frmRectangle.Location = new System.Drawing.Point(x, y);
					frmRectangle.Size = new System.Drawing.Size(mult * frmLastWidth, mult * frmLastHeight);
				}
				frmIsResizing = true;
				System.Windows.Forms.ControlPaint.DrawReversibleFrame(frmRectangle, System.Drawing.Color.Empty, System.Windows.Forms.FrameStyle.Thick);
				frmLastWidth = frmWidth;
				frmLastHeight = frmHeight;

				frmRectangle.Location = new System.Drawing.Point(x, y);
				frmRectangle.Size = new System.Drawing.Size(mult * frmWidth, mult * frmHeight);
				System.Windows.Forms.ControlPaint.DrawReversibleFrame(frmRectangle, System.Drawing.Color.Empty, System.Windows.Forms.FrameStyle.Thick);
			}
		}

		/// <summary>
		/// Only mainBorder1 (top), mainBorder3 (right) and mainBorder5 (bottom) have these
		/// handlers; each sets its edge flag and then reuses the corner-grip logic.
		/// </summary>
		private void mainBorder_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (sender.Equals(mainBorder3))
			{
				resizeRight = true;
			}
			else if (sender.Equals(mainBorder5))
			{
				resizeBottom = true;
			}
			else if (sender.Equals(mainBorder1))
			{
				resizeTop = true;
			}
			pnlResize_MouseDown(sender, e);
		}

		private void mainBorder_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (sender.Equals(mainBorder3))
			{
				resizeRight = false;
			}
			else if (sender.Equals(mainBorder5))
			{
				resizeBottom = false;
			}

			// pnlResize_MouseUp clears all three flags after applying the size, which also covers
			// the top edge.
			pnlResize_MouseUp(sender, e);
		}

		private void mainBorder_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pnlResize_MouseMove(sender, e);
		}


		/// <summary>
		/// Shared click handler for the header's minimize and close buttons; close goes through the
		/// staged shutdown.
		/// </summary>
		private void allButton_Click(object sender, System.EventArgs e)
		{
			if (sender.Equals(headerViewer.bmMin))
			{
				this.WindowState = FormWindowState.Minimized;
			}
			else if (sender.Equals(headerViewer.bmClose))
			{
				this.closeMainForm();
			}

		}




		/// <summary>
		/// Steps the GlobalValues history back or forward, reloads the directory it now points at,
		/// then refreshes the history buttons and highlights that folder in the tree.
		/// </summary>
		private void videoThumbViewer_OnHistoryButtonClick(bool back)
		{
			this.clipMaster.GlobalValues.MoveThruHistoryList(back);
			this.fileCache.StartLoadSequenceForDirectory(this, new EventArgs());
			this.videoThumbViewer.UpdateHistoryButtons();
			this.folderTreeViewer.ShowFolderAsActive(this.clipMaster.GlobalValues.FolderCurrentPath);
		}

		/// <summary>
		/// Loads the playlist entry's folder and marks the resulting current folder active in the
		/// tree.
		/// </summary>
		private void playListManagerViewer_OnGoToSourceDirectory(string filePath)
		{
			this.fileCache.StartLoadSequenceForDirectory(filePath);
			this.folderTreeViewer.ShowFolderAsActive(this.clipMaster.GlobalValues.FolderCurrentPath);
		}

		private void videoThumbViewer_OnFolderDoubleClick(string newDir)
		{
			// A null folder from the thumbs viewer is ignored; otherwise the tree is told to
			// select it.
			if (newDir != null)
				this.folderTreeViewer.setNewFolderAsActive(newDir);
		}
		private void PopUpControl_OnDoMoveMainForm(int AttachedPopupLeft, int AttachedPopupTop)
		{
		}

		private void PopUpControl_OnSetMainFormActive()
		{
			// Setting TopMost true and then false raises the window above others without leaving
			// it always on top; the popup calls this to bring the main form forward.
			this.TopMost = true;
			this.TopMost = false;
		}

		/// <summary>
		/// First shutdown stage: asks all popups to close, ignoring failures, then hands over to
		/// timerClose2 and disables itself so it fires once.
		/// </summary>
		private void timerClose1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				this.clipMaster.PopUpControl.CloseAllPopups();
			}
			catch { }
			this.timerClose2.Enabled = true;
			this.timerClose1.Enabled = false;

        }
		/// <summary>
		/// Second stage: sends "CloseWindow" with the generator's session id and saves the display
		/// settings; failures are ignored so Close always runs.
		/// </summary>
		private void timerClose2_Tick(object sender, System.EventArgs e)
		{
            try
            {
                fileCache.sendDataItem("CloseWindow", fileCache.ThumbGeneratorSessionGUID);
                clipMaster.GlobalValues.SaveCurrentDisplayModeSettings();
            }
            catch { }

            this.Close();
			this.timerClose2.Enabled = false;

		}

		private void timerOpenAttachedPopup_Tick(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// One-shot: runs 2 s after Load, flushes memory, ignores errors, then disables itself.
		/// </summary>
		private void timerFlushMemory_Tick(object sender, System.EventArgs e)
		{
			try
			{
				CYSADEX.MemoryManagement.FlushMemory();
			}
			catch { }

			this.timerFlushMemory.Enabled = false;
		}

		private void timerFolderFix_Tick(object sender, EventArgs e)
		{
			try
			{
				// Changing the tree width by one and back forces a resize pass on the folder tree
				// one second after Load.
				folderTreeViewer.Width += 1;
				folderTreeViewer.Width -= 1;
				folderHackCount++;
				if (folderHackCount < 2)
				{
					// It should have been set already at this point from windows startup, so we turn it off now
					// because this was just a work around
					timerFolderFix.Enabled = false;
				}
			}
			catch { }
		}
		/// <summary>
		/// Raised by the popup controller; the display update is deferred to a 1 s one-shot timer
		/// that ticks on the UI thread. If several names arrive within that second, only the last
		/// one is shown.
		/// </summary>
		public void OnPlayListNew_Message(string filePathName)
		{
			newPlayListName = filePathName;
			this.timerUpdatePlaylist.Enabled = true;

		}

		private void timerUpdatePlaylist_Tick(object sender, EventArgs e)
		{
			try
			{
				this.playListManagerViewer.UpdatePlayListDisplay(newPlayListName);
			}
			catch { }
			this.timerUpdatePlaylist.Enabled = false;
		}

		private void timerReversibleFrame_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Every 2 s, compares the ActiveX tree's selected folder, lowercased with a trailing
		/// backslash, to FolderCurrentPath lowercased; for example, "C:\Videos" becomes
		/// "c:\videos\" and matches "C:\Videos\". On a mismatch the tree is forced back to
		/// FolderCurrentPath, so the current path wins. Cast or null errors are ignored.
		/// </summary>
		private void timerCheckFolderHack_Tick(object sender, EventArgs e)
		{
			try
			{
				if (((FenviRex._cFolder)folderTreeViewer.ctrlFolderView.SelectedFolder).FullPath.ToString().ToLower() + @"\" != this.clipMaster.GlobalValues.FolderCurrentPath.ToLower())
				{
					object theObject = this.clipMaster.GlobalValues.FolderCurrentPath;
					// seems Clips Shell Win XP is calling SET when it shouldn't
					folderTreeViewer.ctrlFolderView.let_SelectedFolder(ref theObject);
				}
			}
			catch { }
		}

		private void folderTreeViewer_NewFolderSelected(object sender, EventArgs e)
		{

			// The check timer is paused while the load starts, so it cannot push the tree back to
			// the old path mid-change. Re-enabling it also restarts its 2 s interval.
			this.timerCheckFolderHack.Enabled = false;
			this.fileCache.StartLoadSequenceForDirectory();
			this.timerCheckFolderHack.Enabled = true;
		}
		
	}		
}
