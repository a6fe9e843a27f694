/*
 * Runs a borderless video window around an ActiveX player control, with a header bar of bitmap
 * buttons, a playlist panel on the right and a transport control panel below, both of which roll
 * out and back. Clips arrive by drag and drop, a file dialog, playlist XML files or commands on
 * the "DataClassVP" inter-process channel, and all of them pass through addToPlayList, which adds
 * the item to the playlist and starts it when it is to be active. Moving on through the list is
 * polled by timerCycleCheck, which reads stateCycle, stopManual and timerInitiatedNewVideo.
 * Layout, resizing, closing and messages to the main form are put off to one-shot timers that run
 * once and disable themselves, so they happen on a later tick instead of inside the event that
 * asked for them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

namespace ClipsPopup
{
	public partial class PopVideoForm : System.Windows.Forms.Form
	{
		#region "Declarations"
		////////////////////////////////////////////////////////////////
		//Declarations
		
        public static Color ColorPopupBackGround = Color.FromArgb(44, 44, 44);

		/// <summary>
		/// Smallest form width and height the resize grip allows, before the extra room of an
		/// opened playlist or control panel is added.
		/// </summary>
		public const int C_POPUP_VIDEO_MINIMUM_WIDTH = 400;
		public const int C_POPUP_VIDEO_MINIMUM_HEIGHT = 300;
		/// <summary>
		/// Width or height of the strip that a collapsed playlist or control panel still takes up
		/// beside or under the video.
		/// </summary>
		public const int C_ROLLOUT_MENU_BAR_SIZE = 12;
		/// <summary>
		/// Size of the square corner pieces of the outer border; the edge pieces between them are
		/// stretched to fill the rest.
		/// </summary>
		public const int C_EDGE_OUTER_THICKNESS = 9;
		public const int C_BORDER_WIDTH_BETWEEN_PLAYER = 12;
		public const string C_CACHE_FOLDER = "[~clipcache~]";

        /// <summary>
        /// ReleaseCapture followed by SendMessage with WM_NCLBUTTONDOWN and HTCAPTION makes a press
        /// on the header move this borderless form as if its title bar were dragged.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;

        /// <summary>
        /// Drag state for the resize outline: the size last drawn, the size under the mouse, and
        /// whether an outline is already on screen. These are static, so every instance shares them
        /// and they keep their values from one drag to the next.
        /// </summary>
        private static int frmLastWidth = 0;
        private static int frmLastHeight = 0;
        private static int frmWidth = C_POPUP_VIDEO_MINIMUM_WIDTH;
        private static int frmHeight = C_POPUP_VIDEO_MINIMUM_HEIGHT;
        private static bool frmIsResizing = false;

        public enum StateOfPlayListCurrentType
		{
			FirstItem, MiddleItem, EndItem, ZeroItems
		}
		public enum StateOfPlaylistType
		{
			None, History, Playlist, PlaylistChanged
		}
		/// <summary>
		/// Cycle modes read by timerCycleCheck_Tick. CyclePlayList keeps advancing, PlayListOnce
		/// and PlaySelectionOnce stop at the last list item, and NoCycling and CycleActiveClip both
		/// switch the timer off, with the repeat of the active clip left to the player's PlayCount.
		/// </summary>
		public enum StateOfCycleType
		{
			CycleActiveClip, CyclePlayList, PlayListOnce, NoCycling, PlaySelectionOnce
		}
		/// <summary>
		/// Commands passed to changerPlayerSettingsLocal; Run and Play both call the player's Run.
		/// </summary>
		public enum StateOfPlayerType
		{
			Run, Pause, Stop, Play
		}
		public enum PlayerState 
		{
			NotReady, Stopped, Paused, Running
		}

		public enum PopupViewState
		{
			expanded, contracted
		}
		
		/// <summary>
		/// Requests raised by the control panel and the playlist and handled in
		/// mainPlayerControl_DoNewAction; only ToggleMainControl and TogglePlaylist are acted on
		/// while the player state is 0.
		/// </summary>
		public enum ActionType
		{
			PlayPause, Stop, TakePicture, TakeSnapShot, CycleOne, CycleList, CycleNone, BackList, ForwardList, ShowList, VolumeAdjust, Mute, ToggleMainControl, TogglePlaylist
		}
		
		/// <summary>
		/// Pieces 0 to 7 form the outer border clockwise from the top-left corner and are placed by
		/// sizeAndPositionMainBorder.
		/// </summary>
		private System.Windows.Forms.PictureBox popUpBorder4;
		private System.Windows.Forms.PictureBox popUpBorder5;
		private System.Windows.Forms.PictureBox popUpBorder6;
		private System.Windows.Forms.PictureBox popUpBorder7;
		private System.Windows.Forms.PictureBox popUpBorder3;
		private System.Windows.Forms.PictureBox popUpBorder2;
		private System.Windows.Forms.PictureBox popUpBorder1;
		private System.Windows.Forms.PictureBox popUpBorder0;
		private System.ComponentModel.IContainer components;


		
		private System.Windows.Forms.Panel pnlHeader;
		private AxLTMMLib.AxltmmPlayCtrl vPlayer;
		private System.Windows.Forms.Timer timerSliderUpdate;
		private System.Windows.Forms.PictureBox pnlResize;
		/// <summary>
		/// These boxes and the pbClose, pbPin, pbCycle, pbContract and pbExpandContract groups are
		/// hidden and only store images, which initializeCustomControls and updateCycleButtons copy
		/// into the bitmap buttons.
		/// </summary>
		private System.Windows.Forms.PictureBox pbWindows3;
		private System.Windows.Forms.PictureBox pbWindows4;
		private System.Windows.Forms.PictureBox pbWindows0;
		private System.Windows.Forms.PictureBox pbWindows1;
		private System.Windows.Forms.PictureBox pbWindows2;
		private System.Windows.Forms.PictureBox pbWindows5;
		private System.Windows.Forms.PictureBox pbWindows6;
		private System.Windows.Forms.PictureBox pbClose0;
		private System.Windows.Forms.PictureBox pbClose1;
		private System.Windows.Forms.PictureBox pbClose2;
		private System.Windows.Forms.PictureBox pbClose4;
		private System.Windows.Forms.PictureBox pbClose3;
		private System.Windows.Forms.PictureBox pbWindows7;
		private System.Windows.Forms.PictureBox pbWindows8;
		private System.Windows.Forms.PictureBox pbWindows9;
		/// <summary>
		/// pbEdge0 to pbEdge7 frame the header panel in the same clockwise order and are placed by
		/// pnlHeader_Resize.
		/// </summary>
		private System.Windows.Forms.PictureBox pbEdge5;
		private System.Windows.Forms.PictureBox pbEdge0;
		private System.Windows.Forms.PictureBox pbEdge2;
		private System.Windows.Forms.PictureBox pbEdge6;
		private System.Windows.Forms.PictureBox pbEdge4;
		private System.Windows.Forms.PictureBox pbEdge3;
		private System.Windows.Forms.PictureBox pbEdge7;
		private System.Windows.Forms.PictureBox pbEdge1;

		/// <summary>
		/// Most timers here are one-shot: each handler does its work and sets Enabled back to
		/// false, so enabling one several times before it ticks runs the work once. timerCycleCheck
		/// and timerCheckBack are the exceptions and keep ticking.
		/// </summary>
		private System.Windows.Forms.Timer timerOnFormLoadSizeAndPositionAll;
		private System.Windows.Forms.Timer timerCycleCheck;
		private System.Windows.Forms.Timer timerPlayList;
		private System.Windows.Forms.Timer timerMainControls;
		private System.Windows.Forms.PictureBox pbEdge4_long;

		private System.Windows.Forms.PictureBox pbPin4;
		private System.Windows.Forms.PictureBox pbPin3;
		private System.Windows.Forms.PictureBox pbPin2;
		private System.Windows.Forms.PictureBox pbPin1;
		private System.Windows.Forms.PictureBox pbPin0;
		private System.Windows.Forms.PictureBox pbExpandContract1;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.PictureBox pbContract1;
		private System.Windows.Forms.PictureBox pbContract0;
		private System.Windows.Forms.PictureBox pbCyclePlayList2;
		private System.Windows.Forms.PictureBox pbCyclePlayList1;
		private System.Windows.Forms.PictureBox pbCyclePlayList0;
		private System.Windows.Forms.PictureBox pbCycle2;
		private System.Windows.Forms.PictureBox pbCycle1;
		private System.Windows.Forms.PictureBox pbCycle0;
		private System.Windows.Forms.PictureBox pbCycle4;
		private System.Windows.Forms.PictureBox pbCycle3;
		private System.Windows.Forms.PictureBox pbCyclePlayList4;
		private System.Windows.Forms.PictureBox pbCyclePlayList3;
		private System.Windows.Forms.PictureBox pbCyclePlayListOn4;
		private System.Windows.Forms.PictureBox pbCyclePlayListOn3;
		private System.Windows.Forms.PictureBox pbCyclePlayListOn2;
		private System.Windows.Forms.PictureBox pbCyclePlayListOn1;
		private System.Windows.Forms.PictureBox pbCyclePlayListOn0;
		private System.Windows.Forms.PictureBox pbCycleOn4;
		private System.Windows.Forms.PictureBox pbCycleOn3;
		private System.Windows.Forms.PictureBox pbCycleOn2;
		private System.Windows.Forms.PictureBox pbCycleOn1;
		private System.Windows.Forms.PictureBox pbCycleOn0;
		
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.PictureBox pbFlyoutIn0;
		private System.Windows.Forms.Timer timerClose;
		private System.Windows.Forms.Timer timerCallBackAttached;
		private System.Windows.Forms.Timer timerUpdateMainForm;
		private System.Windows.Forms.Timer timerAddToPlayList;
		private System.Windows.Forms.PictureBox pbFlyOutBlank;
		private System.Windows.Forms.PictureBox pbContract2;
		private System.Windows.Forms.PictureBox pbExpandContract2;

		private System.Windows.Forms.PictureBox pbExpandContract0;
        private PictureBox pbLogoAttachedPopup;
        private Timer timerFlushMemory;
        private Timer timerPopupMove;
        private Timer timerCheckBack;
        private PictureBox pbLogo_0;
        private PictureBox pbLogo_1;
        private Timer timerLoadPlayListOnFormLoad;
        private PictureBox pbHeader_Stop;
        private PictureBox pbHeader_Pause;
        private PictureBox pbHeader_Play;
		CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();
		
		//components
        CYSADEX.Components.InterProcess.Win32.CopyData copyData = null;
		CYSADEX.Clips.PlayListMaster playListMaster = new CYSADEX.Clips.PlayListMaster();
		/// <summary>
		/// Shared by the control panel, the playlist and saveNewThumbPicture, which writes new
		/// thumbnails through it.
		/// </summary>
		CYSADEX.Clips.ThumbnailObj thumbObject = new CYSADEX.Clips.ThumbnailObj();
		
		/// <summary>
		/// Backing field of StateCycle. The cycle actions write this field directly and set
		/// vPlayer.PlayCount themselves; the property setter also changes PlayCount.
		/// </summary>
		PopVideoForm.StateOfCycleType stateCycle = PopVideoForm.StateOfCycleType.NoCycling;
		
		//controls
		Clip.CustomControls.Mini.PopupMainPlayerControl mainPlayerControl = new Clip.CustomControls.Mini.PopupMainPlayerControl();
		Clip.CustomControls.Mini.PlayList PlayList = new Clip.CustomControls.Mini.PlayList();

		
		//support controls

        CYSADEX.CustomControls.BitmapButton bmClose = new CYSADEX.CustomControls.BitmapButton();
        CYSADEX.CustomControls.BitmapButton bmExpand = new CYSADEX.CustomControls.BitmapButton();
        CYSADEX.CustomControls.BitmapButton bmContract = new CYSADEX.CustomControls.BitmapButton();
        CYSADEX.CustomControls.BitmapButton bmPin = new CYSADEX.CustomControls.BitmapButton();
        CYSADEX.CustomControls.BitmapButton bmCycle = new CYSADEX.CustomControls.BitmapButton();
        CYSADEX.CustomControls.BitmapButton bmCycleList = new CYSADEX.CustomControls.BitmapButton();
        CYSADEX.CustomControls.BitmapButton bmActivePopup = new CYSADEX.CustomControls.BitmapButton();
		
		/// <summary>
		/// Whether the playlist and the control panel are rolled out; rollOutMenu flips these, and
		/// the layout and resize code size the form from them.
		/// </summary>
		bool ctrlPlayListVisible = false;
		bool ctrlMainControlVisible = false;
		/// <summary>
		/// Set by the roll-out timers while they change the form size, so the SizeChanged layout
		/// stops after redrawing the border instead of undoing their work.
		/// </summary>
		bool ctrlPlayListResizeOveride = false;
		bool ctrlMainControlResizeOveride = false;
		
		string GUID_Session = Guid.NewGuid().ToString();
		/// <summary>
		/// Identifies this popup in messages. Branches that check the GUID ignore commands
		/// addressed to another popup, and ClosePopup sends it when the window goes away.
		/// </summary>
		string GUID_PopupID = Guid.NewGuid().ToString();
		
		/// <summary>
		/// Appended to snapshot names so that two snapshots taken within the same second still get
		/// different file names.
		/// </summary>
		int snapShotIncrementer = 0;
		/// <summary>
		/// True after a playlist was opened or created; the next batch of loose video files then
		/// clears the list first instead of being mixed into it.
		/// </summary>
		bool playListLoadedLast = false;
		
		// Form Customizations
		bool IAmAttachedPopup = false;
		/// <summary>
		/// An attached popup hides on close instead of closing and obeys the positioning commands
		/// of the sending process. A stand-alone popup ignores [ClosePopup], hides the pin and
		/// shows the File label.
		/// </summary>
		bool iAmStandAlone = false;
		
		// Player State
		bool timerInitiatedNewVideo = false;
		/// <summary>
		/// stopManual is set by the Stop action and cleared by PlayPause, and while it is set the
		/// cycle timer does not advance. timerInitiatedNewVideo is set when the cycle timer starts
		/// loading the next clip and cleared when the player reports state 3, so ticks in between
		/// cannot start yet another clip.
		/// </summary>
		bool stopManual = false;
		
		//SHARED VARS FROM TIMER EVENTS
		string addToPlayListFilePath_ForTimer = string.Empty;
		/// <summary>
		/// Handoff fields read and then cleared by timerAddToPlayList_Tick.
		/// </summary>
		string addToPlayListFileName_ForTimer = string.Empty;
		/// <summary>
		/// Target position for an attached popup, stored from messages and applied either at once
		/// or by timerPopupMove.
		/// </summary>
		int PopupMove_X = 0;
		int PopupMove_Y = 0;
		/// <summary>
		/// Number of [CheckWithMother] messages sent since the last reply; timerCheckBack starts
		/// closing the popup once this passes 3.
		/// </summary>
		int checkForMotherProcessShutCount = 0;
        string valueTimerLoadPlayListOnFormLoad = string.Empty;

        /// <summary>
        /// Screen rectangle of the reversible resize outline; its last value decides the size
        /// applied on mouse-up.
        /// </summary>
        System.Drawing.Rectangle frmRectangle = new System.Drawing.Rectangle();
		#endregion
		//End of Declarations

		#region "Properties"
		////////////////////////////////////////////////////////////////
		//Properties

		public PopVideoForm.StateOfCycleType StateCycle
		{
			get
			{
				return stateCycle;
			}
			set
			{
				// The code uses PlayCount 0 to repeat the active clip and 1 for a single play, so
				// every mode other than CycleActiveClip gets 1.
				stateCycle = value;
				if (stateCycle == PopVideoForm.StateOfCycleType.CycleActiveClip)
				{
					vPlayer.PlayCount = 0;
				}
				else
				{
					vPlayer.PlayCount = 1;
				}
			}
		}

		public bool IAmStandAlone
		{
			get
			{
				return iAmStandAlone;
			}
			set
			{
				iAmStandAlone = value;
				// Hides the pin button once the popup is stand-alone; clicking the pin is how the
				// code shown here gets to this state.
				if (iAmStandAlone)
				{
					bmPin.Visible = false;
				}
				else
				{
					bmPin.Visible = true;
				}
			}
		}
		#endregion
		//End of Properties
		
		#region "New and Dispose"
		////////////////////////////////////////////////////////////////
		//New and Dispose

		public PopVideoForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The layout is done by hand in pixels; Mono's font metrics differ from the designer's
			// AutoScaleBaseSize, and scaling at Load would widen the volume flyout over its button.
			this.AutoScale = false;
			// initializeCustomControls copies images out of the designer's picture boxes, so it
			// has to run after InitializeComponent.
			initializeCustomControls();
			AllowDrop = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		//End of New and Dispose

		#region "Main"
		////////////////////////////////////////////////////////////////
		//Main

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			
			// The STAThread attribute on Main is needed for the ActiveX player control and for
			// drag and drop.
			Application.Run(new PopVideoForm());
		}

		

		#region "InitializeComponent"

        /// <summary>
        /// Designer-generated setup. The positions and sizes set here are overwritten at run time
        /// by sizeAndPositionAllElements, sizeAndPositionMainBorder and pnlHeader_Resize, and most
        /// picture boxes are hidden image stores. The player's StateChanged event is wired here to
        /// vPlayer_StateChanged_1, which drives the indicator updates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopVideoForm));
            this.vPlayer = new AxLTMMLib.AxltmmPlayCtrl();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pbLogoAttachedPopup = new System.Windows.Forms.PictureBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbEdge4_long = new System.Windows.Forms.PictureBox();
            this.pbEdge5 = new System.Windows.Forms.PictureBox();
            this.pbEdge0 = new System.Windows.Forms.PictureBox();
            this.pbEdge2 = new System.Windows.Forms.PictureBox();
            this.pbEdge6 = new System.Windows.Forms.PictureBox();
            this.pbEdge4 = new System.Windows.Forms.PictureBox();
            this.pbEdge3 = new System.Windows.Forms.PictureBox();
            this.pbEdge7 = new System.Windows.Forms.PictureBox();
            this.pbEdge1 = new System.Windows.Forms.PictureBox();
            this.popUpBorder4 = new System.Windows.Forms.PictureBox();
            this.popUpBorder5 = new System.Windows.Forms.PictureBox();
            this.popUpBorder6 = new System.Windows.Forms.PictureBox();
            this.popUpBorder7 = new System.Windows.Forms.PictureBox();
            this.popUpBorder3 = new System.Windows.Forms.PictureBox();
            this.popUpBorder2 = new System.Windows.Forms.PictureBox();
            this.popUpBorder1 = new System.Windows.Forms.PictureBox();
            this.popUpBorder0 = new System.Windows.Forms.PictureBox();
            this.timerSliderUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlResize = new System.Windows.Forms.PictureBox();
            this.pbWindows3 = new System.Windows.Forms.PictureBox();
            this.pbWindows4 = new System.Windows.Forms.PictureBox();
            this.pbWindows0 = new System.Windows.Forms.PictureBox();
            this.pbWindows1 = new System.Windows.Forms.PictureBox();
            this.pbWindows2 = new System.Windows.Forms.PictureBox();
            this.pbWindows5 = new System.Windows.Forms.PictureBox();
            this.pbWindows6 = new System.Windows.Forms.PictureBox();
            this.pbClose0 = new System.Windows.Forms.PictureBox();
            this.pbClose1 = new System.Windows.Forms.PictureBox();
            this.pbClose2 = new System.Windows.Forms.PictureBox();
            this.pbClose4 = new System.Windows.Forms.PictureBox();
            this.pbClose3 = new System.Windows.Forms.PictureBox();
            this.pbWindows7 = new System.Windows.Forms.PictureBox();
            this.pbWindows8 = new System.Windows.Forms.PictureBox();
            this.pbWindows9 = new System.Windows.Forms.PictureBox();
            this.timerOnFormLoadSizeAndPositionAll = new System.Windows.Forms.Timer(this.components);
            this.timerCycleCheck = new System.Windows.Forms.Timer(this.components);
            this.timerPlayList = new System.Windows.Forms.Timer(this.components);
            this.timerMainControls = new System.Windows.Forms.Timer(this.components);
            this.pbPin4 = new System.Windows.Forms.PictureBox();
            this.pbPin3 = new System.Windows.Forms.PictureBox();
            this.pbPin2 = new System.Windows.Forms.PictureBox();
            this.pbPin1 = new System.Windows.Forms.PictureBox();
            this.pbPin0 = new System.Windows.Forms.PictureBox();
            this.pbExpandContract1 = new System.Windows.Forms.PictureBox();
            this.pbExpandContract0 = new System.Windows.Forms.PictureBox();
            this.pbContract1 = new System.Windows.Forms.PictureBox();
            this.pbContract0 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayList2 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayList1 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayList0 = new System.Windows.Forms.PictureBox();
            this.pbCycle2 = new System.Windows.Forms.PictureBox();
            this.pbCycle1 = new System.Windows.Forms.PictureBox();
            this.pbCycle0 = new System.Windows.Forms.PictureBox();
            this.pbCycle4 = new System.Windows.Forms.PictureBox();
            this.pbCycle3 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayList4 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayList3 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayListOn4 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayListOn3 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayListOn2 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayListOn1 = new System.Windows.Forms.PictureBox();
            this.pbCyclePlayListOn0 = new System.Windows.Forms.PictureBox();
            this.pbCycleOn4 = new System.Windows.Forms.PictureBox();
            this.pbCycleOn3 = new System.Windows.Forms.PictureBox();
            this.pbCycleOn2 = new System.Windows.Forms.PictureBox();
            this.pbCycleOn1 = new System.Windows.Forms.PictureBox();
            this.pbCycleOn0 = new System.Windows.Forms.PictureBox();
            this.pbFlyoutIn0 = new System.Windows.Forms.PictureBox();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.timerCallBackAttached = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateMainForm = new System.Windows.Forms.Timer(this.components);
            this.timerAddToPlayList = new System.Windows.Forms.Timer(this.components);
            this.pbFlyOutBlank = new System.Windows.Forms.PictureBox();
            this.pbContract2 = new System.Windows.Forms.PictureBox();
            this.pbExpandContract2 = new System.Windows.Forms.PictureBox();
            this.timerFlushMemory = new System.Windows.Forms.Timer(this.components);
            this.timerPopupMove = new System.Windows.Forms.Timer(this.components);
            this.timerCheckBack = new System.Windows.Forms.Timer(this.components);
            this.pbLogo_0 = new System.Windows.Forms.PictureBox();
            this.pbLogo_1 = new System.Windows.Forms.PictureBox();
            this.timerLoadPlayListOnFormLoad = new System.Windows.Forms.Timer(this.components);
            this.pbHeader_Stop = new System.Windows.Forms.PictureBox();
            this.pbHeader_Pause = new System.Windows.Forms.PictureBox();
            this.pbHeader_Play = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.vPlayer)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // vPlayer
            // 
            this.vPlayer.Location = new System.Drawing.Point(8, 40);
            this.vPlayer.Name = "vPlayer";
            this.vPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("vPlayer.OcxState")));
            this.vPlayer.Size = new System.Drawing.Size(248, 80);
            this.vPlayer.TabIndex = 1;
            this.vPlayer.StateChanged += new AxLTMMLib._IltmmPlayCtrlEvents_StateChangedEventHandler(this.vPlayer_StateChanged_1);
            this.vPlayer.ClickEvent += new System.EventHandler(this.vPlayer_ClickEvent);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.pnlHeader.Controls.Add(this.pbLogoAttachedPopup);
            this.pnlHeader.Controls.Add(this.lblFile);
            this.pnlHeader.Controls.Add(this.pbLogo);
            this.pnlHeader.Controls.Add(this.pbEdge4_long);
            this.pnlHeader.Controls.Add(this.pbEdge5);
            this.pnlHeader.Controls.Add(this.pbEdge0);
            this.pnlHeader.Controls.Add(this.pbEdge2);
            this.pnlHeader.Controls.Add(this.pbEdge6);
            this.pnlHeader.Controls.Add(this.pbEdge4);
            this.pnlHeader.Controls.Add(this.pbEdge3);
            this.pnlHeader.Controls.Add(this.pbEdge7);
            this.pnlHeader.Controls.Add(this.pbEdge1);
            this.pnlHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHeader.Location = new System.Drawing.Point(28, 2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(284, 34);
            this.pnlHeader.TabIndex = 9;
            this.pnlHeader.Resize += new System.EventHandler(this.pnlHeader_Resize);
            this.pnlHeader.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbLogoAttachedPopup
            // 
            this.pbLogoAttachedPopup.Image = ((System.Drawing.Image)(resources.GetObject("pbLogoAttachedPopup.Image")));
            this.pbLogoAttachedPopup.Location = new System.Drawing.Point(160, 0);
            this.pbLogoAttachedPopup.Name = "pbLogoAttachedPopup";
            this.pbLogoAttachedPopup.Size = new System.Drawing.Size(28, 26);
            this.pbLogoAttachedPopup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogoAttachedPopup.TabIndex = 38;
            this.pbLogoAttachedPopup.TabStop = false;
            this.pbLogoAttachedPopup.Visible = false;
            // 
            // lblFile
            // 
            this.lblFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.lblFile.ForeColor = System.Drawing.Color.DimGray;
            this.lblFile.Location = new System.Drawing.Point(188, 12);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(24, 12);
            this.lblFile.TabIndex = 37;
            this.lblFile.Text = "File";
            this.lblFile.Visible = false;
            this.lblFile.Click += new EventHandler(this.controlButton_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(8, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(73, 22);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 36;
            this.pbLogo.TabStop = false;
            this.pbLogo.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge4_long
            // 
            this.pbEdge4_long.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge4_long.BackgroundImage")));
            this.pbEdge4_long.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge4_long.Image")));
            this.pbEdge4_long.Location = new System.Drawing.Point(148, 12);
            this.pbEdge4_long.Name = "pbEdge4_long";
            this.pbEdge4_long.Size = new System.Drawing.Size(9, 9);
            this.pbEdge4_long.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge4_long.TabIndex = 35;
            this.pbEdge4_long.TabStop = false;
            this.pbEdge4_long.Visible = false;
            // 
            // pbEdge5
            // 
            this.pbEdge5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge5.BackgroundImage")));
            this.pbEdge5.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge5.Image")));
            this.pbEdge5.Location = new System.Drawing.Point(113, 19);
            this.pbEdge5.Name = "pbEdge5";
            this.pbEdge5.Size = new System.Drawing.Size(7, 7);
            this.pbEdge5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge5.TabIndex = 31;
            this.pbEdge5.TabStop = false;
            this.pbEdge5.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge0
            // 
            this.pbEdge0.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge0.Image")));
            this.pbEdge0.Location = new System.Drawing.Point(105, 3);
            this.pbEdge0.Name = "pbEdge0";
            this.pbEdge0.Size = new System.Drawing.Size(7, 7);
            this.pbEdge0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge0.TabIndex = 27;
            this.pbEdge0.TabStop = false;
            this.pbEdge0.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge2
            // 
            this.pbEdge2.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge2.Image")));
            this.pbEdge2.Location = new System.Drawing.Point(121, 3);
            this.pbEdge2.Name = "pbEdge2";
            this.pbEdge2.Size = new System.Drawing.Size(7, 7);
            this.pbEdge2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge2.TabIndex = 29;
            this.pbEdge2.TabStop = false;
            this.pbEdge2.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge6
            // 
            this.pbEdge6.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge6.Image")));
            this.pbEdge6.Location = new System.Drawing.Point(105, 19);
            this.pbEdge6.Name = "pbEdge6";
            this.pbEdge6.Size = new System.Drawing.Size(7, 7);
            this.pbEdge6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge6.TabIndex = 33;
            this.pbEdge6.TabStop = false;
            this.pbEdge6.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge4
            // 
            this.pbEdge4.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge4.Image")));
            this.pbEdge4.Location = new System.Drawing.Point(121, 19);
            this.pbEdge4.Name = "pbEdge4";
            this.pbEdge4.Size = new System.Drawing.Size(7, 7);
            this.pbEdge4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge4.TabIndex = 32;
            this.pbEdge4.TabStop = false;
            this.pbEdge4.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge3
            // 
            this.pbEdge3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge3.BackgroundImage")));
            this.pbEdge3.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge3.Image")));
            this.pbEdge3.Location = new System.Drawing.Point(121, 11);
            this.pbEdge3.Name = "pbEdge3";
            this.pbEdge3.Size = new System.Drawing.Size(7, 7);
            this.pbEdge3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge3.TabIndex = 30;
            this.pbEdge3.TabStop = false;
            this.pbEdge3.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge7
            // 
            this.pbEdge7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge7.BackgroundImage")));
            this.pbEdge7.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge7.Image")));
            this.pbEdge7.Location = new System.Drawing.Point(105, 11);
            this.pbEdge7.Name = "pbEdge7";
            this.pbEdge7.Size = new System.Drawing.Size(7, 7);
            this.pbEdge7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge7.TabIndex = 34;
            this.pbEdge7.TabStop = false;
            this.pbEdge7.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // pbEdge1
            // 
            this.pbEdge1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge1.BackgroundImage")));
            this.pbEdge1.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge1.Image")));
            this.pbEdge1.Location = new System.Drawing.Point(113, 3);
            this.pbEdge1.Name = "pbEdge1";
            this.pbEdge1.Size = new System.Drawing.Size(7, 7);
            this.pbEdge1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge1.TabIndex = 28;
            this.pbEdge1.TabStop = false;
            this.pbEdge1.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // popUpBorder4
            // 
            this.popUpBorder4.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder4.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder4.Image")));
            this.popUpBorder4.Location = new System.Drawing.Point(44, 144);
            this.popUpBorder4.Name = "popUpBorder4";
            this.popUpBorder4.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder4.TabIndex = 27;
            this.popUpBorder4.TabStop = false;
            // 
            // popUpBorder5
            // 
            this.popUpBorder5.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popUpBorder5.BackgroundImage")));
            this.popUpBorder5.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder5.Image")));
            this.popUpBorder5.Location = new System.Drawing.Point(28, 144);
            this.popUpBorder5.Name = "popUpBorder5";
            this.popUpBorder5.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.popUpBorder5.TabIndex = 26;
            this.popUpBorder5.TabStop = false;
            // 
            // popUpBorder6
            // 
            this.popUpBorder6.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder6.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder6.Image")));
            this.popUpBorder6.Location = new System.Drawing.Point(12, 144);
            this.popUpBorder6.Name = "popUpBorder6";
            this.popUpBorder6.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder6.TabIndex = 25;
            this.popUpBorder6.TabStop = false;
            // 
            // popUpBorder7
            // 
            this.popUpBorder7.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popUpBorder7.BackgroundImage")));
            this.popUpBorder7.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder7.Image")));
            this.popUpBorder7.Location = new System.Drawing.Point(12, 128);
            this.popUpBorder7.Name = "popUpBorder7";
            this.popUpBorder7.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.popUpBorder7.TabIndex = 24;
            this.popUpBorder7.TabStop = false;
            // 
            // popUpBorder3
            // 
            this.popUpBorder3.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popUpBorder3.BackgroundImage")));
            this.popUpBorder3.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder3.Image")));
            this.popUpBorder3.Location = new System.Drawing.Point(44, 128);
            this.popUpBorder3.Name = "popUpBorder3";
            this.popUpBorder3.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.popUpBorder3.TabIndex = 23;
            this.popUpBorder3.TabStop = false;
            // 
            // popUpBorder2
            // 
            this.popUpBorder2.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder2.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder2.Image")));
            this.popUpBorder2.Location = new System.Drawing.Point(44, 112);
            this.popUpBorder2.Name = "popUpBorder2";
            this.popUpBorder2.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder2.TabIndex = 22;
            this.popUpBorder2.TabStop = false;
            // 
            // popUpBorder1
            // 
            this.popUpBorder1.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popUpBorder1.BackgroundImage")));
            this.popUpBorder1.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder1.Image")));
            this.popUpBorder1.Location = new System.Drawing.Point(28, 112);
            this.popUpBorder1.Name = "popUpBorder1";
            this.popUpBorder1.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.popUpBorder1.TabIndex = 21;
            this.popUpBorder1.TabStop = false;
            // 
            // popUpBorder0
            // 
            this.popUpBorder0.BackColor = System.Drawing.Color.DimGray;
            this.popUpBorder0.Image = ((System.Drawing.Image)(resources.GetObject("popUpBorder0.Image")));
            this.popUpBorder0.Location = new System.Drawing.Point(12, 112);
            this.popUpBorder0.Name = "popUpBorder0";
            this.popUpBorder0.Size = new System.Drawing.Size(9, 9);
            this.popUpBorder0.TabIndex = 20;
            this.popUpBorder0.TabStop = false;
            // 
            // timerSliderUpdate
            // 
            this.timerSliderUpdate.Interval = 35;
            this.timerSliderUpdate.Tick += new System.EventHandler(this.timerSliderUpdate_Tick);
            // 
            // pnlResize
            // 
            this.pnlResize.BackColor = System.Drawing.Color.Red;
            this.pnlResize.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pnlResize.Image = ((System.Drawing.Image)(resources.GetObject("pnlResize.Image")));
            this.pnlResize.Location = new System.Drawing.Point(320, 8);
            this.pnlResize.Name = "pnlResize";
            this.pnlResize.Size = new System.Drawing.Size(20, 20);
            this.pnlResize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pnlResize.TabIndex = 77;
            this.pnlResize.TabStop = false;
            this.pnlResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlResize_MouseUp);
            this.pnlResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlResize_MouseMove);
            this.pnlResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlResize_MouseDown);
            // 
            // pbWindows3
            // 
            this.pbWindows3.BackColor = System.Drawing.Color.Gray;
            this.pbWindows3.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows3.Image")));
            this.pbWindows3.Location = new System.Drawing.Point(100, 144);
            this.pbWindows3.Name = "pbWindows3";
            this.pbWindows3.Size = new System.Drawing.Size(16, 15);
            this.pbWindows3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows3.TabIndex = 69;
            this.pbWindows3.TabStop = false;
            this.pbWindows3.Visible = false;
            // 
            // pbWindows4
            // 
            this.pbWindows4.BackColor = System.Drawing.Color.Gray;
            this.pbWindows4.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows4.Image")));
            this.pbWindows4.Location = new System.Drawing.Point(108, 152);
            this.pbWindows4.Name = "pbWindows4";
            this.pbWindows4.Size = new System.Drawing.Size(16, 15);
            this.pbWindows4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows4.TabIndex = 70;
            this.pbWindows4.TabStop = false;
            this.pbWindows4.Visible = false;
            // 
            // pbWindows0
            // 
            this.pbWindows0.BackColor = System.Drawing.Color.Gray;
            this.pbWindows0.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows0.Image")));
            this.pbWindows0.Location = new System.Drawing.Point(76, 120);
            this.pbWindows0.Name = "pbWindows0";
            this.pbWindows0.Size = new System.Drawing.Size(16, 15);
            this.pbWindows0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows0.TabIndex = 66;
            this.pbWindows0.TabStop = false;
            this.pbWindows0.Visible = false;
            // 
            // pbWindows1
            // 
            this.pbWindows1.BackColor = System.Drawing.Color.Gray;
            this.pbWindows1.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows1.Image")));
            this.pbWindows1.Location = new System.Drawing.Point(84, 128);
            this.pbWindows1.Name = "pbWindows1";
            this.pbWindows1.Size = new System.Drawing.Size(16, 15);
            this.pbWindows1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows1.TabIndex = 67;
            this.pbWindows1.TabStop = false;
            this.pbWindows1.Visible = false;
            // 
            // pbWindows2
            // 
            this.pbWindows2.BackColor = System.Drawing.Color.Gray;
            this.pbWindows2.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows2.Image")));
            this.pbWindows2.Location = new System.Drawing.Point(92, 136);
            this.pbWindows2.Name = "pbWindows2";
            this.pbWindows2.Size = new System.Drawing.Size(16, 15);
            this.pbWindows2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows2.TabIndex = 68;
            this.pbWindows2.TabStop = false;
            this.pbWindows2.Visible = false;
            // 
            // pbWindows5
            // 
            this.pbWindows5.BackColor = System.Drawing.Color.Gray;
            this.pbWindows5.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows5.Image")));
            this.pbWindows5.Location = new System.Drawing.Point(148, 148);
            this.pbWindows5.Name = "pbWindows5";
            this.pbWindows5.Size = new System.Drawing.Size(16, 15);
            this.pbWindows5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows5.TabIndex = 75;
            this.pbWindows5.TabStop = false;
            this.pbWindows5.Visible = false;
            // 
            // pbWindows6
            // 
            this.pbWindows6.BackColor = System.Drawing.Color.Gray;
            this.pbWindows6.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows6.Image")));
            this.pbWindows6.Location = new System.Drawing.Point(140, 140);
            this.pbWindows6.Name = "pbWindows6";
            this.pbWindows6.Size = new System.Drawing.Size(16, 15);
            this.pbWindows6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows6.TabIndex = 74;
            this.pbWindows6.TabStop = false;
            this.pbWindows6.Visible = false;
            // 
            // pbClose0
            // 
            this.pbClose0.BackColor = System.Drawing.Color.Gray;
            this.pbClose0.Image = ((System.Drawing.Image)(resources.GetObject("pbClose0.Image")));
            this.pbClose0.Location = new System.Drawing.Point(160, 116);
            this.pbClose0.Name = "pbClose0";
            this.pbClose0.Size = new System.Drawing.Size(16, 15);
            this.pbClose0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose0.TabIndex = 61;
            this.pbClose0.TabStop = false;
            this.pbClose0.Visible = false;
            // 
            // pbClose1
            // 
            this.pbClose1.BackColor = System.Drawing.Color.Gray;
            this.pbClose1.Image = ((System.Drawing.Image)(resources.GetObject("pbClose1.Image")));
            this.pbClose1.Location = new System.Drawing.Point(168, 124);
            this.pbClose1.Name = "pbClose1";
            this.pbClose1.Size = new System.Drawing.Size(16, 15);
            this.pbClose1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose1.TabIndex = 62;
            this.pbClose1.TabStop = false;
            this.pbClose1.Visible = false;
            // 
            // pbClose2
            // 
            this.pbClose2.BackColor = System.Drawing.Color.Gray;
            this.pbClose2.Image = ((System.Drawing.Image)(resources.GetObject("pbClose2.Image")));
            this.pbClose2.Location = new System.Drawing.Point(176, 132);
            this.pbClose2.Name = "pbClose2";
            this.pbClose2.Size = new System.Drawing.Size(16, 15);
            this.pbClose2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose2.TabIndex = 63;
            this.pbClose2.TabStop = false;
            this.pbClose2.Visible = false;
            // 
            // pbClose4
            // 
            this.pbClose4.BackColor = System.Drawing.Color.Gray;
            this.pbClose4.Image = ((System.Drawing.Image)(resources.GetObject("pbClose4.Image")));
            this.pbClose4.Location = new System.Drawing.Point(192, 148);
            this.pbClose4.Name = "pbClose4";
            this.pbClose4.Size = new System.Drawing.Size(16, 15);
            this.pbClose4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose4.TabIndex = 65;
            this.pbClose4.TabStop = false;
            this.pbClose4.Visible = false;
            // 
            // pbClose3
            // 
            this.pbClose3.BackColor = System.Drawing.Color.Gray;
            this.pbClose3.Image = ((System.Drawing.Image)(resources.GetObject("pbClose3.Image")));
            this.pbClose3.Location = new System.Drawing.Point(184, 140);
            this.pbClose3.Name = "pbClose3";
            this.pbClose3.Size = new System.Drawing.Size(16, 15);
            this.pbClose3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose3.TabIndex = 64;
            this.pbClose3.TabStop = false;
            this.pbClose3.Visible = false;
            // 
            // pbWindows7
            // 
            this.pbWindows7.BackColor = System.Drawing.Color.Gray;
            this.pbWindows7.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows7.Image")));
            this.pbWindows7.Location = new System.Drawing.Point(132, 132);
            this.pbWindows7.Name = "pbWindows7";
            this.pbWindows7.Size = new System.Drawing.Size(16, 15);
            this.pbWindows7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows7.TabIndex = 73;
            this.pbWindows7.TabStop = false;
            this.pbWindows7.Visible = false;
            // 
            // pbWindows8
            // 
            this.pbWindows8.BackColor = System.Drawing.Color.Gray;
            this.pbWindows8.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows8.Image")));
            this.pbWindows8.Location = new System.Drawing.Point(124, 124);
            this.pbWindows8.Name = "pbWindows8";
            this.pbWindows8.Size = new System.Drawing.Size(16, 15);
            this.pbWindows8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows8.TabIndex = 72;
            this.pbWindows8.TabStop = false;
            this.pbWindows8.Visible = false;
            // 
            // pbWindows9
            // 
            this.pbWindows9.BackColor = System.Drawing.Color.Gray;
            this.pbWindows9.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows9.Image")));
            this.pbWindows9.Location = new System.Drawing.Point(116, 116);
            this.pbWindows9.Name = "pbWindows9";
            this.pbWindows9.Size = new System.Drawing.Size(16, 15);
            this.pbWindows9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows9.TabIndex = 71;
            this.pbWindows9.TabStop = false;
            this.pbWindows9.Visible = false;
            // 
            // timerOnFormLoadSizeAndPositionAll
            // 
            this.timerOnFormLoadSizeAndPositionAll.Interval = 200;
            this.timerOnFormLoadSizeAndPositionAll.Tick += new System.EventHandler(this.timerOnFormLoadSizeAndPositionAll_Tick);
            // 
            // timerCycleCheck
            // 
            this.timerCycleCheck.Interval = 50;
            this.timerCycleCheck.Tick += new System.EventHandler(this.timerCycleCheck_Tick);
            // 
            // timerPlayList
            // 
            this.timerPlayList.Interval = 15;
            this.timerPlayList.Tick += new System.EventHandler(this.timerPlayList_Tick);
            // 
            // timerMainControls
            // 
            this.timerMainControls.Tick += new System.EventHandler(this.timerMainControls_Tick);
            // 
            // pbPin4
            // 
            this.pbPin4.BackColor = System.Drawing.Color.Gray;
            this.pbPin4.Image = ((System.Drawing.Image)(resources.GetObject("pbPin4.Image")));
            this.pbPin4.Location = new System.Drawing.Point(160, 188);
            this.pbPin4.Name = "pbPin4";
            this.pbPin4.Size = new System.Drawing.Size(16, 16);
            this.pbPin4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPin4.TabIndex = 87;
            this.pbPin4.TabStop = false;
            this.pbPin4.Visible = false;
            // 
            // pbPin3
            // 
            this.pbPin3.BackColor = System.Drawing.Color.Gray;
            this.pbPin3.Image = ((System.Drawing.Image)(resources.GetObject("pbPin3.Image")));
            this.pbPin3.Location = new System.Drawing.Point(152, 180);
            this.pbPin3.Name = "pbPin3";
            this.pbPin3.Size = new System.Drawing.Size(16, 16);
            this.pbPin3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPin3.TabIndex = 86;
            this.pbPin3.TabStop = false;
            this.pbPin3.Visible = false;
            // 
            // pbPin2
            // 
            this.pbPin2.BackColor = System.Drawing.Color.Gray;
            this.pbPin2.Image = ((System.Drawing.Image)(resources.GetObject("pbPin2.Image")));
            this.pbPin2.Location = new System.Drawing.Point(144, 172);
            this.pbPin2.Name = "pbPin2";
            this.pbPin2.Size = new System.Drawing.Size(16, 16);
            this.pbPin2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPin2.TabIndex = 85;
            this.pbPin2.TabStop = false;
            this.pbPin2.Visible = false;
            // 
            // pbPin1
            // 
            this.pbPin1.BackColor = System.Drawing.Color.Gray;
            this.pbPin1.Image = ((System.Drawing.Image)(resources.GetObject("pbPin1.Image")));
            this.pbPin1.Location = new System.Drawing.Point(136, 164);
            this.pbPin1.Name = "pbPin1";
            this.pbPin1.Size = new System.Drawing.Size(16, 16);
            this.pbPin1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPin1.TabIndex = 84;
            this.pbPin1.TabStop = false;
            this.pbPin1.Visible = false;
            // 
            // pbPin0
            // 
            this.pbPin0.BackColor = System.Drawing.Color.Gray;
            this.pbPin0.Image = ((System.Drawing.Image)(resources.GetObject("pbPin0.Image")));
            this.pbPin0.Location = new System.Drawing.Point(128, 156);
            this.pbPin0.Name = "pbPin0";
            this.pbPin0.Size = new System.Drawing.Size(16, 16);
            this.pbPin0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPin0.TabIndex = 83;
            this.pbPin0.TabStop = false;
            this.pbPin0.Visible = false;
            // 
            // pbExpandContract1
            // 
            this.pbExpandContract1.BackColor = System.Drawing.Color.Gray;
            this.pbExpandContract1.Image = ((System.Drawing.Image)(resources.GetObject("pbExpandContract1.Image")));
            this.pbExpandContract1.Location = new System.Drawing.Point(88, 176);
            this.pbExpandContract1.Name = "pbExpandContract1";
            this.pbExpandContract1.Size = new System.Drawing.Size(16, 16);
            this.pbExpandContract1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbExpandContract1.TabIndex = 79;
            this.pbExpandContract1.TabStop = false;
            this.pbExpandContract1.Visible = false;
            // 
            // pbExpandContract0
            // 
            this.pbExpandContract0.BackColor = System.Drawing.Color.Gray;
            this.pbExpandContract0.Image = ((System.Drawing.Image)(resources.GetObject("pbExpandContract0.Image")));
            this.pbExpandContract0.Location = new System.Drawing.Point(80, 168);
            this.pbExpandContract0.Name = "pbExpandContract0";
            this.pbExpandContract0.Size = new System.Drawing.Size(16, 16);
            this.pbExpandContract0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbExpandContract0.TabIndex = 78;
            this.pbExpandContract0.TabStop = false;
            this.pbExpandContract0.Visible = false;
            // 
            // pbContract1
            // 
            this.pbContract1.BackColor = System.Drawing.Color.Gray;
            this.pbContract1.Image = ((System.Drawing.Image)(resources.GetObject("pbContract1.Image")));
            this.pbContract1.Location = new System.Drawing.Point(60, 184);
            this.pbContract1.Name = "pbContract1";
            this.pbContract1.Size = new System.Drawing.Size(16, 16);
            this.pbContract1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContract1.TabIndex = 89;
            this.pbContract1.TabStop = false;
            this.pbContract1.Visible = false;
            // 
            // pbContract0
            // 
            this.pbContract0.BackColor = System.Drawing.Color.Gray;
            this.pbContract0.Image = ((System.Drawing.Image)(resources.GetObject("pbContract0.Image")));
            this.pbContract0.Location = new System.Drawing.Point(52, 176);
            this.pbContract0.Name = "pbContract0";
            this.pbContract0.Size = new System.Drawing.Size(16, 16);
            this.pbContract0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContract0.TabIndex = 88;
            this.pbContract0.TabStop = false;
            this.pbContract0.Visible = false;
            // 
            // pbCyclePlayList2
            // 
            this.pbCyclePlayList2.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayList2.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList2.Image")));
            this.pbCyclePlayList2.Location = new System.Drawing.Point(296, 172);
            this.pbCyclePlayList2.Name = "pbCyclePlayList2";
            this.pbCyclePlayList2.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayList2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayList2.TabIndex = 134;
            this.pbCyclePlayList2.TabStop = false;
            this.pbCyclePlayList2.Visible = false;
            // 
            // pbCyclePlayList1
            // 
            this.pbCyclePlayList1.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayList1.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList1.Image")));
            this.pbCyclePlayList1.Location = new System.Drawing.Point(296, 156);
            this.pbCyclePlayList1.Name = "pbCyclePlayList1";
            this.pbCyclePlayList1.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayList1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayList1.TabIndex = 133;
            this.pbCyclePlayList1.TabStop = false;
            this.pbCyclePlayList1.Visible = false;
            // 
            // pbCyclePlayList0
            // 
            this.pbCyclePlayList0.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayList0.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList0.Image")));
            this.pbCyclePlayList0.Location = new System.Drawing.Point(296, 140);
            this.pbCyclePlayList0.Name = "pbCyclePlayList0";
            this.pbCyclePlayList0.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayList0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayList0.TabIndex = 132;
            this.pbCyclePlayList0.TabStop = false;
            this.pbCyclePlayList0.Visible = false;
            // 
            // pbCycle2
            // 
            this.pbCycle2.BackColor = System.Drawing.Color.Gray;
            this.pbCycle2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle2.Image")));
            this.pbCycle2.Location = new System.Drawing.Point(244, 172);
            this.pbCycle2.Name = "pbCycle2";
            this.pbCycle2.Size = new System.Drawing.Size(16, 16);
            this.pbCycle2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycle2.TabIndex = 131;
            this.pbCycle2.TabStop = false;
            this.pbCycle2.Visible = false;
            // 
            // pbCycle1
            // 
            this.pbCycle1.BackColor = System.Drawing.Color.Gray;
            this.pbCycle1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle1.Image")));
            this.pbCycle1.Location = new System.Drawing.Point(244, 156);
            this.pbCycle1.Name = "pbCycle1";
            this.pbCycle1.Size = new System.Drawing.Size(16, 16);
            this.pbCycle1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycle1.TabIndex = 130;
            this.pbCycle1.TabStop = false;
            this.pbCycle1.Visible = false;
            // 
            // pbCycle0
            // 
            this.pbCycle0.BackColor = System.Drawing.Color.Gray;
            this.pbCycle0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle0.Image")));
            this.pbCycle0.Location = new System.Drawing.Point(244, 140);
            this.pbCycle0.Name = "pbCycle0";
            this.pbCycle0.Size = new System.Drawing.Size(16, 16);
            this.pbCycle0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycle0.TabIndex = 129;
            this.pbCycle0.TabStop = false;
            this.pbCycle0.Visible = false;
            // 
            // pbCycle4
            // 
            this.pbCycle4.BackColor = System.Drawing.Color.Gray;
            this.pbCycle4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle4.Image")));
            this.pbCycle4.Location = new System.Drawing.Point(244, 200);
            this.pbCycle4.Name = "pbCycle4";
            this.pbCycle4.Size = new System.Drawing.Size(16, 16);
            this.pbCycle4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycle4.TabIndex = 136;
            this.pbCycle4.TabStop = false;
            this.pbCycle4.Visible = false;
            // 
            // pbCycle3
            // 
            this.pbCycle3.BackColor = System.Drawing.Color.Gray;
            this.pbCycle3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle3.Image")));
            this.pbCycle3.Location = new System.Drawing.Point(244, 184);
            this.pbCycle3.Name = "pbCycle3";
            this.pbCycle3.Size = new System.Drawing.Size(16, 16);
            this.pbCycle3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycle3.TabIndex = 135;
            this.pbCycle3.TabStop = false;
            this.pbCycle3.Visible = false;
            // 
            // pbCyclePlayList4
            // 
            this.pbCyclePlayList4.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayList4.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList4.Image")));
            this.pbCyclePlayList4.Location = new System.Drawing.Point(296, 200);
            this.pbCyclePlayList4.Name = "pbCyclePlayList4";
            this.pbCyclePlayList4.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayList4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayList4.TabIndex = 138;
            this.pbCyclePlayList4.TabStop = false;
            this.pbCyclePlayList4.Visible = false;
            // 
            // pbCyclePlayList3
            // 
            this.pbCyclePlayList3.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayList3.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList3.Image")));
            this.pbCyclePlayList3.Location = new System.Drawing.Point(296, 184);
            this.pbCyclePlayList3.Name = "pbCyclePlayList3";
            this.pbCyclePlayList3.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayList3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayList3.TabIndex = 137;
            this.pbCyclePlayList3.TabStop = false;
            this.pbCyclePlayList3.Visible = false;
            // 
            // pbCyclePlayListOn4
            // 
            this.pbCyclePlayListOn4.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayListOn4.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayListOn4.Image")));
            this.pbCyclePlayListOn4.Location = new System.Drawing.Point(320, 200);
            this.pbCyclePlayListOn4.Name = "pbCyclePlayListOn4";
            this.pbCyclePlayListOn4.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayListOn4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayListOn4.TabIndex = 143;
            this.pbCyclePlayListOn4.TabStop = false;
            this.pbCyclePlayListOn4.Visible = false;
            // 
            // pbCyclePlayListOn3
            // 
            this.pbCyclePlayListOn3.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayListOn3.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayListOn3.Image")));
            this.pbCyclePlayListOn3.Location = new System.Drawing.Point(320, 184);
            this.pbCyclePlayListOn3.Name = "pbCyclePlayListOn3";
            this.pbCyclePlayListOn3.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayListOn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayListOn3.TabIndex = 142;
            this.pbCyclePlayListOn3.TabStop = false;
            this.pbCyclePlayListOn3.Visible = false;
            // 
            // pbCyclePlayListOn2
            // 
            this.pbCyclePlayListOn2.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayListOn2.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayListOn2.Image")));
            this.pbCyclePlayListOn2.Location = new System.Drawing.Point(320, 172);
            this.pbCyclePlayListOn2.Name = "pbCyclePlayListOn2";
            this.pbCyclePlayListOn2.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayListOn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayListOn2.TabIndex = 141;
            this.pbCyclePlayListOn2.TabStop = false;
            this.pbCyclePlayListOn2.Visible = false;
            // 
            // pbCyclePlayListOn1
            // 
            this.pbCyclePlayListOn1.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayListOn1.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayListOn1.Image")));
            this.pbCyclePlayListOn1.Location = new System.Drawing.Point(320, 156);
            this.pbCyclePlayListOn1.Name = "pbCyclePlayListOn1";
            this.pbCyclePlayListOn1.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayListOn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayListOn1.TabIndex = 140;
            this.pbCyclePlayListOn1.TabStop = false;
            this.pbCyclePlayListOn1.Visible = false;
            // 
            // pbCyclePlayListOn0
            // 
            this.pbCyclePlayListOn0.BackColor = System.Drawing.Color.Gray;
            this.pbCyclePlayListOn0.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayListOn0.Image")));
            this.pbCyclePlayListOn0.Location = new System.Drawing.Point(320, 140);
            this.pbCyclePlayListOn0.Name = "pbCyclePlayListOn0";
            this.pbCyclePlayListOn0.Size = new System.Drawing.Size(16, 16);
            this.pbCyclePlayListOn0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCyclePlayListOn0.TabIndex = 139;
            this.pbCyclePlayListOn0.TabStop = false;
            this.pbCyclePlayListOn0.Visible = false;
            // 
            // pbCycleOn4
            // 
            this.pbCycleOn4.BackColor = System.Drawing.Color.Gray;
            this.pbCycleOn4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleOn4.Image")));
            this.pbCycleOn4.Location = new System.Drawing.Point(268, 200);
            this.pbCycleOn4.Name = "pbCycleOn4";
            this.pbCycleOn4.Size = new System.Drawing.Size(16, 16);
            this.pbCycleOn4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycleOn4.TabIndex = 148;
            this.pbCycleOn4.TabStop = false;
            this.pbCycleOn4.Visible = false;
            // 
            // pbCycleOn3
            // 
            this.pbCycleOn3.BackColor = System.Drawing.Color.Gray;
            this.pbCycleOn3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleOn3.Image")));
            this.pbCycleOn3.Location = new System.Drawing.Point(268, 184);
            this.pbCycleOn3.Name = "pbCycleOn3";
            this.pbCycleOn3.Size = new System.Drawing.Size(16, 16);
            this.pbCycleOn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycleOn3.TabIndex = 147;
            this.pbCycleOn3.TabStop = false;
            this.pbCycleOn3.Visible = false;
            // 
            // pbCycleOn2
            // 
            this.pbCycleOn2.BackColor = System.Drawing.Color.Gray;
            this.pbCycleOn2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleOn2.Image")));
            this.pbCycleOn2.Location = new System.Drawing.Point(268, 172);
            this.pbCycleOn2.Name = "pbCycleOn2";
            this.pbCycleOn2.Size = new System.Drawing.Size(16, 16);
            this.pbCycleOn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycleOn2.TabIndex = 146;
            this.pbCycleOn2.TabStop = false;
            this.pbCycleOn2.Visible = false;
            // 
            // pbCycleOn1
            // 
            this.pbCycleOn1.BackColor = System.Drawing.Color.Gray;
            this.pbCycleOn1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleOn1.Image")));
            this.pbCycleOn1.Location = new System.Drawing.Point(268, 156);
            this.pbCycleOn1.Name = "pbCycleOn1";
            this.pbCycleOn1.Size = new System.Drawing.Size(16, 16);
            this.pbCycleOn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycleOn1.TabIndex = 145;
            this.pbCycleOn1.TabStop = false;
            this.pbCycleOn1.Visible = false;
            // 
            // pbCycleOn0
            // 
            this.pbCycleOn0.BackColor = System.Drawing.Color.Gray;
            this.pbCycleOn0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleOn0.Image")));
            this.pbCycleOn0.Location = new System.Drawing.Point(268, 140);
            this.pbCycleOn0.Name = "pbCycleOn0";
            this.pbCycleOn0.Size = new System.Drawing.Size(16, 16);
            this.pbCycleOn0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCycleOn0.TabIndex = 144;
            this.pbCycleOn0.TabStop = false;
            this.pbCycleOn0.Visible = false;
            // 
            // pbFlyoutIn0
            // 
            this.pbFlyoutIn0.BackColor = System.Drawing.Color.Gray;
            this.pbFlyoutIn0.Image = ((System.Drawing.Image)(resources.GetObject("pbFlyoutIn0.Image")));
            this.pbFlyoutIn0.Location = new System.Drawing.Point(216, 132);
            this.pbFlyoutIn0.Name = "pbFlyoutIn0";
            this.pbFlyoutIn0.Size = new System.Drawing.Size(16, 16);
            this.pbFlyoutIn0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFlyoutIn0.TabIndex = 149;
            this.pbFlyoutIn0.TabStop = false;
            this.pbFlyoutIn0.Visible = false;
            // 
            // timerClose
            // 
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // timerCallBackAttached
            // 
            this.timerCallBackAttached.Tick += new System.EventHandler(this.timerCallBackAttached_Tick);
            // 
            // timerUpdateMainForm
            // 
            this.timerUpdateMainForm.Tick += new System.EventHandler(this.timerUpdateMainForm_Tick);
            // 
            // timerAddToPlayList
            // 
            this.timerAddToPlayList.Tick += new System.EventHandler(this.timerAddToPlayList_Tick);
            // 
            // pbFlyOutBlank
            // 
            this.pbFlyOutBlank.Image = ((System.Drawing.Image)(resources.GetObject("pbFlyOutBlank.Image")));
            this.pbFlyOutBlank.Location = new System.Drawing.Point(284, 36);
            this.pbFlyOutBlank.Name = "pbFlyOutBlank";
            this.pbFlyOutBlank.Size = new System.Drawing.Size(10, 70);
            this.pbFlyOutBlank.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFlyOutBlank.TabIndex = 150;
            this.pbFlyOutBlank.TabStop = false;
            this.pbFlyOutBlank.Visible = false;
            // 
            // pbContract2
            // 
            this.pbContract2.BackColor = System.Drawing.Color.Gray;
            this.pbContract2.Image = ((System.Drawing.Image)(resources.GetObject("pbContract2.Image")));
            this.pbContract2.Location = new System.Drawing.Point(68, 192);
            this.pbContract2.Name = "pbContract2";
            this.pbContract2.Size = new System.Drawing.Size(16, 16);
            this.pbContract2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContract2.TabIndex = 151;
            this.pbContract2.TabStop = false;
            this.pbContract2.Visible = false;
            // 
            // pbExpandContract2
            // 
            this.pbExpandContract2.BackColor = System.Drawing.Color.Gray;
            this.pbExpandContract2.Image = ((System.Drawing.Image)(resources.GetObject("pbExpandContract2.Image")));
            this.pbExpandContract2.Location = new System.Drawing.Point(96, 184);
            this.pbExpandContract2.Name = "pbExpandContract2";
            this.pbExpandContract2.Size = new System.Drawing.Size(16, 16);
            this.pbExpandContract2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbExpandContract2.TabIndex = 152;
            this.pbExpandContract2.TabStop = false;
            this.pbExpandContract2.Visible = false;
            // 
            // timerFlushMemory
            // 
            this.timerFlushMemory.Interval = 2000;
            this.timerFlushMemory.Tick += new System.EventHandler(this.timerFlushMemory_Tick);
            // 
            // timerPopupMove
            // 
            this.timerPopupMove.Interval = 300;
            this.timerPopupMove.Tick += new System.EventHandler(this.timerPopupMove_Tick);
            // 
            // timerCheckBack
            // 
            this.timerCheckBack.Interval = 1250;
            this.timerCheckBack.Tick += new System.EventHandler(this.timerCheckBack_Tick);
            // 
            // pbLogo_0
            // 
            this.pbLogo_0.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo_0.Image")));
            this.pbLogo_0.Location = new System.Drawing.Point(276, 56);
            this.pbLogo_0.Name = "pbLogo_0";
            this.pbLogo_0.Size = new System.Drawing.Size(73, 22);
            this.pbLogo_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo_0.TabIndex = 154;
            this.pbLogo_0.TabStop = false;
            this.pbLogo_0.Visible = false;
            // 
            // pbLogo_1
            // 
            this.pbLogo_1.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo_1.Image")));
            this.pbLogo_1.Location = new System.Drawing.Point(276, 72);
            this.pbLogo_1.Name = "pbLogo_1";
            this.pbLogo_1.Size = new System.Drawing.Size(73, 22);
            this.pbLogo_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo_1.TabIndex = 155;
            this.pbLogo_1.TabStop = false;
            this.pbLogo_1.Visible = false;
            // 
            // timerLoadPlayListOnFormLoad
            // 
            this.timerLoadPlayListOnFormLoad.Interval = 500;
            this.timerLoadPlayListOnFormLoad.Tick += new System.EventHandler(this.timerLoadPlayListOnFormLoad_Tick);
            // 
            // pbHeader_Stop
            // 
            this.pbHeader_Stop.BackColor = System.Drawing.Color.Gray;
            this.pbHeader_Stop.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader_Stop.Image")));
            this.pbHeader_Stop.Location = new System.Drawing.Point(212, 196);
            this.pbHeader_Stop.Name = "pbHeader_Stop";
            this.pbHeader_Stop.Size = new System.Drawing.Size(16, 16);
            this.pbHeader_Stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbHeader_Stop.TabIndex = 158;
            this.pbHeader_Stop.TabStop = false;
            this.pbHeader_Stop.Visible = false;
            // 
            // pbHeader_Pause
            // 
            this.pbHeader_Pause.BackColor = System.Drawing.Color.Gray;
            this.pbHeader_Pause.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader_Pause.Image")));
            this.pbHeader_Pause.Location = new System.Drawing.Point(204, 188);
            this.pbHeader_Pause.Name = "pbHeader_Pause";
            this.pbHeader_Pause.Size = new System.Drawing.Size(16, 16);
            this.pbHeader_Pause.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbHeader_Pause.TabIndex = 157;
            this.pbHeader_Pause.TabStop = false;
            this.pbHeader_Pause.Visible = false;
            // 
            // pbHeader_Play
            // 
            this.pbHeader_Play.BackColor = System.Drawing.Color.Gray;
            this.pbHeader_Play.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader_Play.Image")));
            this.pbHeader_Play.Location = new System.Drawing.Point(196, 180);
            this.pbHeader_Play.Name = "pbHeader_Play";
            this.pbHeader_Play.Size = new System.Drawing.Size(16, 16);
            this.pbHeader_Play.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbHeader_Play.TabIndex = 156;
            this.pbHeader_Play.TabStop = false;
            this.pbHeader_Play.Visible = false;
            // 
            // PopVideoForm
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.ClientSize = new System.Drawing.Size(364, 236);
            this.ControlBox = false;
            this.Controls.Add(this.pbHeader_Stop);
            this.Controls.Add(this.pbHeader_Pause);
            this.Controls.Add(this.pbHeader_Play);
            this.Controls.Add(this.pbLogo_1);
            this.Controls.Add(this.pbLogo_0);
            this.Controls.Add(this.pbExpandContract2);
            this.Controls.Add(this.pbContract2);
            this.Controls.Add(this.pbFlyOutBlank);
            this.Controls.Add(this.pbFlyoutIn0);
            this.Controls.Add(this.pbCycleOn4);
            this.Controls.Add(this.pbCycleOn3);
            this.Controls.Add(this.pbCycleOn2);
            this.Controls.Add(this.pbCycleOn1);
            this.Controls.Add(this.pbCycleOn0);
            this.Controls.Add(this.pbCyclePlayListOn4);
            this.Controls.Add(this.pbCyclePlayListOn3);
            this.Controls.Add(this.pbCyclePlayListOn2);
            this.Controls.Add(this.pbCyclePlayListOn1);
            this.Controls.Add(this.pbCyclePlayListOn0);
            this.Controls.Add(this.pbCyclePlayList4);
            this.Controls.Add(this.pbCyclePlayList3);
            this.Controls.Add(this.pbCycle4);
            this.Controls.Add(this.pbCycle3);
            this.Controls.Add(this.pbCyclePlayList2);
            this.Controls.Add(this.pbCyclePlayList1);
            this.Controls.Add(this.pbCyclePlayList0);
            this.Controls.Add(this.pbCycle2);
            this.Controls.Add(this.pbCycle1);
            this.Controls.Add(this.pbCycle0);
            this.Controls.Add(this.pbContract1);
            this.Controls.Add(this.pbContract0);
            this.Controls.Add(this.pbPin4);
            this.Controls.Add(this.pbPin3);
            this.Controls.Add(this.pbPin2);
            this.Controls.Add(this.pbPin1);
            this.Controls.Add(this.pbPin0);
            this.Controls.Add(this.pbExpandContract1);
            this.Controls.Add(this.pbExpandContract0);
            this.Controls.Add(this.vPlayer);
            this.Controls.Add(this.pnlResize);
            this.Controls.Add(this.pbWindows5);
            this.Controls.Add(this.pbWindows6);
            this.Controls.Add(this.pbWindows7);
            this.Controls.Add(this.pbWindows8);
            this.Controls.Add(this.pbWindows9);
            this.Controls.Add(this.pbWindows4);
            this.Controls.Add(this.pbWindows3);
            this.Controls.Add(this.pbWindows2);
            this.Controls.Add(this.pbWindows1);
            this.Controls.Add(this.pbWindows0);
            this.Controls.Add(this.pbClose4);
            this.Controls.Add(this.pbClose3);
            this.Controls.Add(this.pbClose2);
            this.Controls.Add(this.pbClose1);
            this.Controls.Add(this.pbClose0);
            this.Controls.Add(this.popUpBorder4);
            this.Controls.Add(this.popUpBorder5);
            this.Controls.Add(this.popUpBorder6);
            this.Controls.Add(this.popUpBorder7);
            this.Controls.Add(this.popUpBorder3);
            this.Controls.Add(this.popUpBorder2);
            this.Controls.Add(this.popUpBorder1);
            this.Controls.Add(this.popUpBorder0);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopVideoForm";
            this.ShowInTaskbar = false;
            this.Text = "Popup Player";
            this.Resize += new System.EventHandler(this.PopVideoForm_Resize);
            this.SizeChanged += new System.EventHandler(this.popVideoForm_SizeChanged);
            this.Load += new System.EventHandler(this.popVideoForm_Load);
            this.Move += new System.EventHandler(this.PopVideoForm_Move);
            this.DragDrop += new DragEventHandler(this.PopVideoForm_DragDrop);
            this.DragEnter += new DragEventHandler(this.PopVideoForm_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.vPlayer)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion "Initialize Component"


		#region "InitializeCustomControls"

		////////////////////////////////////////////////////////////////
		//InitializeCustomControls
		private void initializeCustomControls()
		{
            CYSADEX.CustomControls.BitmapButton buttonClip = new CYSADEX.CustomControls.BitmapButton();
			
			int addToHeight = 5;
			this.SuspendLayout();
			
			//buttonCycleList
            bmCycle.TabIndex = 0;
            // Slots 0 to 4 hold the off images and slots 5 to 9 the on images; updateCycleButtons
            // later swaps slots 0 to 3 between the two sets.
            bmCycle.LoadButtonImage(this.pbCycle0.Image);
            bmCycle.ImageRollover[0] = this.pbCycle0.Image;
            bmCycle.ImageRollover[1] = this.pbCycle1.Image;
            bmCycle.ImageRollover[2] = this.pbCycle2.Image;
            bmCycle.ImageRollover[3] = this.pbCycle3.Image;
            bmCycle.ImageRollover[4] = this.pbCycle4.Image;
            bmCycle.ImageRollover[5] = this.pbCycleOn0.Image;
            bmCycle.ImageRollover[6] = this.pbCycleOn1.Image;
            bmCycle.ImageRollover[7] = this.pbCycleOn2.Image;
            bmCycle.ImageRollover[8] = this.pbCycleOn3.Image;
            bmCycle.ImageRollover[9] = this.pbCycleOn4.Image;
            bmCycle.Click += new EventHandler(this.controlButton_Click);
            // Added to the header panel, whose Resize handler positions every header button.
            pnlHeader.Controls.Add(bmCycle);
            bmCycle.BringToFront();
			

            bmCycleList.TabIndex = 0;
            bmCycleList.LoadButtonImage(this.pbCyclePlayList0.Image);
            bmCycleList.ImageRollover[0] = this.pbCyclePlayList0.Image;
            bmCycleList.ImageRollover[1] = this.pbCyclePlayList1.Image;
            bmCycleList.ImageRollover[2] = this.pbCyclePlayList2.Image;
            bmCycleList.ImageRollover[3] = this.pbCyclePlayList3.Image;
            bmCycleList.ImageRollover[4] = this.pbCyclePlayList4.Image;
            bmCycleList.ImageRollover[5] = this.pbCyclePlayListOn0.Image;
            bmCycleList.ImageRollover[6] = this.pbCyclePlayListOn1.Image;
            bmCycleList.ImageRollover[7] = this.pbCyclePlayListOn2.Image;
            bmCycleList.ImageRollover[8] = this.pbCyclePlayListOn3.Image;
            bmCycleList.ImageRollover[9] = this.pbCyclePlayListOn4.Image;
            bmCycleList.Click += new EventHandler(this.controlButton_Click);
            pnlHeader.Controls.Add(bmCycleList);
            bmCycleList.BringToFront();
			
			
			//buttonDock
			
            bmPin.TabIndex = 0;
            // The fixed 20x15 pin size also sets the header height, which
            // sizeAndPositionAllElements computes as bmPin.Height + 10.
            bmPin.Size = new System.Drawing.Size(20, 15);
            bmPin.LoadButtonImage(this.pbPin0.Image);
            bmPin.ImageRollover[0] = this.pbPin0.Image;
            bmPin.ImageRollover[1] = this.pbPin1.Image;
            bmPin.ImageRollover[2] = this.pbPin2.Image;
            bmPin.ImageRollover[3] = this.pbPin3.Image;
            bmPin.ImageRollover[4] = this.pbPin4.Image;
            bmPin.Click += new EventHandler(this.controlButton_Click);

            pnlHeader.Controls.Add(bmPin);
            bmPin.BringToFront();

			//expand and contract button
            bmExpand.TabIndex = 0;
            // Takes the three standard-state images in one call instead of filling the rollover
            // slots.
            bmExpand.LoadAllImagesStandardButton(this.pbExpandContract0.Image, this.pbExpandContract1.Image, this.pbExpandContract2.Image);
            bmExpand.Click += new EventHandler(this.controlButton_Click);
            pnlHeader.Controls.Add(bmExpand);
            bmExpand.BringToFront();

            bmContract.TabIndex = 0;
            bmContract.LoadAllImagesStandardButton(this.pbContract0.Image, this.pbContract1.Image, this.pbContract2.Image);
            bmContract.Click += new EventHandler(this.controlButton_Click);
            pnlHeader.Controls.Add(bmContract);
            bmContract.BringToFront();
            // Nothing is rolled out at start, so there is nothing to contract yet.
            bmContract.Enabled = false;

            bmClose.TabIndex = 0;
            bmClose.Size = new System.Drawing.Size(20, 15);
            bmClose.LoadButtonImage(this.pbClose0.Image);
            bmClose.ImageRollover[0] = this.pbClose0.Image;
            bmClose.ImageRollover[1] = this.pbClose1.Image;
            bmClose.ImageRollover[2] = this.pbClose2.Image;
            bmClose.ImageRollover[3] = this.pbClose3.Image;
            bmClose.ImageRollover[4] = this.pbClose4.Image;
            bmClose.Click += new EventHandler(this.controlButton_Click);
            pnlHeader.Controls.Add(bmClose);
            bmClose.BringToFront();
            bmClose.Visible = false;
			

			// Replaces the designer's dark header colour with the same light grey the control
			// panel uses.
			pnlHeader.BackColor = Color.FromArgb(230, 230, 230);

			//Operation Buttons Control
			mainPlayerControl.Visible = true;
			mainPlayerControl.sizeMe();
			// Panel actions, snapshot-size changes, slider seeks and mute all come back into this
			// form, which owns the player.
			mainPlayerControl.DoNewAction += new Clip.CustomControls.Mini.OnNewActionEventHandeler(this.mainPlayerControl_DoNewAction);
			mainPlayerControl.OnSnapPickSizeChange += new Clip.CustomControls.Mini.OnSnapPickSizeChangeEvent(this.mainPlayerControl_OnSnapPickSizeChange);
			mainPlayerControl.Control_NewSliderValue += new CYSADEX.CustomControls.OnSliderChangeEventHandeler(this.videoPlayCurrentLocation);
			mainPlayerControl.BackColor = Color.FromArgb(230, 230, 230);
			mainPlayerControl.ThumbObject = thumbObject;
			mainPlayerControl.OnMuteChange += new Clip.CustomControls.Mini.OnMuteChangeEvent(this.mainPlayerControl_OnMuteChange);
			
			this.Controls.Add(mainPlayerControl);
			// Sent to the back so that the borders and the header are drawn over it.
			mainPlayerControl.SendToBack();
			
			//Video Player
			vPlayer.BackColor = Color.FromArgb(0, 0, 0);
			// Each tracking change updates the time display and schedules the slider update.
			vPlayer.TrackingPositionChanged += new AxLTMMLib._IltmmPlayCtrlEvents_TrackingPositionChangedEventHandler(this.Change_TrackingPosition);
			vPlayer.StateChanged += new AxLTMMLib._IltmmPlayCtrlEvents_StateChangedEventHandler(vPlayer_StateChanged);
			
			//volume controls
			mainPlayerControl.CtrlVolume.TrackBar_Minimum = 0;
			// The volume slider runs from 0 to 100; CtrlVolume_OnSliderChange maps that range onto
			// the player's volume.
			mainPlayerControl.CtrlVolume.TrackBar_Maximum = 100;
			mainPlayerControl.CtrlVolume.OnSliderChange += new CYSADEX.CustomControls.OnSliderChangeEventHandeler(CtrlVolume_OnSliderChange);
			
			
			//Catch and throw events
			PlayList.Visible = true;
			PlayList.NewActivePlayListItemSelected += new Clip.CustomControls.Mini.OnNewActivePlayerListItem(this.PlayList_NewActivePlayListItemSelected);
			PlayList.ChangeToPlayListStatus += new Clip.CustomControls.Mini.OnChangeToPlayListStatus(this.PlayList_ChangeToPlayListStatus);
			// The playlist raises the same actions as the control panel and shares its handler.
			PlayList.DoNewAction += new Clip.CustomControls.Mini.OnNewActionEventHandeler(this.mainPlayerControl_DoNewAction);
			this.Controls.Add(PlayList);
			PlayList.SendToBack();
			PlayList.OnDeletePlayListItem += new Clip.CustomControls.Mini.OnDeletePlayListItemEvent(PlayList_OnDeletePlayListItem);
			PlayList.ThumbObject = thumbObject;
			// The playlist keeps a reference back to this form.
			PlayList.PopVideoForm = this;
			PlayList.OnNewPlayList += new Clip.CustomControls.Mini.OnPlayListNewHandler(PlayList_OnNewPlayList);
			PlayList.OnPlayListUpdate += new Clip.CustomControls.Mini.OnPlayListUpdateHandler(PlayList_OnPlayListUpdate);
			PlayList.OnUpdatePlayListStatus +=new Clip.CustomControls.Mini.OnUpdatePlayListStatusHandler(PlayList_OnUpdatePlayListStatus);
			
			
			//Update Background Globals
			this.BackColor = PopVideoForm.ColorPopupBackGround;
			
			// Sets the first button state from the player before any clip is loaded. Passing true
			// lets updateMiniCycleButtons disable the cycle buttons while the state is 0.
			mainPlayerControl.UpdateButtons(vPlayer.CtlState, stateCycle, true);
			updateMiniCycleButtons(true);
			
			// Header edges go behind the buttons added above.
			pbEdge0.SendToBack();
			pbEdge1.SendToBack();
			pbEdge2.SendToBack();
			pbEdge3.SendToBack();
			pbEdge4.SendToBack();
			pbEdge5.SendToBack();
			pbEdge6.SendToBack();
			pbEdge7.SendToBack();
			pnlHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeader_Paint);
			this.ResumeLayout();
		}

		#endregion

		#endregion
		//End of Main

		#region "Communications"
		////////////////////////////////////////////////////////////////
		//Communications
		
		private void InterProcess_copyData_ReceivedEvent(object sender, CYSADEX.Components.InterProcess.Win32.DataReceivedEventArgs e)
		{
			
			// Only messages on the "DataClassVP" channel are handled; each carries a command
			// string and the fields that command uses.
			if (e.ChannelName.Equals("DataClassVP")==true)
			{
				CYSADEX.Components.InterProcess.Win32.DataClassVP DCVP = (CYSADEX.Components.InterProcess.Win32.DataClassVP)e.Data;
				
				// [ClosePopup] closes attached popups and ordinary ones, but a stand-alone popup
				// that is not attached ignores it.
				if (DCVP.CommandLine == "[ClosePopup]")
				{
					//Call closer of forms
					if (IAmAttachedPopup)
					{
						ClosePopup();
					}
					else if (!iAmStandAlone)
					{
						ClosePopup();
					}
				}
				else if (DCVP.CommandLine == "[LoadVideo]")
				{
					/* Sent from Clips Mosaic Player */
					addToPlayList(DCVP.FilePath, DCVP.FileName, true, false);
				}
				else if (DCVP.CommandLine == "[OpenPlayListFromXML]")
				{
					// An XML playlist sent by another process is loaded only when it is addressed
					// to this popup. It is loaded with playListItem false, so it plays once as a
					// selection and its dates are not read.
					if (this.GUID_PopupID == DCVP.GUID_PopupID)
					{
						XmlDocument theDOM = new XmlDocument();
						// A null resolver stops the XML loader from fetching external resources
						// that the document refers to.
						theDOM.XmlResolver = null;
						theDOM.LoadXml(DCVP.XML);
						loadFromPlayListFromXMLDOM(theDOM, false);
					}
				}
				else if (DCVP.CommandLine == "[NewThumbnail]")
				{
					
				}
				else if (DCVP.CommandLine == "[AttachedPopupPlaylistOpen]")
				{
					if (DCVP.GUID_PopupID == GUID_PopupID)
					{
						// Marks that a playlist is loaded, so the next batch of loose files starts
						// a fresh list.
						playListLoadedLast = true;
						loadFromPlayListFile(DCVP.AttachedPopupPlaylistOpen);
						
						// pbLogo_1 and pbLogo_0 are the two header logo images, and the flyout
						// commands switch between them.
						pbLogo.Image = this.pbLogo_1.Image;
					}
				}
				else if (DCVP.CommandLine == "[AttachedPopupVideoFilesOpen]")
				{
					if (DCVP.GUID_PopupID == GUID_PopupID)
					{
						
						if (playListLoadedLast)
						{
							PlayList.ClearList();
							playListLoadedLast = false;
						}
						
						// Files arrive as one string of full paths separated by '|'. Each path is
						// split into folder and name, and only the first becomes active and plays.
						string[] listOfFiles = DCVP.AttachedPopupVideoFilesOpen.Split(('|'));
						bool firstClip = true;
						
						pbLogo.Image = this.pbLogo_1.Image;	
						// The cycle timer is held off while the batch loads so it cannot advance
						// midway. It is then switched back on in PlaySelectionOnce mode to play
						// through the batch once.
						timerCycleCheck.Enabled = false;
						
						for (int i = 0; i <= (listOfFiles.Length - 1); i++)
						{
							addToPlayList(toolKit.ExtractPathFromPathName(listOfFiles[i]), toolKit.ExtractFileNameFromPath(listOfFiles[i]), firstClip, false);
							if (firstClip)
							{
								firstClip = false;
							}
						}
						StateCycle = PopVideoForm.StateOfCycleType.PlaySelectionOnce;
						timerCycleCheck.Enabled = true;
					}
				}
				else if (DCVP.CommandLine == "[FlyoutVisible]")
				{
					if (DCVP.GUID_PopupID == GUID_PopupID)
					{
						pbLogo.Image = this.pbLogo_1.Image;
					}
				}
				else if (DCVP.CommandLine == "[FlyoutNotVisible]")
				{
					pbLogo.Image = this.pbLogo_0.Image;
				}
				
				
				// This second chain runs only for attached popups and after the chain above. The
				// two open commands are taken here only without a popup id, as the attached-popup
				// senders send them; one with this popup's id was loaded by the chain above.
				if (IAmAttachedPopup)
				{
					if (DCVP.CommandLine == "[FlyoutVisible]")
					{
						//behavior for attached popup
						
						//show player
						if (DCVP.AttachedPopupVisible)
						{
							changeVisibility(true);
							
							// When the player is shown, the position stored from the last move
							// message is applied.
							this.Left = PopupMove_X;
							this.Top = PopupMove_Y;
						}
						else
						{
							//hide player
							changeVisibility(false);
							
							// A hidden attached player is paused rather than stopped.
							changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Pause);
						}
					}
					else if (DCVP.CommandLine == "[HasFocus]")
					{
						//behavior for attached popup
						
						this.TopMost = true;
						// Switching TopMost on and straight back off brings the window in front of
						// others without leaving it always on top.
						this.TopMost = false;
					}
					else if (DCVP.CommandLine == "[AttachedPopupPlaylistOpen]" && DCVP.GUID_PopupID == string.Empty)
					{
						loadFromPlayListFile(DCVP.AttachedPopupPlaylistOpen);
					}
					else if (DCVP.CommandLine == "[AttachedPopupVideoFilesOpen]" && DCVP.GUID_PopupID == string.Empty)
					{
						// An invisible popup (opacity 0) is shown first, and the sender is told
						// the flyout is now visible.
						if (this.Opacity == 0)
						{
							changeVisibility(true);
							CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[FlyoutVisible]");
							InterProcess_SendDataItem(DCVPSend);
						}
						
						string[] listOfFiles = DCVP.AttachedPopupVideoFilesOpen.Split(('|'));
						bool firstClip = true;

						for (int i = 0; i <= (listOfFiles.Length - 1); i++)
						{
							addToPlayList(toolKit.ExtractPathFromPathName(listOfFiles[i]), toolKit.ExtractFileNameFromPath(listOfFiles[i]), firstClip, false);
							if (firstClip)
							{
								firstClip = false;
							}
						}
						StateCycle = PopVideoForm.StateOfCycleType.PlaySelectionOnce;
						timerCycleCheck.Enabled = true;
					}
					else if (DCVP.CommandLine == "[AttachedPopupGetReceiveXY]")
					{
						//Get the attached screen info
						changeVisibility(DCVP.AttachedPopupVisible);
						
						// The coordinates are stored and applied by timerPopupMove 300 ms later
						// rather than at once.
						PopupMove_X = DCVP.AttachedPopupX;
						PopupMove_Y = DCVP.AttachedPopupY;
						timerPopupMove.Enabled = true;
					}
					else if (DCVP.CommandLine == "[MoveAttachedPopup]")
					{
						//Get the attached screen info
						PopupMove_X = DCVP.AttachedPopupX;
						PopupMove_Y = DCVP.AttachedPopupY;
						
						// A visible popup follows the sender right away. An invisible one keeps
						// the coordinates for later and is parked at 6000,6000.
						if (this.Opacity == 1.0)
						{
							this.Left = PopupMove_X;
							this.Top = PopupMove_Y;
						}
						else if (this.Opacity == 0)
						{
							PopupMove_X = DCVP.AttachedPopupX;
							PopupMove_Y = DCVP.AttachedPopupY;
							this.Left = 6000;	
							this.Top = 6000;	
						}
					}
					else if (DCVP.CommandLine == "[CheckWithMother]")
					{
						// A reply from the main process resets the heartbeat count that
						// timerCheckBack keeps.
						checkForMotherProcessShutCount = 0;
					}
				}
				
			}
			
		}
		
		private void InterProcess_SendDataItem(CYSADEX.Components.InterProcess.Win32.DataClassVP DCVP)
		{
			string channelName = "DataClassVP";
			

            try
            {
                // Any exception while sending is swallowed, so callers get no sign that a message
                // was not delivered.
                copyData.Channels[channelName].Send(DCVP);
            }
            catch { }
			
		}

		#endregion
		//End of Communications

		#region "Subs and Functions"
		////////////////////////////////////////////////////////////////
		//Subs and Functions
		

		////////////////////////////////////////////////////////////////
		//Indicator Label Updates
		/*
		 * 
		 * For updating the indicator label that gives the current status of the player
		 * 
		 * */
		
		private void doIndicatorUpdates()
		{
			// Refreshes the info panel, the control panel buttons and the header cycle buttons
			// from the active playlist item and the player state; the playlist state is always
			// passed as History here.
			mainPlayerControl.ctrlInfo.UpdateInfo(PlayList.ActiveFileName, PlayList.GetActiveItemFileLength().ToString(), stateCycle.ToString(), PopVideoForm.StateOfPlaylistType.History, vPlayer.CtlState);
			mainPlayerControl.UpdateButtons(vPlayer.CtlState, stateCycle, false);
			updateMiniCycleButtons(false);
		}
		
		////////////////////////////////////////////////////////////////
		//Player Controls
		
		private void loadVideoPlayer(string filePathName, bool setActive)
		{
			// Clears the old source first. The playlist is told which item is active before the
			// player loads it, so the indicators read the new item, and with AutoStart on,
			// assigning SourceFile starts playback.
			vPlayer.ResetSource();
			PlayList.SetActiveThisPlayListItem(filePathName);
			vPlayer.AutoStart = true;
			vPlayer.SourceFile = filePathName;
			doIndicatorUpdates();
			// Shows the playlist's thumbnail for the new clip in the control panel.
			mainPlayerControl.UpdateNewThumbImage(PlayList.GetActiveThumbnail(filePathName));
		}
		
		private void changeVisibility(bool visible)
		{
		}
		
		private void takeSnapShot()
		{
			System.Drawing.Image snapShot_Image = null;
			try
			{
				snapShot_Image = vPlayer.GetStillPicture(2000); //time out after 
			}
			catch{}
			
			
			// A failed or empty grab skips the whole snapshot without any message.
			if (snapShot_Image != null)
			{
				string sourceFilePathName = vPlayer.SourceFile;
				// The snapshot name starts with the file name after the last backslash, extension
				// included. With no backslash, LastIndexOf gives -1 and the whole path is used.
				int indexOf_SnapShotFileName = sourceFilePathName.LastIndexOf("\\");
				string snapShotFileName = sourceFilePathName.Substring(indexOf_SnapShotFileName + 1, sourceFilePathName.Length - (indexOf_SnapShotFileName + 1));
				snapShotFileName = snapShotFileName.Replace(".clpl", "");
				
				snapShotIncrementer++;
				
				
				// Slashes in the date and colons in the time are replaced because neither is
				// allowed in a file name. For example, a clip named intro.avi gives intro.avi,
				// then the date and time, then _1.jpg for the first snapshot.
				snapShotFileName = snapShotFileName + " " + System.DateTime.Now.ToShortDateString().Replace('/', '-') + " " + System.DateTime.Now.ToLongTimeString().Replace(':', '.') + "_" + snapShotIncrementer.ToString() + ".jpg";
				
				//Save the picture to the temp file
				string snapShotsFolder = this.playListMaster.CheckForClipsSpecialFolder(CYSADEX.Clips.ThumbnailObj.ClipsSpecialFolder.SnapShots);
				
				
				
				// The control panel receives the image before it is written to the SnapShots folder.
				mainPlayerControl.AddSnapShot(snapShot_Image, snapShotFileName);
				
				string snapShotFilePathName = snapShotsFolder + snapShotFileName;
				
				// Any older file with the same name is removed first; errors from the delete and
				// from the save are both swallowed.
				if (System.IO.File.Exists(snapShotFilePathName))
				{
					try
					{
						System.IO.File.Delete(snapShotFilePathName);
					}
					catch{}
				}
				
				try
				{
					snapShot_Image.Save(snapShotFilePathName.Replace('\\', System.IO.Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				catch
				{}
				
			}
		}
		
		
		private void updateThumbnail(System.Drawing.Image img, string filePath, string fileName)
		{
			mainPlayerControl.UpdateNewThumbImage(img);
			PlayList.UpdateThumbInPlaylist(filePath, fileName);
		}

        private void saveNewThumbPicture()
        {
            // Skipped while the player state is 0. Every failure inside, including the still grab,
            // is swallowed.
            if (vPlayer.CtlState != 0)
            {
                try
                {
                    System.Drawing.Image thisImage;

                    string fullFileName = vPlayer.SourceFile;
                    int index = fullFileName.LastIndexOf("\\");

                    if (index > -1)
                    {
                        string fileName = fullFileName.Substring(index + 1, fullFileName.Length - (index + 1));
                        // The folder part keeps its trailing backslash, which matches the way
                        // addToPlayList joins folder and name.
                        string filePath = fullFileName.Substring(0, index + 1);

                        thisImage = vPlayer.GetStillPicture(2000);

                        // The still is saved to the thumbnail cache and shown in the control panel
                        // and the playlist. It is then sent to the other process together with the
                        // playlist file, the clip folder and name, and the duration.
                        thumbObject.SaveThumbnailImageToCache(thisImage, filePath, fileName);

                        updateThumbnail(thisImage, filePath, fileName);

                        CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[NewThumbnail]");
                        DCVPSend.FilePathNamePlayList = PlayList.PlaylistPathFile;
                        DCVPSend.FileName = fileName;
                        DCVPSend.FilePath = filePath;
                        DCVPSend.ImageToTransmit = thisImage;
                        DCVPSend.Duration = vPlayer.Duration;
                        InterProcess_SendDataItem(DCVPSend);

                    }

                }
                catch { }

            }
        }
		
		/// <summary>
		/// Does nothing when the file does not exist. The full path is built by plain
		/// concatenation, so filePath must already end with a separator.
		/// </summary>
		private void addToPlayList(string filePath, string fileName, bool setAsActive, bool playListItem)
		{
			//Check
			if (System.IO.File.Exists(filePath + fileName) == false)
			{
				return;
			}
			

			
			//Load Video in Player - set dark controls
			if (PlayList.CheckIfInPlayList(filePath, fileName) == false)
			{
				// A file already in the list is not added again, but it can still be made active
				// and played below.
				PlayList.AddPlayListItem(filePath, fileName, setAsActive, playListItem);
			}
			
			if (setAsActive)
			{
				// Player load errors are swallowed, so a clip that fails to open still keeps its
				// list entry.
				try
				{
					loadVideoPlayer(filePath + fileName, true);// color controls too	
				}
				catch{}
			}
		}
		
		
		////////////////////////////////////////////////////////////////
		//PlayList Controls

		private void loadFromPlayListFile(string filePathName)
		{
			XmlDocument theDOM = new XmlDocument();
			theDOM.XmlResolver = null;
			
			try
			{
				// The list is cleared and named before the file is read, so a file that fails to
				// load leaves an empty list; all errors here are swallowed.
				PlayList.ClearList();
				PlayList.PlayListName = toolKit.ExtractFileNameFromPath(filePathName);
				PlayList.PlaylistPathFile = toolKit.ExtractPathFromPathName(filePathName);
				
				theDOM.Load(filePathName);
				loadFromPlayListFromXMLDOM(theDOM);
			}
			catch{}
		}


		private void loadFromPlayListFromXMLDOM(XmlDocument theDOM)
		{
			// The one-argument form treats the content as a saved playlist.
			loadFromPlayListFromXMLDOM(theDOM, true);
		}
		/// <summary>
		/// Expects PlayList/PlayListItem holding Creation, LastAccessed and LastEdited elements and
		/// a series of Item elements, each with an FP (folder) and an FN (file name).
		/// </summary>
		private void loadFromPlayListFromXMLDOM(XmlDocument theDOM, bool playListItem)
		{
			
			
			string filePath = string.Empty;
			string fileName = string.Empty;
			bool setActiveFirstOnly = true;

			//Check to see if there is data to be entered
			if (theDOM == null)
			{
				return;
			}
			// An empty document loads nothing and leaves stateCycle and the cycle timer as they
			// were.
			if (theDOM.InnerXml.ToString() == string.Empty)
			{
				return;
			}
			
			// A saved playlist plays once as a playlist and XML sent as a selection plays once as
			// a selection; both modes stop at the last item.
			if (playListItem)
			{
				StateCycle = PopVideoForm.StateOfCycleType.PlayListOnce;
			}
			else
			{
				StateCycle = PopVideoForm.StateOfCycleType.PlaySelectionOnce;
			}
			
			XmlNode DOMNode;
			
			// The dates are read only for a saved playlist.
			if (playListItem)
			{
				DOMNode = theDOM.SelectSingleNode("PlayList/PlayListItem/Creation");
				PlayList.PlaylistCreationDate = DOMNode.InnerText;
				DOMNode = theDOM.SelectSingleNode("PlayList/PlayListItem/LastAccessed");
				PlayList.PlaylistLastAccessedDate = DOMNode.InnerText;
				DOMNode = theDOM.SelectSingleNode("PlayList/PlayListItem/LastEdited");
				PlayList.PlaylistLastEditedDate = DOMNode.InnerText;
			}
			
			XmlNodeList nodeColletion = theDOM.SelectNodes("PlayList/PlayListItem/Item");
			
			if (nodeColletion != null)
			{
			
				XmlNode aNode;
			
				// Only the first item becomes active and starts playing; the rest are only added
				// to the list.
				for (int IterNodesCurr=0; IterNodesCurr <= (nodeColletion.Count - 1); IterNodesCurr++)
				{
					try
					{
						aNode = nodeColletion[IterNodesCurr];
						filePath = aNode.SelectSingleNode("FP").InnerText.ToString();
						fileName = aNode.SelectSingleNode("FN").InnerText.ToString();
					}
					catch{}

					addToPlayList(filePath, fileName, setActiveFirstOnly, playListItem);
					if (setActiveFirstOnly)
					{
						setActiveFirstOnly = false;
					}
				}
			}
			
			// From here the cycle timer takes over and moves through the list as each clip stops.
			timerCycleCheck.Enabled = true;
		}



        /// <summary>
        /// Lays out the whole form from its current size. The border goes first, then the header
        /// across the full inner width, then the video, sized to leave room for the playlist on the
        /// right and the control panel below, each at its own size when open or as a 12 px strip
        /// when collapsed.
        /// </summary>
        private void sizeAndPositionAllElements() 
		{
			//Resize and reposition elements
			this.SuspendLayout();
			
			sizeAndPositionMainBorder();
			
			if (ctrlMainControlResizeOveride || ctrlPlayListResizeOveride)
			{
				// While a roll-out timer is resizing the form, only the border is redrawn here,
				// because the timer places the panels itself.
				this.ResumeLayout();
				return;
			}

			try
			{
				// Example with nothing rolled out, a 400x300 form and a 15 px high pin: the inner
				// area is 382x282, the header 382x25, and the video 370 wide (382-12) and 245 high
				// (282-12-25).
				int iWidth = base.Width - (popUpBorder0.Width + popUpBorder3.Width);
				int iHeight = base.Height - (popUpBorder1.Height + popUpBorder5.Height);
	
	
				//Main Player Width and height
				//width = base.Width - [borders]
				//height  = base.Height - [borders and header]
				
				//Main panel width and height
				//Always Consistent
				pnlHeader.Size = new System.Drawing.Size(iWidth, bmPin.Height + 10);
				pnlHeader.Location = new System.Drawing.Point(popUpBorder1.Left, popUpBorder1.Bottom);
	
				//Edges
				if (ctrlPlayListVisible)
				{
					iWidth = iWidth - this.PlayList.Width;
				}
				else
				{
					iWidth = iWidth - C_ROLLOUT_MENU_BAR_SIZE;
				}
				if (ctrlMainControlVisible)
				{
					iHeight = iHeight - this.mainPlayerControl.Height;
				}
				else
				{
					iHeight = iHeight - C_ROLLOUT_MENU_BAR_SIZE;
				}
	
				//Width and height
				//width = base.Width - [borders]
				//height  = base.Height - [borders]
				vPlayer.Size = new System.Drawing.Size(iWidth, iHeight - pnlHeader.Height);
	
				vPlayer.Location = new System.Drawing.Point(pnlHeader.Left, pnlHeader.Bottom);
				
				// The playlist spans the height of the video plus either the control panel or the
				// 12 px strip below the video.
				int addToHeight = vPlayer.Height + C_ROLLOUT_MENU_BAR_SIZE;
				if (ctrlMainControlVisible)
				{
					addToHeight = addToHeight + mainPlayerControl.Height - C_ROLLOUT_MENU_BAR_SIZE;
				}
				this.PlayList.Height = addToHeight;
				
				//Width and height
				//width = base.Width - iWidth, [borders]
				//height  = base.Height - [borders]
				
				this.PlayList.Location = new System.Drawing.Point(vPlayer.Right, pnlHeader.Bottom);
				
				
				mainPlayerControl.Width = iWidth;
				mainPlayerControl.Location = new System.Drawing.Point(vPlayer.Left, vPlayer.Bottom);
				
				
				// The playlist is told how tall the video area is, and the resize grip goes back
				// to the bottom-right corner.
				setHeightVideoPanel();
				
				positionCornerSizeGrip();
			}
			catch
			{
				// On any error the layout stays partly done and layout is resumed before
				// returning.
				this.ResumeLayout();
				return;
			}
			
			this.ResumeLayout();
		}
		
		/// <summary>
		/// Places the eight border pieces clockwise from the top-left: 9x9 corners with edges
		/// stretched between them. For a 364x236 client area the top and bottom edges are 346 wide
		/// and the side edges 218 high.
		/// </summary>
		private void sizeAndPositionMainBorder()
		{
			try
			{
				//Border
				System.Drawing.Size cornerSize = new System.Drawing.Size(C_EDGE_OUTER_THICKNESS, C_EDGE_OUTER_THICKNESS);
				popUpBorder0.Size = cornerSize;
				popUpBorder0.Location = new System.Drawing.Point(0, 0);
				
				popUpBorder1.Size = new System.Drawing.Size(this.ClientSize.Width - (cornerSize.Width * 2), cornerSize.Height);
				popUpBorder1.Location = new System.Drawing.Point(popUpBorder0.Right, popUpBorder0.Top);
				
				popUpBorder2.Size = cornerSize;
				popUpBorder2.Location = new System.Drawing.Point(popUpBorder1.Right, popUpBorder1.Top);
				
				popUpBorder3.Size = new System.Drawing.Size(cornerSize.Width, this.ClientSize.Height - (cornerSize.Height * 2));
				popUpBorder3.Location = new System.Drawing.Point(popUpBorder2.Left, popUpBorder2.Bottom);

				popUpBorder4.Size = cornerSize;
				popUpBorder4.Location = new System.Drawing.Point(popUpBorder3.Left, popUpBorder3.Bottom);

				// The left and bottom edges copy the sizes of the right and top edges.
				popUpBorder7.Size = popUpBorder3.Size;
				popUpBorder7.Location = new System.Drawing.Point(popUpBorder0.Left, popUpBorder0.Bottom);
				
				popUpBorder6.Size = cornerSize;
				popUpBorder6.Location = new System.Drawing.Point(popUpBorder7.Left, popUpBorder7.Bottom);
				
				popUpBorder5.Size = popUpBorder1.Size;
				popUpBorder5.Location = new System.Drawing.Point(popUpBorder6.Right, popUpBorder6.Top);
			}
			catch
			{}
		}
		

		////////////////////////////////////////////////////////////////
		//Changer Player Settings Local
		/*
		 * 
		 * This funtion sets playlist loading as a subset of the overall set and sets the first file for presenting
		 * The user has the option to change the path and the cycle mode
		 * 
		 * */
		
		private void changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType ChoosenOption)
		{
			//Set the buttons and display
			
			try
			{
				// Any exception from the player call is swallowed.
				switch (ChoosenOption)
				{
					case PopVideoForm.StateOfPlayerType.Run:
						vPlayer.Run();
						break;
					case PopVideoForm.StateOfPlayerType.Pause:
						vPlayer.Pause();
						break;
					case PopVideoForm.StateOfPlayerType.Stop:
						vPlayer.Stop();
						break;
					case PopVideoForm.StateOfPlayerType.Play:
						vPlayer.Run();
						break;
					default:
						break;
				}
			}
			catch
			{}

		}
		
		
		private void videoPlayCurrentLocation(int TrackingPosition)
		{
			// Seeks only when the player state is not 0, so slider moves with no clip loaded
			// change nothing.
			if (vPlayer.CtlState != 0)
			{
				vPlayer.CurrentTrackingPosition = TrackingPosition;
			}
		}


		
		private void PlayList_ChangeToPlayListStatus(string CurrentFilePath, string CurrentFileName, int IndexInList, int ListCount)
		{
			mainPlayerControl.UpdatePlayListButtons(CurrentFilePath, CurrentFileName, IndexInList, ListCount);
		}

		
		private void makePlayListVisible(bool visible)
		{
			// Opening adds the playlist's width plus the 12 px strip to the form. Closing
			// subtracts the width, and subtracts the strip too only if the playlist was visible.
			if (visible)
			{
				PlayList.Visible = true;
				base.Size = new System.Drawing.Size(base.Width + PlayList.Width + C_ROLLOUT_MENU_BAR_SIZE, base.Height);
			}
			else
			{
				int iWidth = 0;
				if (PlayList.Visible)
				{
					iWidth = C_ROLLOUT_MENU_BAR_SIZE;
				}
				PlayList.Visible = false;
				base.Size = new System.Drawing.Size(base.Width - PlayList.Width - iWidth, base.Height);
			}
		}
		
		private void positionCornerSizeGrip()
		{
			//temporary fix for playlist moves grip
			this.pnlResize.SendToBack();
			// Each SendToBack puts a control beneath all others, so the one sent first ends
			// highest of this group: the grip stays above both panels and the border pieces. The
			// grip is then moved to the bottom-right of the client area.
			this.popUpBorder3.SendToBack();
			this.popUpBorder4.SendToBack();
			this.popUpBorder5.SendToBack();
			this.mainPlayerControl.SendToBack();
			this.PlayList.SendToBack();
			
			this.pnlResize.Location = new System.Drawing.Point(this.ClientSize.Width - this.pnlResize.Width, this.ClientSize.Height - this.pnlResize.Height);
		}
		
		private void updateMiniCycleButtons(bool noOverRide) 
		{
			// With state 0 and noOverRide true, both cycle buttons are disabled. In every other
			// case they are enabled, so passing false always enables them.
			if (vPlayer.CtlState == 0)
			{
				if (noOverRide == true) {
					this.bmCycle.Enabled = false;
					this.bmCycleList.Enabled = false;
				
					return;
				}
			}
			
			this.bmCycle.Enabled = true;
			this.bmCycleList.Enabled = true;
		}
		
		private void updateCycleButtons(bool CycleSingle, bool CycleList)
		{
			// Swaps slots 0 to 3 between the off and on image sets; slot 4 and slots 5 to 9 keep
			// what initializeCustomControls loaded. Invalidate repaints each button with its new
			// images.
			if (CycleSingle)
			{
				bmCycle.ImageRollover[0] = this.pbCycleOn0.Image;
				bmCycle.ImageRollover[1] = this.pbCycleOn1.Image;
				bmCycle.ImageRollover[2] = this.pbCycleOn2.Image;
				bmCycle.ImageRollover[3] = this.pbCycleOn3.Image;
			}
			else
			{
				bmCycle.ImageRollover[0] = this.pbCycle0.Image;
				bmCycle.ImageRollover[1] = this.pbCycle1.Image;
				bmCycle.ImageRollover[2] = this.pbCycle2.Image;
				bmCycle.ImageRollover[3] = this.pbCycle3.Image;
			}
			
			bmCycle.Invalidate();
			
			if (CycleList)
			{
				bmCycleList.ImageRollover[0] = this.pbCyclePlayListOn0.Image;
				bmCycleList.ImageRollover[1] = this.pbCyclePlayListOn1.Image;
				bmCycleList.ImageRollover[2] = this.pbCyclePlayListOn2.Image;
				bmCycleList.ImageRollover[3] = this.pbCyclePlayListOn3.Image;
			}
			else
			{
				bmCycleList.ImageRollover[0] = this.pbCyclePlayList0.Image;
				bmCycleList.ImageRollover[1] = this.pbCyclePlayList1.Image;
				bmCycleList.ImageRollover[2] = this.pbCyclePlayList2.Image;
				bmCycleList.ImageRollover[3] = this.pbCyclePlayList3.Image;
			}
			bmCycleList.Invalidate();
		}
		
		private void fileDialogTakeAction(string[] fileNames, string filter)
		{
			string fileExtension = string.Empty;
			int indexOf_ext = -1;
			bool firstClip = true;
			bool firstClipCheckDone = false;
			

			if (fileNames.Length == 0) 
			{
				return;
			}
			
			// If the first name ends in .clpl (any case), only that playlist is loaded and the
			// other names are ignored. Otherwise each file whose extension passes the filter is
			// added, and the first match becomes the active clip.
			indexOf_ext = fileNames[0].LastIndexOf(".");
			if((indexOf_ext > -1) && ((indexOf_ext - 1) <= fileNames[0].Length))
			{
				fileExtension = fileNames[0].Substring(indexOf_ext + 1, fileNames[0].Length - indexOf_ext - 1).ToLower();
				if (fileExtension == "clpl")
				{
					firstClipCheckDone = true;
				}
			}
			
			if (firstClipCheckDone)
			{
				loadFromPlayListFile(fileNames[0]);
			}
			else
			{
				for (int i = 0; i <= (fileNames.Length - 1); i++)
				{
					indexOf_ext = fileNames[i].LastIndexOf(".");
	
					if((indexOf_ext > -1) && ((indexOf_ext - 1) <= fileNames[i].Length))
					{
						fileExtension = fileNames[i].Substring(indexOf_ext + 1, fileNames[i].Length - indexOf_ext - 1).ToLower();
						// The lower-case extension is wrapped in pipes and looked up in the
						// filter. For example, movie.AVI gives "avi" and "|avi|" is found; a name
						// with no dot is skipped.
						if ((filter.IndexOf("|" + fileExtension + "|")) > -1)
						{
							addToPlayList(toolKit.ExtractPathFromPathName(fileNames[i]), toolKit.ExtractFileNameFromPath(fileNames[i]), firstClip, false);
							if (firstClip)
							{
								firstClip = false;
							}
						}
					}
				}
				
			}
		}


		////////////////////////////////////////////////////////////////
		//Catch Close
		private void ClosePopup()
		{
			try
			{
				// Tells the other process to forget this popup's GUID, then hides the form.
				// Stopping the player and closing are left to timerClose on a later tick.
				CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[RoamingRemoveGUIDPopupID]");
				DCVPSend.GUID_PopupID = this.GUID_PopupID;
				InterProcess_SendDataItem(DCVPSend);
			}
			catch{}
			
			Visible = false;
			timerClose.Enabled = true;
		}
		
		////////////////////////////////////////////////////////////////
		//Resize
		
		private void pnlHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Font font1 = new System.Drawing.Font("Arial", 7);
			System.Drawing.Brush fontBrush1 = System.Drawing.Brushes.Gray;
			
			int paintX = 0;
			// The list label sits 60 px right of the attached-popup logo, or 65 px left of the
			// cycle button otherwise; nothing is drawn for the other playlist states.
			if (IAmAttachedPopup)
			{
				paintX = this.pbLogoAttachedPopup.Right + 60;
			}
			else
			{
				paintX = bmCycle.Left - 65;
			}
			
			if (PlayList.PlaylistState == Clip.CustomControls.Mini.PlayList.PlaylistStateType.Playlist)
			{
				e.Graphics.DrawString("{Playlist}", font1, fontBrush1, (float)paintX, 7);
			}
			else if (PlayList.PlaylistState == Clip.CustomControls.Mini.PlayList.PlaylistStateType.History)
			{
				e.Graphics.DrawString("{History List}", font1, fontBrush1, (float)paintX, 7);
			}
			
			//State on bar
			
			System.Drawing.Image image = null;
			// The header state icon follows the player state, using the notes below: 3 play, 2
			// pause, 1 stop; any other state draws no icon.
			if(vPlayer.CtlState == 3)
			{
				image = this.pbHeader_Play.Image; // do play state
			}
			else if(vPlayer.CtlState == 2)
			{
				image = this.pbHeader_Pause.Image; //do pause
			}
			else if(vPlayer.CtlState == 1)
			{
				image = this.pbHeader_Stop.Image; //do stop
			}
			
			if (image != null)
			{
				e.Graphics.DrawImage(image, this.pbLogo.Right + 35, 5, this.pbHeader_Play.Width, this.pbHeader_Play.Height);
			}
		}
		
		private void checkForThumbGenerator()
		{
			// Starts ThumbGenerator.exe from the application folder only when no instance is
			// already running; failures to start are swallowed.
			CYSADEX.Components.InstanceControl instance = new CYSADEX.Components.InstanceControl("ThumbGenerator");

			if (instance.IsAnyInstanceExist() == false)
			{
				try
				{

					System.Diagnostics.Process procGeneratedThumbs = System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\ThumbGenerator.exe", "800 100 -- true");

				}
				catch
				{}
			}
		}
		#endregion
		//End of Subs and Functions
		
		#region "Event Handelers"
		////////////////////////////////////////////////////////////////
		//Event Handelers

		private void mainPlayerControl_DoNewAction(PopVideoForm.ActionType Action)
		{
			//Check to see if player is running
			if (vPlayer.CtlState != 0)
			{
				// Play/pause pauses on state 3 and runs otherwise, and it clears stopManual so the
				// cycle timer may advance again.
				if (Action == PopVideoForm.ActionType.PlayPause) //PlayPause
				{
					if (vPlayer.CtlState == 3)
					{
						changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Pause);
					}
					else
					{
						changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Run);
					}
					
					this.stopManual = false;
					
					doIndicatorUpdates();
				}
				else if (Action == PopVideoForm.ActionType.Stop) //Stop
				{
					changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Stop);
					
					// Marks the stop as the user's, so the cycle timer leaves the stopped clip
					// alone.
					stopManual = true;
					
					doIndicatorUpdates();
				}
				else if (Action == PopVideoForm.ActionType.TakePicture) //TakePicture
				{
					saveNewThumbPicture();
				}
				else if (Action == PopVideoForm.ActionType.TakeSnapShot) //TakeSnapShot
				{
					takeSnapShot();
				}
				else if (Action == PopVideoForm.ActionType.CycleOne) //CycleOne
				{
					// CycleOne toggles repeat of the current clip through PlayCount. 1 becomes 0
					// with CycleActiveClip and starts playing; 0 becomes 1 with NoCycling. The
					// buttons in both the panel and the header are updated.
					if (vPlayer.PlayCount == 1)
					{
						stateCycle = PopVideoForm.StateOfCycleType.CycleActiveClip;
						vPlayer.PlayCount = 0;
						changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Run);
						mainPlayerControl.UpdateCycleButtons(true, false);
						updateCycleButtons(true,false);
					}
					else if (vPlayer.PlayCount == 0)
					{
						vPlayer.PlayCount = 1;
						stateCycle = PopVideoForm.StateOfCycleType.NoCycling;
						mainPlayerControl.UpdateCycleButtons(false, false);
						updateCycleButtons(false, false);
					}
					
					doIndicatorUpdates();
				}
				else if (Action == PopVideoForm.ActionType.CycleList) //CycleList
				{
					// CycleList always plays each clip once and toggles between CyclePlayList and
					// PlayListOnce, restarting the cycle timer either way.
					vPlayer.PlayCount = 1;
					
					if (stateCycle != PopVideoForm.StateOfCycleType.CyclePlayList)
					{
						/* NOW CYCLING */
						stateCycle = PopVideoForm.StateOfCycleType.CyclePlayList;
						
						changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Run);
						mainPlayerControl.UpdateCycleButtons(false, true);
						updateCycleButtons(false,true);
					}
					else
					{
						stateCycle = PopVideoForm.StateOfCycleType.PlayListOnce;
						
						changerPlayerSettingsLocal(PopVideoForm.StateOfPlayerType.Run);
						mainPlayerControl.UpdateCycleButtons(false, false);
						updateCycleButtons(false, false);
					}
					
					
					this.timerCycleCheck.Enabled = true;
					doIndicatorUpdates();
				}
				else if (Action == PopVideoForm.ActionType.CycleNone) //CycleNone
				{
					// CycleNone plays once, stops cycling and clears both cycle buttons.
					vPlayer.PlayCount = 1;
					stateCycle = PopVideoForm.StateOfCycleType.NoCycling;
					mainPlayerControl.UpdateCycleButtons(false, false);
					updateCycleButtons(false, false);
					doIndicatorUpdates();
				}
				else if (Action == PopVideoForm.ActionType.ShowList) //ShowList
				{
					if (PlayList.Visible)
					{
						makePlayListVisible(false);
					}
					else
					{
						makePlayListVisible(true);
					}
				}
			}
			
			//the following do not depend on the player theefore not do not depend of the vPlayer.CtlState
			if (Action == PopVideoForm.ActionType.ToggleMainControl)
			{
				// The roll-out toggles work in any player state, even 0.
				rollOutMenu(this.mainPlayerControl);
			}
			else if (Action == PopVideoForm.ActionType.TogglePlaylist)
			{
				rollOutMenu(this.PlayList);
			}
		}
		
		private void controlButton_Click(object sender, System.EventArgs e)
		{
			// Close hides an attached popup and tells the other process the flyout is gone; any
			// other popup closes.
			if (sender.Equals(this.bmClose))
			{
				if (IAmAttachedPopup)
				{
					//re-hide player
					changeVisibility(false);
					
					//notify other player
					CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[FlyoutNotVisible]");
					InterProcess_SendDataItem(DCVPSend);
				}
				else
				{
					ClosePopup();
				}
			}
			else if (sender.Equals(this.bmExpand))
			{
				// Expand opens whichever panel is still closed, and Contract closes whichever is
				// open.
				if (!ctrlPlayListVisible)
				{
					rollOutMenu(PlayList);

				}
				if (!ctrlMainControlVisible)
				{
					rollOutMenu(mainPlayerControl);
					
				}
			}
			else if (sender.Equals(this.bmContract))
			{
				if (ctrlPlayListVisible)
				{
					rollOutMenu(PlayList);

				}
				if (ctrlMainControlVisible)
				{
					rollOutMenu(mainPlayerControl);
					
				}
			}
			else if (sender.Equals(this.bmPin))
			{
				// The pin makes the popup stand-alone and lays out the header again without the
				// pin.
				IAmStandAlone = true;
				bmPin.Visible = false;
				pnlHeader_Resize(this, new EventArgs());
			}
			else if (sender.Equals(this.bmCycle))
			{
				mainPlayerControl_DoNewAction(PopVideoForm.ActionType.CycleOne);
			}
			else if (sender.Equals(this.bmCycleList))
			{
				mainPlayerControl_DoNewAction(PopVideoForm.ActionType.CycleList);
			}
            else if (sender.Equals(this.lblFile))
            {
                System.Windows.Forms.OpenFileDialog thisDialog = new OpenFileDialog();

                thisDialog.Title = "Clips - Select Files";
                // The second filter entry, video files, is preselected. The extension list passed
                // to fileDialogTakeAction is narrower than the dialog's pattern.
                thisDialog.Filter = "Playlist Files (*.clpl) | *.clpl; " +
                          "|" +
                          "Video Files *.mpg,*.mpeg,*.avi,*.asf,*.wmv,*.mpa,*.mpe,*.m1v,*.ifo,*.vob " +
                          "| *.mpg;*.mpeg;*.avi;*.asf;*.wmv;*.mpa;*.mpe;*.m1v;*.ifo;*.vob; " +
                          "|" +
                          "All files (*.*)|*.*";
                thisDialog.FilterIndex = 2;
                thisDialog.Multiselect = true;

                if (thisDialog.ShowDialog() == DialogResult.OK)
                {

                    // Mono's dialog gives '/' paths; the last separator becomes '\', as the main
                    // window sends them, so each name splits from its folder.
                    string[] fileNames = thisDialog.FileNames;
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        fileNames[i] = System.IO.Path.GetDirectoryName(fileNames[i]) + "\\" + System.IO.Path.GetFileName(fileNames[i]);
                    }
                    fileDialogTakeAction(fileNames, "|mpg|mpeg|avi|asf|mpa|wmv|");
                }
            }
		}

		
		private void popVideoForm_SizeChanged(object sender, System.EventArgs e)
		{
			// Also schedules one update to the main form on the next tick of timerUpdateMainForm.
			timerUpdateMainForm.Enabled = true;
			sizeAndPositionAllElements();
		}
		
		private void Change_TrackingPosition(object sender, AxLTMMLib._IltmmPlayCtrlEvents_TrackingPositionChangedEvent e)
		{
			// Updates the time display, then enables the 35 ms one-shot slider timer. Enabling a
			// timer that is already running changes nothing, so the slider moves at most once per
			// tick however often tracking events arrive.
			mainPlayerControl.Info_Time(Convert.ToInt32(vPlayer.CurrentPosition), Convert.ToInt32(vPlayer.Duration));
            timerSliderUpdate.Enabled = true; // to fix the speed of the sliders moving
		}
		
		private void timerSliderUpdate_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Errors while setting the slider are swallowed.
				mainPlayerControl.sliderCustom.TrackBar_Value = vPlayer.CurrentTrackingPosition;
			}
			catch{}
			
			timerSliderUpdate.Enabled = false;
		}
		
		private void pnlHeader_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
                // SendMessage returns once the system has finished handling the drag, so the
                // position read below is the one the drag left.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
				
                // An attached popup reports its new position to the other process.
                if (IAmAttachedPopup)
				{
					CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("AttachedPopupMoving");
					DCVPSend.AttachedPopupX = this.Left;
					DCVPSend.AttachedPopupY = this.Top;
					InterProcess_SendDataItem(DCVPSend);
				}
			}
		}
		
		private void pnlResize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Draws the first outline at the current form size. DrawReversibleFrame inverts the
			// screen, so drawing the same rectangle again erases it.
			this.frmRectangle.Location = new System.Drawing.Point(this.Left, this.Top);
			this.frmRectangle.Size = new Size(this.Width, this.Height);
			ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, System.Windows.Forms.FrameStyle.Thick);
		}
		
		private void pnlResize_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Erases the last outline by drawing it again. It then applies that outline's size, or
			// the minimum size plus the room for open panels when the form is below the minimum.
			frmIsResizing = false;
			this.frmRectangle.Location = new System.Drawing.Point(this.Left, this.Top);
			ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, System.Windows.Forms.FrameStyle.Thick);
			
			int tmp_Width = 0;
			int tmp_Height = 0;
			
			int addToW = 0;
			int addToH = 0;
			
			// With the playlist open, addToW is its width less the 12 px strip it replaces. For
			// example, a 150 px playlist raises the minimum width from 400 to 538.
			if (ctrlPlayListVisible)
			{
				addToW = this.PlayList.Width - C_ROLLOUT_MENU_BAR_SIZE;
			}
			
			if (ctrlMainControlVisible)
			{
				addToH = this.mainPlayerControl.Height - C_ROLLOUT_MENU_BAR_SIZE;
			}

			if (this.Width >= (C_POPUP_VIDEO_MINIMUM_WIDTH + addToW))
			{
				tmp_Width = this.frmRectangle.Width;
			}
			else
			{
				tmp_Width = C_POPUP_VIDEO_MINIMUM_WIDTH + addToW;
			}
			
			if (this.Height >= (C_POPUP_VIDEO_MINIMUM_HEIGHT + addToH))
			{
				tmp_Height = this.frmRectangle.Height;
			}
			else
			{
				tmp_Height = C_POPUP_VIDEO_MINIMUM_HEIGHT + addToH;
			}
			
			this.Size = new Size(tmp_Width, tmp_Height);
		}
		
		private void pnlResize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				//Initial
				int tmp_frmWidth = (Control.MousePosition.X - this.Location.X);
				// The outline runs from the form's top-left corner to the mouse, clamped to the
				// minimum plus the extra room of the open panels.
				int tmp_frmHeight = (Control.MousePosition.Y - this.Location.Y);
				
				int addToW = 0;
				int addToH = 0;
				
				if (ctrlPlayListVisible)
				{
					addToW = this.PlayList.Width - C_ROLLOUT_MENU_BAR_SIZE;
				}
				
				if (ctrlMainControlVisible)
				{
					addToH = this.mainPlayerControl.Height - C_ROLLOUT_MENU_BAR_SIZE;
				}
				
				//Width
				if ((tmp_frmWidth - addToW + 0) < C_POPUP_VIDEO_MINIMUM_WIDTH)
				{
					tmp_frmWidth = C_POPUP_VIDEO_MINIMUM_WIDTH + addToW;
				}
				
				//Height
				if ((tmp_frmHeight - addToH + 0) < C_POPUP_VIDEO_MINIMUM_HEIGHT)
				{
					tmp_frmHeight = C_POPUP_VIDEO_MINIMUM_HEIGHT + addToH;
				}

				frmWidth = tmp_frmWidth;
				frmHeight = tmp_frmHeight;

				// The last size is zero only before the first drag; after that it holds the size
				// from the previous move.
				if (frmLastWidth == 0)
				{
					frmLastWidth = frmWidth; 
				}
				
				if (frmLastHeight == 0)
				{
					frmLastHeight = frmHeight;
				}
				
				// From the second move on, the previous outline is drawn again at its old size to
				// erase it before the new one is drawn.
				if (frmIsResizing == true)
				{
					this.frmRectangle.Location = new System.Drawing.Point(this.Left, this.Top);
					this.frmRectangle.Size = new Size(frmLastWidth, frmLastHeight);
				}
				
				frmIsResizing = true;
				
				ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, System.Windows.Forms.FrameStyle.Thick);
				
				frmLastWidth = frmWidth; 
				frmLastHeight = frmHeight;
				
				this.frmRectangle.Location = new System.Drawing.Point(this.Left, this.Top);
				this.frmRectangle.Size = new Size(frmWidth, frmHeight);
				
				ControlPaint.DrawReversibleFrame(frmRectangle, Color.Empty, System.Windows.Forms.FrameStyle.Thick);
			}
		}

		private void vPlayer_StateChanged(System.Object o, AxLTMMLib._IltmmPlayCtrlEvents_StateChangedEvent sce)
		{
	
		}
		
		private void timerCycleCheck_Tick(object sender, System.EventArgs e)
		{
			//Logic to play the next vid or switch to the player and continue
			try
			{
				//timer shuts off on these attributes
				if (((vPlayer.CtlState == 1) || (vPlayer.CtlState == 0)))
				{
	
					// Moving on is considered only while the player state is 1 or 0. In the
					// once-through modes the timer stops when the current clip is the last list
					// item.
					if ((stateCycle == PopVideoForm.StateOfCycleType.PlayListOnce) || (stateCycle == PopVideoForm.StateOfCycleType.PlaySelectionOnce))
					{
						// Otherwise the next item is loaded, unless the user stopped playback or a
						// load started by an earlier tick has not reached state 3 yet.
						if (PlayList.GetIndexPlayListItem(vPlayer.SourceFile) == PlayList.ListItems.Count - 1)
						{
							timerCycleCheck.Enabled = false;
						}
						else if ((stopManual == false) && (timerInitiatedNewVideo == false))
						{
							timerInitiatedNewVideo = true;
							this.loadVideoPlayer(PlayList.GetNextPlayListItem(), false);
						}
					}
					else if (stateCycle == PopVideoForm.StateOfCycleType.CyclePlayList)
					{
						// CyclePlayList always asks the playlist for the next item, with the same
						// two guards.
						if ((stopManual == false) && (timerInitiatedNewVideo == false))
						{
							timerInitiatedNewVideo = true;
							this.loadVideoPlayer(PlayList.GetNextPlayListItem(), false);
						}
					}
				}
					
				// These modes need no polling, so the timer switches itself off. Errors in a tick
				// are swallowed, and a clip that failed to load no longer counts as loading, so the
				// next tick moves on.
				if ((stateCycle == PopVideoForm.StateOfCycleType.NoCycling) || (stateCycle == (PopVideoForm.StateOfCycleType.CycleActiveClip)))
				{
					timerCycleCheck.Enabled = false;
				}
			}		
			catch{ timerInitiatedNewVideo = false; }
		}
		
		private void rollOutMenu(object sender)
		{
			// Flips the chosen panel's flag and leaves the resizing to that panel's one-shot
			// timer. Expand and Contract are then enabled by what is left to open or close: both
			// open leaves only Contract, both closed only Expand, and a mix enables both.
			if (sender.Equals(this.PlayList))
			{
				if (ctrlPlayListVisible)
				{
					ctrlPlayListVisible = false;
				}
				else
				{
					ctrlPlayListVisible = true;
				}
				this.PlayList.SendToBack();
				this.timerPlayList.Enabled = true;
				
			}
			else if (sender.Equals(this.mainPlayerControl))
			{
				if (ctrlMainControlVisible)
				{
					ctrlMainControlVisible = false;
				}
				else
				{
					ctrlMainControlVisible = true;
					// Opening the control panel resyncs the volume value from the trackbar
					// position.
					mainPlayerControl.CtrlVolume.SetValueFromPositionOnTrackbar();
				}

				this.timerMainControls.Enabled = true;
			}
			
			if (ctrlPlayListVisible && ctrlMainControlVisible)
			{
				this.bmExpand.Enabled = false;
				this.bmContract.Enabled = true;
			}
			else if ((ctrlPlayListVisible == false) && (ctrlMainControlVisible == false))
			{
				this.bmExpand.Enabled = true;
				this.bmContract.Enabled = false;
			}
			else
			{
				this.bmExpand.Enabled = true;
				this.bmContract.Enabled = true;
			}
			
			this.bmExpand.Invalidate();
			this.bmContract.Invalidate();
			
		}
		
		private void PlayList_NewActivePlayListItemSelected(string filePathName)
		{
			bool cycleTimerWasEnabled = false;
			// A running cycle timer is paused while a picked clip loads, so a tick cannot replace
			// it midway, and is restarted afterwards; load errors are swallowed.
			if (timerCycleCheck.Enabled == true)
			{
				timerCycleCheck.Enabled = false;
				cycleTimerWasEnabled = true;
			}
			
			try
			{
				loadVideoPlayer(filePathName, false);
			}
			catch {}
			
			if (cycleTimerWasEnabled)
			{
				timerCycleCheck.Enabled = true;
			}
		}
		
		private void PlayList_DoCommand(Clip.CustomControls.Mini.PlayList.CommandsType Command)
		{
			if (Command == Clip.CustomControls.Mini.PlayList.CommandsType.ClosePlayList)
			{
				makePlayListVisible(false);// this one is not needed since this function is called before contract window of player has been sent to back
			}
		}

		private void pnlHeader_Resize(object sender, System.EventArgs e)
		{
			int tmp_width = pnlHeader.Width;
			int tmp_height = pnlHeader.Height;
			
			//buttons
			this.bmClose.Location = new System.Drawing.Point(pnlHeader.Width - this.bmClose.Width - 5, 4);
			// Buttons are laid out right to left from the header's right edge: close, contract,
			// expand, pin, then cycle list and cycle, with gaps of 3 or 9 px.
			this.bmContract.Location = new System.Drawing.Point(this.bmClose.Left - this.bmExpand.Width - 9, this.bmClose.Top);
			this.bmExpand.Location = new System.Drawing.Point(this.bmContract.Left - this.bmExpand.Width - 3, this.bmClose.Top);
			this.bmPin.Location = new System.Drawing.Point(this.bmExpand.Left - this.bmPin.Width - 3, this.bmExpand.Top);

            this.bmCycleList.Location = new System.Drawing.Point(this.bmPin.Left - this.bmCycleList.Width - 9, this.bmExpand.Top);
            this.bmCycle.Location = new System.Drawing.Point(this.bmCycleList.Left - this.bmCycle.Width - 3, this.bmExpand.Top);
			
			//Logo
			if (this.IAmAttachedPopup)
			{
                // Attached popups show only the alternative logo. Stand-alone popups show the logo
                // and the File label that opens the file dialog; all others show only the logo.
                this.pbLogo.Visible = false; 
                this.pbLogoAttachedPopup.Visible = true;
                this.pbLogoAttachedPopup.Location = new System.Drawing.Point(0, 0);
                this.lblFile.Visible = false;
			}
            else if (this.iAmStandAlone)
            {
                this.lblFile.Visible = true;
                this.pbLogo.Location = new System.Drawing.Point(7, 1);
                this.pbLogo.Visible = true;
                this.pbLogoAttachedPopup.Visible = false;
                this.lblFile.Location = new System.Drawing.Point(this.pbLogo.Right + 5, pnlHeader.Height - this.lblFile.Height - 2);
                this.bmActivePopup.Location = new System.Drawing.Point(this.lblFile.Right + 10, 3);
            }
            else
            {
                this.lblFile.Visible = false;
                this.pbLogo.Visible = true;
                this.pbLogo.Location = new System.Drawing.Point(5, 2);
                this.lblFile.Location = new System.Drawing.Point(this.pbLogo.Right + 2, this.pnlHeader.Height - this.lblFile.Height - 2);
                this.bmActivePopup.Location = new System.Drawing.Point(this.lblFile.Right + 10, 3);
            }
			
			//Edges
			
			this.pbEdge0.Location = new System.Drawing.Point(0, 0);
			// The header frame uses the same clockwise order as the outer border, with fixed
			// corner pieces and edges stretched between them.
			this.pbEdge1.Size = new System.Drawing.Size(tmp_width - (2*this.pbEdge0.Width), this.pbEdge1.Height);
			this.pbEdge1.Location = new System.Drawing.Point(this.pbEdge0.Right, this.pbEdge0.Top);
			this.pbEdge2.Location = new System.Drawing.Point(this.pbEdge1.Right, this.pbEdge1.Top);
			this.pbEdge3.Size = new System.Drawing.Size(this.pbEdge2.Width, tmp_height - (2*this.pbEdge1.Height));
			this.pbEdge3.Location = new System.Drawing.Point(this.pbEdge2.Left, this.pbEdge2.Bottom);
			this.pbEdge4.Location = new System.Drawing.Point(this.pbEdge3.Left, this.pbEdge3.Bottom);
            this.pbEdge4_long.Visible = false;
			
			
			this.pbEdge5.Size = new System.Drawing.Size(tmp_width - (2*this.pbEdge0.Width), this.pbEdge5.Height);
			this.pbEdge5.Location = new System.Drawing.Point(this.pbEdge0.Right, this.pbEdge4.Top);
			this.pbEdge6.Location = new System.Drawing.Point(this.pbEdge0.Left, this.pbEdge5.Top);
			this.pbEdge7.Size = this.pbEdge3.Size;
			this.pbEdge7.Location = new System.Drawing.Point(this.pbEdge0.Left, this.pbEdge0.Bottom);
		}

		private void timerOnFormLoadSizeAndPositionAll_Tick(object sender, System.EventArgs e)
		{
			// Runs the first full layout once, 200 ms after the timer is enabled.
			sizeAndPositionAllElements();
			timerOnFormLoadSizeAndPositionAll.Enabled = false;
		}
		
		
		private void PopVideoForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Dropped text is expected as folder, then <|>, then file name; for example
			// videos\<|>intro.avi gives folder videos\ and name intro.avi. Text without the marker
			// adds nothing, but the playlist update is still fired.
			string filePathName_plus = e.Data.GetData(System.Windows.Forms.DataFormats.Text).ToString();
			string fileName = string.Empty;
			string filePath = string.Empty;

			
			int index = filePathName_plus.IndexOf("<|>");
			if (index > -1)
			{
				try
				{
					filePath = filePathName_plus.Substring(0, index);
					fileName = filePathName_plus.Substring(index + 3, filePathName_plus.Length - index - 3);
				}
				catch
				{
					filePath = string.Empty;
					fileName = string.Empty;
				}
			}			
			
			if ((filePath.Equals(string.Empty) == false) && (fileName.Equals(string.Empty) == false))
			{
				addToPlayList(filePath, fileName, true, false);
			}
			
			this.PlayList.FirePlayListUpdate();
			
		}

		private void PopVideoForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only string data is accepted, and only as a copy.
			if (e.Data.GetDataPresent(DataFormats.StringFormat))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void timerPlayList_Tick(object sender, System.EventArgs e)
		{
			// The flag holds off the SizeChanged layout while this handler changes the width.
			ctrlPlayListResizeOveride = true;
			if (ctrlPlayListVisible)
			{
				// Opening widens the form by the playlist's width less the 12 px strip it was
				// already showing. Closing sets the width to the video's right edge plus the strip
				// and the 9 px border. The playlist stays visible in both cases, because the strip
				// beside the video is part of it.
				base.Width = base.Width + PlayList.Width - C_ROLLOUT_MENU_BAR_SIZE;
				
				int addToHeight = vPlayer.Height + C_ROLLOUT_MENU_BAR_SIZE;
				if (ctrlMainControlVisible)
				{
					addToHeight = addToHeight + mainPlayerControl.Height - C_ROLLOUT_MENU_BAR_SIZE;
				}
				this.PlayList.Height = addToHeight;
				
				this.PlayList.Visible = true;
				// The playlist's own expand/contract button is switched to show the new state.
				this.PlayList.bmExpOrContract.DualStateActive = true;
				this.PlayList.bmExpOrContract.Invalidate();
			}
			else
			{
				base.Width = vPlayer.Right + C_ROLLOUT_MENU_BAR_SIZE + C_EDGE_OUTER_THICKNESS;
				this.PlayList.Visible = true;
				
				this.PlayList.bmExpOrContract.DualStateActive = false;
				this.PlayList.bmExpOrContract.Invalidate();
			}
			
			this.PlayList.Location = new System.Drawing.Point(vPlayer.Right, vPlayer.Top);
			ctrlPlayListResizeOveride = false;
			timerPlayList.Enabled = false;
			
			//temporary fix for playlist moves grip
			pnlHeader.Width = this.ClientSize.Width - (popUpBorder0.Width + popUpBorder3.Width);
			pnlHeader.Invalidate();
			positionCornerSizeGrip();
		}

		private void timerMainControls_Tick(object sender, System.EventArgs e)
		{
			ctrlMainControlResizeOveride = true;
			if (ctrlMainControlVisible)
			{
				// Opening sets the form height to header, video, control panel and the top and
				// bottom border. Closing sets it to the video's bottom edge plus the 12 px strip
				// and the border.
				base.Height = pnlHeader.Height + vPlayer.Height + mainPlayerControl.Height + C_EDGE_OUTER_THICKNESS + C_EDGE_OUTER_THICKNESS;
				this.mainPlayerControl.Width = vPlayer.Width;
				this.mainPlayerControl.Location = new System.Drawing.Point(vPlayer.Left, vPlayer.Bottom);
				setHeightVideoPanel();

				mainPlayerControl.Visible = true;
				mainPlayerControl.bmExpOrContract.DualStateActive = true;
				mainPlayerControl.bmExpOrContract.Invalidate();
				
				
				if (ctrlPlayListVisible)
				{
					// The playlist's height is matched to the new space beside the video and
					// control panel.
					int addToHeight = vPlayer.Height + mainPlayerControl.Height;
					this.PlayList.Height = addToHeight;
				}
			}
			else
			{
				base.Height = vPlayer.Bottom + C_ROLLOUT_MENU_BAR_SIZE + C_EDGE_OUTER_THICKNESS;

				mainPlayerControl.Visible = true;
				mainPlayerControl.bmExpOrContract.DualStateActive = false;
				mainPlayerControl.bmExpOrContract.Invalidate();
				

				if (ctrlPlayListVisible)
				{
					int addToHeight = vPlayer.Height + C_ROLLOUT_MENU_BAR_SIZE;
					this.PlayList.Height = addToHeight;
				}
			}
			ctrlMainControlResizeOveride = false;
			timerMainControls.Enabled = false;
			
			//temporary fix for playlist moves grip
			positionCornerSizeGrip();
		}
		
		private void mainPlayerControl_OnSnapPickSizeChange() 
		{
			// A size change inside the control panel runs the height layout again.
			timerMainControls.Enabled = true;
		}
		
		private void mainPlayerControl_OnMuteChange(bool mute) 
		{


			// The player's mute takes its value from the volume control's Mute property.
			vPlayer.Mute = mainPlayerControl.CtrlVolume.Mute;
			timerUpdateMainForm.Enabled = true;
		}
		
		private void CtrlVolume_OnSliderChange(System.Int32 newValue)
		{
			// Maps the 0 to 100 slider onto a negative player volume: 100 gives 0, 50 gives 10 ×
			// 0.5 × -300 = -1500, and 0 gives -3000.
			vPlayer.Volume = Convert.ToInt32(10 * ((100.0f - newValue) / 100.0f) * -300.0f);
			timerUpdateMainForm.Enabled = true;
		}


		
		private void vPlayer_ClickEvent(object sender, System.EventArgs e)
		{
			// A click on the video toggles play and pause.
			mainPlayerControl_DoNewAction(PopVideoForm.ActionType.PlayPause);
		}

		private void PlayList_OnDeletePlayListItem(string filePathName)
		{
			// The player is reset when it has no source, when the deleted item is the one loaded
			// (compared without regard to case), or when the name is empty; the buttons are
			// refreshed in the last two cases.
			if (vPlayer.SourceFile == null)
			{
				vPlayer.ResetSource();
			}
			else if ((vPlayer.SourceFile.ToLower() == filePathName.ToLower()) || (filePathName == string.Empty))
			{
				vPlayer.ResetSource();
				mainPlayerControl.UpdateButtons(vPlayer.CtlState, stateCycle, true);
				updateMiniCycleButtons(true);
			}
		}
		
		private void setHeightVideoPanel()
		{
			// The video height handed to the playlist is the space between the header and the
			// control panel, less 16 px.
			PlayList.HeightVideoPanel = this.mainPlayerControl.Top - this.pnlHeader.Bottom - 16;
		}

		private int ForoCheck()
		{
			// Returns 100 by default, 110 for the Purchased status and 120 for TrialPeriod.
			int foroVal = 100;
			
			NORRIMEX.UserForo foro = new NORRIMEX.UserForo(303030);
			NORRIMEX.ZFD1 key = new NORRIMEX.ZFD1();
			NORRIMEX.UserForo.CSTUIF foroStatus = NORRIMEX.UserForo.CSTUIF.Invalid;
			
			foro.SetKey(key);
			foroStatus = foro.CheckIn();
			
			if (foroStatus == NORRIMEX.UserForo.CSTUIF.Purchased)
			{
				foroVal = 110;
			}
			else if (foroStatus == NORRIMEX.UserForo.CSTUIF.TrialPeriod)
			{
				foroVal = 120;
			}
			
			return foroVal;
		}
		
		private void timerClose_Tick(object sender, System.EventArgs e)
		{
			// Stops and releases the player before closing the form. Enabled is cleared only after
			// Close succeeds, so after an exception the timer ticks and tries again.
			try
			{
				vPlayer.Stop();
				vPlayer.ResetSource();
				vPlayer.Dispose();
				this.Close();
				timerClose.Enabled = false;
			}
			catch{}
		}
		private void timerCallBackAttached_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Asks the other process once for the attached position; the
				// [AttachedPopupGetReceiveXY] reply is handled in the receive handler.
				CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[AttachedPopupGetReceiveXY]");
				InterProcess_SendDataItem(DCVPSend);
				
				timerCallBackAttached.Enabled = false;
			}
			catch{}
		}
		
		private void PopVideoForm_Move(object sender, System.EventArgs e)
		{
			// Moves, size changes, volume and mute only enable timerUpdateMainForm, so a burst of
			// them sends a single update on its next tick.
			timerUpdateMainForm.Enabled = true;
		}
		private void timerUpdateMainForm_Tick(object sender, System.EventArgs e)
		{
			sendDataUpdateToMainForm();
			timerUpdateMainForm.Enabled = false;
		}
		
		private void timerAddToPlayList_Tick(object sender, System.EventArgs e)
		{
			// Uses the handoff fields once and then clears them; a blank path adds nothing.
			if (addToPlayListFilePath_ForTimer.Trim() != string.Empty)
			{
				addToPlayList(addToPlayListFilePath_ForTimer, addToPlayListFileName_ForTimer, true, false);
			}
			
			addToPlayListFilePath_ForTimer = string.Empty;
			addToPlayListFileName_ForTimer = string.Empty;
			timerAddToPlayList.Enabled = false;
		}

		private void PlayList_OnNewPlayList(string fileName)
		{
			// Reports new playlists and edits to the other process with the name in lower case;
			// creating a playlist also marks that one is loaded.
			CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[PlayListNewCreated]");
			DCVPSend.PlayListInfo = fileName.ToLower();
			InterProcess_SendDataItem(DCVPSend);
			
			playListLoadedLast = true;
		}

		private void PlayList_OnPlayListUpdate(string filePathName)
		{
			CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[PlayListModified]");
			DCVPSend.PlayListInfo = filePathName.ToLower();
			InterProcess_SendDataItem(DCVPSend);
		}

        private void timerFlushMemory_Tick(object sender, EventArgs e)
        {
            // Runs once, 2000 ms after the timer is enabled.
            CYSADEX.MemoryManagement.FlushMemory();
            timerFlushMemory.Enabled = false;
        }

        private void timerPopupMove_Tick(object sender, System.EventArgs e)
        {
            // Applies the position stored by [AttachedPopupGetReceiveXY] 300 ms after it arrived.
            this.Left = PopupMove_X;
            this.Top = PopupMove_Y;
            timerPopupMove.Enabled = false;
        }
		
		private void PlayList_OnUpdatePlayListStatus()
		{
			// Repainting the header refreshes the list label and the state icon.
			this.pnlHeader.Invalidate();
		}

        private void timerCheckBack_Tick(object sender, EventArgs e)
        {
            // Heartbeat every 1250 ms: each tick sends [CheckWithMother] and counts it, and only
            // an attached popup resets the count on a reply. With no replies the count reaches 4
            // after four ticks, and the fifth tick (about 6.25 s in) starts the close timer.
            if (checkForMotherProcessShutCount > 3)
            {
                this.timerClose.Enabled = true;
            }
            else
            {
                CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[CheckWithMother]");
                InterProcess_SendDataItem(DCVPSend);
                checkForMotherProcessShutCount++;
            }
        }
        private void vPlayer_StateChanged_1(object sender, AxLTMMLib._IltmmPlayCtrlEvents_StateChangedEvent e)
        {
            // State 3 means the new clip is playing, so the cycle timer may start the next one
            // later. Every state change refreshes the indicators and the header icon.
            if (vPlayer.CtlState == 3)
            {
                timerInitiatedNewVideo = false;
            }

            this.doIndicatorUpdates();
            this.pnlHeader.Invalidate();
        }
        private void timerLoadPlayListOnFormLoad_Tick(object sender, EventArgs e)
        {
            // Loads the playlist file named in valueTimerLoadPlayListOnFormLoad, once.
            loadFromPlayListFile(this.valueTimerLoadPlayListOnFormLoad);
            this.timerLoadPlayListOnFormLoad.Enabled = false;
        }
		#endregion
		//End of Event Handelers
		
	}

}
