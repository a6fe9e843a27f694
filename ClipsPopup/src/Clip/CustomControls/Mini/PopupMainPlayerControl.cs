/*
 * Builds a compact player strip from invisible designer picture boxes whose resource images become
 * the rollover frames of BitmapButtons laid out in a row on pnlMainControls. From top to bottom it
 * stacks a thin expand/contract strip, an info panel, a position slider, the button row and an
 * optional snapshot picker. sizeMe recomputes the height whenever the picker is shown or hidden,
 * and the Resize this causes re-runs the layout. Clicks, slider moves and mute changes reach the
 * host as DoNewAction, Control_NewSliderValue and OnMuteChange. The host pushes state back through
 * UpdateButtons, UpdateCycleButtons, UpdatePlayListButtons, Info_Time and UpdateNewThumbImage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYSADEX;
using CYSADEX.CustomControls;

namespace Clip.CustomControls.Mini
{
    /// <summary>
    /// Parameterless notification raised after this control changes its own height because the
    /// snapshot picker was shown, hidden, expanded or contracted; the handler reads the new Height
    /// itself.
    /// </summary>
    public delegate void OnSnapPickSizeChangeEvent();
	/// <summary>
	/// UserControl whose working parts are the BitmapButtons, slider, info panel and snapshot
	/// picker created in code, while most designer children are invisible and only carry images.
	/// </summary>
	public class PopupMainPlayerControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The pb...0 to pb...4 boxes are all Visible = false in InitializeComponent; they only
		/// hold resource images that setUpMainPlayerPanel and UpdateCycleButtons copy into
		/// BitmapButton.ImageRollover slots, the digit giving the position inside a five-image
		/// group.
		/// </summary>
		private System.Windows.Forms.PictureBox pbNewThumb4;
        /// <summary>
        /// pbNewThumb0 to pbNewThumb4 supply the five rollover images of bmTakeSnapShot, the
        /// snapshot button in the row; they have nothing to do with the visible pbNewThumb preview
        /// inside pnlNewThumb, despite the shared name.
        /// </summary>
        private System.Windows.Forms.PictureBox pbNewThumb3;
        private System.Windows.Forms.PictureBox pbNewThumb2;
        private System.Windows.Forms.PictureBox pbNewThumb1;
        private System.Windows.Forms.PictureBox pbNewThumb0;
        /// <summary>
        /// pbCycle0 to pbCycle4 fill bmControlCycle's slots 0 to 4 in setUpMainPlayerPanel.
        /// Afterwards UpdateCycleButtons writes pbCycle0 to pbCycle3 back into slots 0 to 3
        /// whenever single-clip cycling is reported off, while slot 4 keeps pbCycle4 in both
        /// states.
        /// </summary>
        private System.Windows.Forms.PictureBox pbCycle4;
        private System.Windows.Forms.PictureBox pbCycle3;
        private System.Windows.Forms.PictureBox pbCycle2;
        private System.Windows.Forms.PictureBox pbCycle1;
        private System.Windows.Forms.PictureBox pbCycle0;
        /// <summary>
        /// pbStop0 to pbStop4 fill bmControlStop's slots 0 to 4 once, in setUpMainPlayerPanel;
        /// nothing in this class swaps them later.
        /// </summary>
        private System.Windows.Forms.PictureBox pbStop4;
        private System.Windows.Forms.PictureBox pbStop3;
        private System.Windows.Forms.PictureBox pbStop2;
        private System.Windows.Forms.PictureBox pbStop1;
        private System.Windows.Forms.PictureBox pbStop0;
        /// <summary>
        /// pbPause0 to pbPause4 fill play/pause slots 5 to 9 and pbPlay0 to pbPlay4 slots 0 to 4,
        /// so one BitmapButton carries both looks; UpdateButtons sets its DualStateActive from the
        /// player state and repaints it.
        /// </summary>
        private System.Windows.Forms.PictureBox pbPause4;
        private System.Windows.Forms.PictureBox pbPause3;
        private System.Windows.Forms.PictureBox pbPause2;
        private System.Windows.Forms.PictureBox pbPause1;
        private System.Windows.Forms.PictureBox pbPlay4;
        private System.Windows.Forms.PictureBox pbPlay3;
        private System.Windows.Forms.PictureBox pbPlay2;
        private System.Windows.Forms.PictureBox pbPlay1;
        private System.Windows.Forms.PictureBox pbPause0;
        private System.Windows.Forms.PictureBox pbPlay0;
        /// <summary>
        /// Unlike the image carriers around it, this picture box is visible: it is the preview
        /// inside pnlNewThumb. UpdateNewThumbImage replaces its image, size and location,
        /// pnlNewThumb_EnabledChanged hides it and drops its image, and clicking it raises the
        /// TakePicture action.
        /// </summary>
        private System.Windows.Forms.PictureBox pbNewThumb;
        private System.Windows.Forms.PictureBox pbPlayListBack4;
        private System.Windows.Forms.PictureBox pbPlayListBack3;
        private System.Windows.Forms.PictureBox pbPlayListBack2;
        private System.Windows.Forms.PictureBox pbPlayListBack1;
        private System.Windows.Forms.PictureBox pbPlayListBack0;
        private System.Windows.Forms.PictureBox pbPlayListList4;
        private System.Windows.Forms.PictureBox pbPlayListList3;
        private System.Windows.Forms.PictureBox pbPlayListList2;
        private System.Windows.Forms.PictureBox pbPlayListList1;
        private System.Windows.Forms.PictureBox pbPlayListList0;
        private System.Windows.Forms.PictureBox pbPlayListForward4;
        private System.Windows.Forms.PictureBox pbPlayListForward3;
        private System.Windows.Forms.PictureBox pbPlayListForward2;
        private System.Windows.Forms.PictureBox pbPlayListForward1;
        private System.Windows.Forms.PictureBox pbPlayListForward0;
        /// <summary>
        /// pbCycleActive0 to pbCycleActive3 are written into bmControlCycle's slots 0 to 3 while
        /// single-clip cycling is on; pbCycleListActive0 to pbCycleListActive3 do the same for
        /// bmControlCycleList while list cycling is on. Only UpdateCycleButtons applies either set.
        /// </summary>
        private System.Windows.Forms.PictureBox pbCycleActive4;
        private System.Windows.Forms.PictureBox pbCycleActive3;
        private System.Windows.Forms.PictureBox pbCycleActive2;
        private System.Windows.Forms.PictureBox pbCycleActive1;
        private System.Windows.Forms.PictureBox pbCycleActive0;
        /// <summary>
        /// pbCycleList0 to pbCycleList4 fill bmControlCycleList at setup, and slots 0 to 3 are
        /// restored from pbCycleList0 to pbCycleList3 whenever UpdateCycleButtons is called with
        /// CycleList false.
        /// </summary>
        private System.Windows.Forms.PictureBox pbCycleList4;
        private System.Windows.Forms.PictureBox pbCycleList3;
        private System.Windows.Forms.PictureBox pbCycleList2;
        private System.Windows.Forms.PictureBox pbCycleList1;
        private System.Windows.Forms.PictureBox pbCycleList0;
        private System.Windows.Forms.PictureBox pbCycleListActive4;
        private System.Windows.Forms.PictureBox pbCycleListActive3;
        private System.Windows.Forms.PictureBox pbCycleListActive2;
        private System.Windows.Forms.PictureBox pbCycleListActive1;
        private System.Windows.Forms.PictureBox pbCycleListActive0;
        /// <summary>
        /// Visible separator placed after pnlNewThumb; its Right is the left limit for the mute
        /// button in pnlMainControls_Resize.
        /// </summary>
        private System.Windows.Forms.PictureBox pbDottedLine;
        /// <summary>
        /// pbVolumeFlyOut0 to pbVolumeFlyOut4 fill slots 0 to 4 of bmVolume, the button that shows
        /// and hides the CtrlVolume flyout.
        /// </summary>
        private System.Windows.Forms.PictureBox pbVolumeFlyOut4;
        private System.Windows.Forms.PictureBox pbVolumeFlyOut3;
        private System.Windows.Forms.PictureBox pbVolumeFlyOut2;
        private System.Windows.Forms.PictureBox pbVolumeFlyOut1;
        private System.Windows.Forms.PictureBox pbVolumeFlyOut0;
        /// <summary>
        /// pbMute0 to pbMute4 fill bmMute's slots 5 to 9 and pbMuteNot0 to pbMuteNot4 slots 0 to 4;
        /// every mute change in this class sets bmMute.DualStateActive and CtrlVolume.Mute to the
        /// same value.
        /// </summary>
        private System.Windows.Forms.PictureBox pbMute4;
        private System.Windows.Forms.PictureBox pbMute3;
        private System.Windows.Forms.PictureBox pbMute2;
        private System.Windows.Forms.PictureBox pbMute1;
        private System.Windows.Forms.PictureBox pbMute0;
        private System.Windows.Forms.PictureBox pbMuteNot4;
        private System.Windows.Forms.PictureBox pbMuteNot3;
        private System.Windows.Forms.PictureBox pbMuteNot2;
        private System.Windows.Forms.PictureBox pbMuteNot1;
        private System.Windows.Forms.PictureBox pbMuteNot0;
        /// <summary>
        /// pbDottedLine2, pbDottedLine3 and pbDottedLine4 are visible separators whose designer X
        /// values are replaced in setUpMainPlayerPanel: pbDottedLine2 follows the stop button,
        /// pbDottedLine3 the cycle-list button and pbDottedLine4 the snapshot button, each with 8
        /// pixels on both sides.
        /// </summary>
        private System.Windows.Forms.PictureBox pbDottedLine2;
        private System.Windows.Forms.PictureBox pbDottedLine3;
        /// <summary>
        /// The five border boxes frame pnlMainControls and are stretched and moved by
        /// sizeAndPositionMainControlBorderElements on every resize of this control.
        /// </summary>
        private System.Windows.Forms.PictureBox pbBorderRightEdge;
        private System.Windows.Forms.PictureBox pbBorderLeftEdge;
        private System.Windows.Forms.PictureBox pbBorderRightBottomCorner;
        private System.Windows.Forms.PictureBox pbBorderBottomEdge;
        private System.Windows.Forms.PictureBox pbBorderLeftBottomCorner;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Row holding the playback buttons; it is 40 pixels high from the designer and only its
        /// width and position change at run time, so the vertical centring computed in
        /// setUpMainPlayerPanel stays valid.
        /// </summary>
        private System.Windows.Forms.Panel pnlMainControls;
        /// <summary>
        /// Thin top strip; clicking it or the bmExpOrContract button placed inside it raises the
        /// same ToggleMainControl action.
        /// </summary>
        private System.Windows.Forms.Panel pnlExpOrContract;
        /// <summary>
        /// pictureBox1 and pictureBox2 are hidden image carriers for bmExpOrContract: pictureBox1
        /// fills rollover slots 0 to 4, pictureBox2 slots 5 to 9.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Created on the components container, so Dispose releases it with that container;
        /// tooltips are set on it both by the designer, for pbNewThumb and pnlNewThumb, and in
        /// initializeCustomControls for five of the buttons.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pbDottedLine4;
        /// <summary>
        /// pbNewThumb_1 and pbNewThumb_0 hold the disabled and enabled backgrounds that
        /// pnlNewThumb_EnabledChanged swaps into pnlNewThumb.
        /// </summary>
        private System.Windows.Forms.PictureBox pbNewThumb_1;
        private System.Windows.Forms.PictureBox pbNewThumb_0;
        /// <summary>
        /// Frame around the pbNewThumb preview; toggling its Enabled, as UpdateButtons does, also
        /// shows or clears that preview.
        /// </summary>
        private System.Windows.Forms.Panel pnlNewThumb;
        /// <summary>
        /// Public so the host can reach the slider directly; it is created in
        /// initializeCustomControls rather than by the designer, so it stays null until that method
        /// runs.
        /// </summary>
        public SliderPlus sliderCustom;
        /// <summary>
        /// Created by field initialisers before InitializeComponent runs, then given images,
        /// handlers, parents and positions in setUpMainPlayerPanel.
        /// </summary>
        private BitmapButton bmControlPlayPause = new BitmapButton();
        private BitmapButton bmControlStop = new BitmapButton();
        private BitmapButton bmControlCycle = new BitmapButton();
        private BitmapButton bmControlCycleList = new BitmapButton();
        private BitmapButton bmControlPlayList = new BitmapButton();
        /// <summary>
        /// Besides raising TakeSnapShot, its first click while the picker is not flagged visible
        /// opens the snapshot picker and grows this control by the picker's height.
        /// </summary>
        private BitmapButton bmTakeSnapShot = new BitmapButton();
        private BitmapButton bmHistoryBack = new BitmapButton();
        private BitmapButton bmHistoryForward = new BitmapButton();
        private BitmapButton bmPlayList = new BitmapButton();
        /// <summary>
        /// bmMute and bmVolume sit against the row's right edge and, together with CtrlVolume, are
        /// moved again by pnlMainControls_Resize whenever pnlMainControls changes size.
        /// </summary>
        private BitmapButton bmMute = new BitmapButton();
        private BitmapButton bmVolume = new BitmapButton();
        private CYSADEX.Clips.ThumbnailObj thumbObject = new CYSADEX.Clips.ThumbnailObj();
        /// <summary>
        /// Snapshot picker placed below pnlMainControls; the handlers at the end of the class keep
        /// its visibility and visibleSnapPick in step, except the expand/contract handler, which
        /// flips only the flag.
        /// </summary>
        private SnapPick snapPickCtrl = new SnapPick();

        /// <summary>
        /// Lives inside pnlExpOrContract rather than this control, so its Location is relative to
        /// that strip; sizeAndPositionElements centres it there at Y 0 after each resize.
        /// </summary>
        public BitmapButton bmExpOrContract = new BitmapButton();
        /// <summary>
        /// Volume flyout, hidden by default; its Mute flag is the stored mute state read by MuteMe
        /// and written by the mute and volume buttons.
        /// </summary>
        public CYSADEX.CustomControls.VolumeControlOne CtrlVolume = new CYSADEX.CustomControls.VolumeControlOne();
        /// <summary>
        /// Info panel whose TimeCurrent text is written by Info_Time; it is stacked directly below
        /// pnlExpOrContract.
        /// </summary>
        public ClipsPopup.CustomControls.Mini.PopupMainInfoPanel ctrlInfo = new ClipsPopup.CustomControls.Mini.PopupMainInfoPanel();

        /// <summary>
        /// Helper used for the time text in Info_Time and for thumbnail scaling in
        /// UpdateNewThumbImage.
        /// </summary>
        private ToolKit toolKit = new ToolKit();
        /// <summary>
        /// True while sizeMe should count the snapshot picker's height; it starts false, so the
        /// control opens without the picker.
        /// </summary>
        private bool visibleSnapPick = false;


        /// <summary>
        /// Invoked with no null check, so the host must subscribe before the snapshot button is
        /// clicked or the picker changes size.
        /// </summary>
        public event OnSnapPickSizeChangeEvent OnSnapPickSizeChange;

		/// <summary>
		/// InitializeComponent must come first: initializeCustomControls reads the designer boxes'
		/// images and adds buttons to designer panels, all of which are null before it runs.
		/// </summary>
		public PopupMainPlayerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // initializeCustomControls ends with sizeMe, so the control may already have changed
            // its Height and laid itself out before the constructor returns.
            initializeCustomControls();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds only designer components such as toolTip1; child controls in a
			// Controls collection are disposed by base.Dispose.
			if( disposing )
			{
				// components is assigned at the start of InitializeComponent, so the check only
				// matters if disposal happens before that assignment.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PopupMainPlayerControl));
            this.pbPlayListBack4 = new System.Windows.Forms.PictureBox();
            this.pbPlayListBack3 = new System.Windows.Forms.PictureBox();
            this.pbPlayListBack2 = new System.Windows.Forms.PictureBox();
            this.pbPlayListBack1 = new System.Windows.Forms.PictureBox();
            this.pbPlayListBack0 = new System.Windows.Forms.PictureBox();
            this.pbPlayListList4 = new System.Windows.Forms.PictureBox();
            this.pbPlayListList3 = new System.Windows.Forms.PictureBox();
            this.pbPlayListList2 = new System.Windows.Forms.PictureBox();
            this.pbPlayListList1 = new System.Windows.Forms.PictureBox();
            this.pbPlayListList0 = new System.Windows.Forms.PictureBox();
            this.pbPlayListForward4 = new System.Windows.Forms.PictureBox();
            this.pbPlayListForward3 = new System.Windows.Forms.PictureBox();
            this.pbPlayListForward2 = new System.Windows.Forms.PictureBox();
            this.pbPlayListForward1 = new System.Windows.Forms.PictureBox();
            this.pbPlayListForward0 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb4 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb3 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb2 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb1 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb0 = new System.Windows.Forms.PictureBox();
            this.pbCycle4 = new System.Windows.Forms.PictureBox();
            this.pbCycle3 = new System.Windows.Forms.PictureBox();
            this.pbCycle2 = new System.Windows.Forms.PictureBox();
            this.pbCycle1 = new System.Windows.Forms.PictureBox();
            this.pbCycle0 = new System.Windows.Forms.PictureBox();
            this.pbStop4 = new System.Windows.Forms.PictureBox();
            this.pbStop3 = new System.Windows.Forms.PictureBox();
            this.pbStop2 = new System.Windows.Forms.PictureBox();
            this.pbStop1 = new System.Windows.Forms.PictureBox();
            this.pbStop0 = new System.Windows.Forms.PictureBox();
            this.pbPause4 = new System.Windows.Forms.PictureBox();
            this.pbPause3 = new System.Windows.Forms.PictureBox();
            this.pbPause2 = new System.Windows.Forms.PictureBox();
            this.pbPause1 = new System.Windows.Forms.PictureBox();
            this.pbPlay4 = new System.Windows.Forms.PictureBox();
            this.pbPlay3 = new System.Windows.Forms.PictureBox();
            this.pbPlay2 = new System.Windows.Forms.PictureBox();
            this.pbPlay1 = new System.Windows.Forms.PictureBox();
            this.pbPause0 = new System.Windows.Forms.PictureBox();
            this.pbPlay0 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb = new System.Windows.Forms.PictureBox();
            this.pbCycleActive4 = new System.Windows.Forms.PictureBox();
            this.pbCycleActive3 = new System.Windows.Forms.PictureBox();
            this.pbCycleActive2 = new System.Windows.Forms.PictureBox();
            this.pbCycleActive1 = new System.Windows.Forms.PictureBox();
            this.pbCycleActive0 = new System.Windows.Forms.PictureBox();
            this.pbCycleList4 = new System.Windows.Forms.PictureBox();
            this.pbCycleList3 = new System.Windows.Forms.PictureBox();
            this.pbCycleList2 = new System.Windows.Forms.PictureBox();
            this.pbCycleList1 = new System.Windows.Forms.PictureBox();
            this.pbCycleList0 = new System.Windows.Forms.PictureBox();
            this.pbCycleListActive4 = new System.Windows.Forms.PictureBox();
            this.pbCycleListActive3 = new System.Windows.Forms.PictureBox();
            this.pbCycleListActive2 = new System.Windows.Forms.PictureBox();
            this.pbCycleListActive1 = new System.Windows.Forms.PictureBox();
            this.pbCycleListActive0 = new System.Windows.Forms.PictureBox();
            this.pbDottedLine = new System.Windows.Forms.PictureBox();
            this.pbVolumeFlyOut4 = new System.Windows.Forms.PictureBox();
            this.pbVolumeFlyOut3 = new System.Windows.Forms.PictureBox();
            this.pbVolumeFlyOut2 = new System.Windows.Forms.PictureBox();
            this.pbVolumeFlyOut1 = new System.Windows.Forms.PictureBox();
            this.pbVolumeFlyOut0 = new System.Windows.Forms.PictureBox();
            this.pbMute4 = new System.Windows.Forms.PictureBox();
            this.pbMute3 = new System.Windows.Forms.PictureBox();
            this.pbMute2 = new System.Windows.Forms.PictureBox();
            this.pbMute1 = new System.Windows.Forms.PictureBox();
            this.pbMute0 = new System.Windows.Forms.PictureBox();
            this.pbMuteNot4 = new System.Windows.Forms.PictureBox();
            this.pbMuteNot3 = new System.Windows.Forms.PictureBox();
            this.pbMuteNot2 = new System.Windows.Forms.PictureBox();
            this.pbMuteNot1 = new System.Windows.Forms.PictureBox();
            this.pbMuteNot0 = new System.Windows.Forms.PictureBox();
            this.pbDottedLine2 = new System.Windows.Forms.PictureBox();
            this.pbDottedLine3 = new System.Windows.Forms.PictureBox();
            this.pbBorderRightEdge = new System.Windows.Forms.PictureBox();
            this.pbBorderLeftEdge = new System.Windows.Forms.PictureBox();
            this.pbBorderRightBottomCorner = new System.Windows.Forms.PictureBox();
            this.pbBorderBottomEdge = new System.Windows.Forms.PictureBox();
            this.pbBorderLeftBottomCorner = new System.Windows.Forms.PictureBox();
            this.pnlExpOrContract = new System.Windows.Forms.Panel();
            this.pnlMainControls = new System.Windows.Forms.Panel();
            this.pbDottedLine4 = new System.Windows.Forms.PictureBox();
            this.pnlNewThumb = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbNewThumb_1 = new System.Windows.Forms.PictureBox();
            this.pbNewThumb_0 = new System.Windows.Forms.PictureBox();
            this.pnlMainControls.SuspendLayout();
            this.pnlNewThumb.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbPlayListBack4
            // 
            this.pbPlayListBack4.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListBack4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack4.Image")));
            this.pbPlayListBack4.Location = new System.Drawing.Point(48, 224);
            this.pbPlayListBack4.Name = "pbPlayListBack4";
            this.pbPlayListBack4.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListBack4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListBack4.TabIndex = 125;
            this.pbPlayListBack4.TabStop = false;
            this.pbPlayListBack4.Visible = false;
            // 
            // pbPlayListBack3
            // 
            this.pbPlayListBack3.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListBack3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack3.Image")));
            this.pbPlayListBack3.Location = new System.Drawing.Point(48, 212);
            this.pbPlayListBack3.Name = "pbPlayListBack3";
            this.pbPlayListBack3.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListBack3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListBack3.TabIndex = 124;
            this.pbPlayListBack3.TabStop = false;
            this.pbPlayListBack3.Visible = false;
            // 
            // pbPlayListBack2
            // 
            this.pbPlayListBack2.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListBack2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack2.Image")));
            this.pbPlayListBack2.Location = new System.Drawing.Point(48, 200);
            this.pbPlayListBack2.Name = "pbPlayListBack2";
            this.pbPlayListBack2.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListBack2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListBack2.TabIndex = 123;
            this.pbPlayListBack2.TabStop = false;
            this.pbPlayListBack2.Visible = false;
            // 
            // pbPlayListBack1
            // 
            this.pbPlayListBack1.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListBack1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack1.Image")));
            this.pbPlayListBack1.Location = new System.Drawing.Point(48, 184);
            this.pbPlayListBack1.Name = "pbPlayListBack1";
            this.pbPlayListBack1.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListBack1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListBack1.TabIndex = 122;
            this.pbPlayListBack1.TabStop = false;
            this.pbPlayListBack1.Visible = false;
            // 
            // pbPlayListBack0
            // 
            this.pbPlayListBack0.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListBack0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack0.Image")));
            this.pbPlayListBack0.Location = new System.Drawing.Point(48, 172);
            this.pbPlayListBack0.Name = "pbPlayListBack0";
            this.pbPlayListBack0.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListBack0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListBack0.TabIndex = 121;
            this.pbPlayListBack0.TabStop = false;
            this.pbPlayListBack0.Visible = false;
            // 
            // pbPlayListList4
            // 
            this.pbPlayListList4.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListList4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListList4.Image")));
            this.pbPlayListList4.Location = new System.Drawing.Point(144, 204);
            this.pbPlayListList4.Name = "pbPlayListList4";
            this.pbPlayListList4.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListList4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListList4.TabIndex = 120;
            this.pbPlayListList4.TabStop = false;
            this.pbPlayListList4.Visible = false;
            // 
            // pbPlayListList3
            // 
            this.pbPlayListList3.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListList3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListList3.Image")));
            this.pbPlayListList3.Location = new System.Drawing.Point(144, 196);
            this.pbPlayListList3.Name = "pbPlayListList3";
            this.pbPlayListList3.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListList3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListList3.TabIndex = 119;
            this.pbPlayListList3.TabStop = false;
            this.pbPlayListList3.Visible = false;
            // 
            // pbPlayListList2
            // 
            this.pbPlayListList2.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListList2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListList2.Image")));
            this.pbPlayListList2.Location = new System.Drawing.Point(144, 188);
            this.pbPlayListList2.Name = "pbPlayListList2";
            this.pbPlayListList2.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListList2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListList2.TabIndex = 118;
            this.pbPlayListList2.TabStop = false;
            this.pbPlayListList2.Visible = false;
            // 
            // pbPlayListList1
            // 
            this.pbPlayListList1.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListList1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListList1.Image")));
            this.pbPlayListList1.Location = new System.Drawing.Point(140, 180);
            this.pbPlayListList1.Name = "pbPlayListList1";
            this.pbPlayListList1.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListList1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListList1.TabIndex = 117;
            this.pbPlayListList1.TabStop = false;
            this.pbPlayListList1.Visible = false;
            // 
            // pbPlayListList0
            // 
            this.pbPlayListList0.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListList0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListList0.Image")));
            this.pbPlayListList0.Location = new System.Drawing.Point(140, 172);
            this.pbPlayListList0.Name = "pbPlayListList0";
            this.pbPlayListList0.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListList0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListList0.TabIndex = 116;
            this.pbPlayListList0.TabStop = false;
            this.pbPlayListList0.Visible = false;
            // 
            // pbPlayListForward4
            // 
            this.pbPlayListForward4.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListForward4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward4.Image")));
            this.pbPlayListForward4.Location = new System.Drawing.Point(96, 224);
            this.pbPlayListForward4.Name = "pbPlayListForward4";
            this.pbPlayListForward4.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListForward4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListForward4.TabIndex = 115;
            this.pbPlayListForward4.TabStop = false;
            this.pbPlayListForward4.Visible = false;
            // 
            // pbPlayListForward3
            // 
            this.pbPlayListForward3.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListForward3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward3.Image")));
            this.pbPlayListForward3.Location = new System.Drawing.Point(96, 212);
            this.pbPlayListForward3.Name = "pbPlayListForward3";
            this.pbPlayListForward3.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListForward3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListForward3.TabIndex = 114;
            this.pbPlayListForward3.TabStop = false;
            this.pbPlayListForward3.Visible = false;
            // 
            // pbPlayListForward2
            // 
            this.pbPlayListForward2.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListForward2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward2.Image")));
            this.pbPlayListForward2.Location = new System.Drawing.Point(96, 200);
            this.pbPlayListForward2.Name = "pbPlayListForward2";
            this.pbPlayListForward2.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListForward2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListForward2.TabIndex = 113;
            this.pbPlayListForward2.TabStop = false;
            this.pbPlayListForward2.Visible = false;
            // 
            // pbPlayListForward1
            // 
            this.pbPlayListForward1.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListForward1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward1.Image")));
            this.pbPlayListForward1.Location = new System.Drawing.Point(96, 188);
            this.pbPlayListForward1.Name = "pbPlayListForward1";
            this.pbPlayListForward1.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListForward1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListForward1.TabIndex = 112;
            this.pbPlayListForward1.TabStop = false;
            this.pbPlayListForward1.Visible = false;
            // 
            // pbPlayListForward0
            // 
            this.pbPlayListForward0.BackColor = System.Drawing.Color.Gray;
            this.pbPlayListForward0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward0.Image")));
            this.pbPlayListForward0.Location = new System.Drawing.Point(96, 172);
            this.pbPlayListForward0.Name = "pbPlayListForward0";
            this.pbPlayListForward0.Size = new System.Drawing.Size(32, 22);
            this.pbPlayListForward0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlayListForward0.TabIndex = 111;
            this.pbPlayListForward0.TabStop = false;
            this.pbPlayListForward0.Visible = false;
            // 
            // pbNewThumb4
            // 
            this.pbNewThumb4.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb4.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb4.Image")));
            this.pbNewThumb4.Location = new System.Drawing.Point(264, 132);
            this.pbNewThumb4.Name = "pbNewThumb4";
            this.pbNewThumb4.Size = new System.Drawing.Size(24, 24);
            this.pbNewThumb4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb4.TabIndex = 110;
            this.pbNewThumb4.TabStop = false;
            this.pbNewThumb4.Visible = false;
            // 
            // pbNewThumb3
            // 
            this.pbNewThumb3.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb3.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb3.Image")));
            this.pbNewThumb3.Location = new System.Drawing.Point(264, 120);
            this.pbNewThumb3.Name = "pbNewThumb3";
            this.pbNewThumb3.Size = new System.Drawing.Size(24, 24);
            this.pbNewThumb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb3.TabIndex = 109;
            this.pbNewThumb3.TabStop = false;
            this.pbNewThumb3.Visible = false;
            // 
            // pbNewThumb2
            // 
            this.pbNewThumb2.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb2.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb2.Image")));
            this.pbNewThumb2.Location = new System.Drawing.Point(264, 104);
            this.pbNewThumb2.Name = "pbNewThumb2";
            this.pbNewThumb2.Size = new System.Drawing.Size(24, 24);
            this.pbNewThumb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb2.TabIndex = 108;
            this.pbNewThumb2.TabStop = false;
            this.pbNewThumb2.Visible = false;
            // 
            // pbNewThumb1
            // 
            this.pbNewThumb1.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb1.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb1.Image")));
            this.pbNewThumb1.Location = new System.Drawing.Point(264, 92);
            this.pbNewThumb1.Name = "pbNewThumb1";
            this.pbNewThumb1.Size = new System.Drawing.Size(24, 24);
            this.pbNewThumb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb1.TabIndex = 107;
            this.pbNewThumb1.TabStop = false;
            this.pbNewThumb1.Visible = false;
            // 
            // pbNewThumb0
            // 
            this.pbNewThumb0.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb0.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb0.Image")));
            this.pbNewThumb0.Location = new System.Drawing.Point(264, 80);
            this.pbNewThumb0.Name = "pbNewThumb0";
            this.pbNewThumb0.Size = new System.Drawing.Size(24, 24);
            this.pbNewThumb0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb0.TabIndex = 106;
            this.pbNewThumb0.TabStop = false;
            this.pbNewThumb0.Visible = false;
            // 
            // pbCycle4
            // 
            this.pbCycle4.BackColor = System.Drawing.Color.Gray;
            this.pbCycle4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle4.Image")));
            this.pbCycle4.Location = new System.Drawing.Point(296, 136);
            this.pbCycle4.Name = "pbCycle4";
            this.pbCycle4.Size = new System.Drawing.Size(22, 22);
            this.pbCycle4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycle4.TabIndex = 105;
            this.pbCycle4.TabStop = false;
            this.pbCycle4.Visible = false;
            // 
            // pbCycle3
            // 
            this.pbCycle3.BackColor = System.Drawing.Color.Gray;
            this.pbCycle3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle3.Image")));
            this.pbCycle3.Location = new System.Drawing.Point(296, 124);
            this.pbCycle3.Name = "pbCycle3";
            this.pbCycle3.Size = new System.Drawing.Size(22, 22);
            this.pbCycle3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycle3.TabIndex = 104;
            this.pbCycle3.TabStop = false;
            this.pbCycle3.Visible = false;
            // 
            // pbCycle2
            // 
            this.pbCycle2.BackColor = System.Drawing.Color.Gray;
            this.pbCycle2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle2.Image")));
            this.pbCycle2.Location = new System.Drawing.Point(296, 112);
            this.pbCycle2.Name = "pbCycle2";
            this.pbCycle2.Size = new System.Drawing.Size(22, 22);
            this.pbCycle2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycle2.TabIndex = 103;
            this.pbCycle2.TabStop = false;
            this.pbCycle2.Visible = false;
            // 
            // pbCycle1
            // 
            this.pbCycle1.BackColor = System.Drawing.Color.Gray;
            this.pbCycle1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle1.Image")));
            this.pbCycle1.Location = new System.Drawing.Point(296, 96);
            this.pbCycle1.Name = "pbCycle1";
            this.pbCycle1.Size = new System.Drawing.Size(22, 22);
            this.pbCycle1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycle1.TabIndex = 102;
            this.pbCycle1.TabStop = false;
            this.pbCycle1.Visible = false;
            // 
            // pbCycle0
            // 
            this.pbCycle0.BackColor = System.Drawing.Color.Gray;
            this.pbCycle0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle0.Image")));
            this.pbCycle0.Location = new System.Drawing.Point(296, 80);
            this.pbCycle0.Name = "pbCycle0";
            this.pbCycle0.Size = new System.Drawing.Size(22, 22);
            this.pbCycle0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycle0.TabIndex = 101;
            this.pbCycle0.TabStop = false;
            this.pbCycle0.Visible = false;
            // 
            // pbStop4
            // 
            this.pbStop4.BackColor = System.Drawing.Color.Gray;
            this.pbStop4.Image = ((System.Drawing.Image)(resources.GetObject("pbStop4.Image")));
            this.pbStop4.Location = new System.Drawing.Point(8, 212);
            this.pbStop4.Name = "pbStop4";
            this.pbStop4.Size = new System.Drawing.Size(24, 24);
            this.pbStop4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStop4.TabIndex = 100;
            this.pbStop4.TabStop = false;
            this.pbStop4.Visible = false;
            // 
            // pbStop3
            // 
            this.pbStop3.BackColor = System.Drawing.Color.Gray;
            this.pbStop3.Image = ((System.Drawing.Image)(resources.GetObject("pbStop3.Image")));
            this.pbStop3.Location = new System.Drawing.Point(8, 200);
            this.pbStop3.Name = "pbStop3";
            this.pbStop3.Size = new System.Drawing.Size(24, 24);
            this.pbStop3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStop3.TabIndex = 99;
            this.pbStop3.TabStop = false;
            this.pbStop3.Visible = false;
            // 
            // pbStop2
            // 
            this.pbStop2.BackColor = System.Drawing.Color.Gray;
            this.pbStop2.Image = ((System.Drawing.Image)(resources.GetObject("pbStop2.Image")));
            this.pbStop2.Location = new System.Drawing.Point(8, 192);
            this.pbStop2.Name = "pbStop2";
            this.pbStop2.Size = new System.Drawing.Size(24, 24);
            this.pbStop2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStop2.TabIndex = 98;
            this.pbStop2.TabStop = false;
            this.pbStop2.Visible = false;
            // 
            // pbStop1
            // 
            this.pbStop1.BackColor = System.Drawing.Color.Gray;
            this.pbStop1.Image = ((System.Drawing.Image)(resources.GetObject("pbStop1.Image")));
            this.pbStop1.Location = new System.Drawing.Point(8, 180);
            this.pbStop1.Name = "pbStop1";
            this.pbStop1.Size = new System.Drawing.Size(24, 24);
            this.pbStop1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStop1.TabIndex = 97;
            this.pbStop1.TabStop = false;
            this.pbStop1.Visible = false;
            // 
            // pbStop0
            // 
            this.pbStop0.BackColor = System.Drawing.Color.Gray;
            this.pbStop0.Image = ((System.Drawing.Image)(resources.GetObject("pbStop0.Image")));
            this.pbStop0.Location = new System.Drawing.Point(8, 172);
            this.pbStop0.Name = "pbStop0";
            this.pbStop0.Size = new System.Drawing.Size(24, 24);
            this.pbStop0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStop0.TabIndex = 96;
            this.pbStop0.TabStop = false;
            this.pbStop0.Visible = false;
            // 
            // pbPause4
            // 
            this.pbPause4.BackColor = System.Drawing.Color.Gray;
            this.pbPause4.Image = ((System.Drawing.Image)(resources.GetObject("pbPause4.Image")));
            this.pbPause4.Location = new System.Drawing.Point(232, 132);
            this.pbPause4.Name = "pbPause4";
            this.pbPause4.Size = new System.Drawing.Size(26, 26);
            this.pbPause4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPause4.TabIndex = 95;
            this.pbPause4.TabStop = false;
            this.pbPause4.Visible = false;
            // 
            // pbPause3
            // 
            this.pbPause3.BackColor = System.Drawing.Color.Gray;
            this.pbPause3.Image = ((System.Drawing.Image)(resources.GetObject("pbPause3.Image")));
            this.pbPause3.Location = new System.Drawing.Point(232, 120);
            this.pbPause3.Name = "pbPause3";
            this.pbPause3.Size = new System.Drawing.Size(26, 26);
            this.pbPause3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPause3.TabIndex = 94;
            this.pbPause3.TabStop = false;
            this.pbPause3.Visible = false;
            // 
            // pbPause2
            // 
            this.pbPause2.BackColor = System.Drawing.Color.Gray;
            this.pbPause2.Image = ((System.Drawing.Image)(resources.GetObject("pbPause2.Image")));
            this.pbPause2.Location = new System.Drawing.Point(232, 104);
            this.pbPause2.Name = "pbPause2";
            this.pbPause2.Size = new System.Drawing.Size(26, 26);
            this.pbPause2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPause2.TabIndex = 93;
            this.pbPause2.TabStop = false;
            this.pbPause2.Visible = false;
            // 
            // pbPause1
            // 
            this.pbPause1.BackColor = System.Drawing.Color.Gray;
            this.pbPause1.Image = ((System.Drawing.Image)(resources.GetObject("pbPause1.Image")));
            this.pbPause1.Location = new System.Drawing.Point(232, 96);
            this.pbPause1.Name = "pbPause1";
            this.pbPause1.Size = new System.Drawing.Size(26, 26);
            this.pbPause1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPause1.TabIndex = 92;
            this.pbPause1.TabStop = false;
            this.pbPause1.Visible = false;
            // 
            // pbPlay4
            // 
            this.pbPlay4.BackColor = System.Drawing.Color.Gray;
            this.pbPlay4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay4.Image")));
            this.pbPlay4.Location = new System.Drawing.Point(192, 132);
            this.pbPlay4.Name = "pbPlay4";
            this.pbPlay4.Size = new System.Drawing.Size(26, 26);
            this.pbPlay4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlay4.TabIndex = 91;
            this.pbPlay4.TabStop = false;
            this.pbPlay4.Visible = false;
            // 
            // pbPlay3
            // 
            this.pbPlay3.BackColor = System.Drawing.Color.Gray;
            this.pbPlay3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay3.Image")));
            this.pbPlay3.Location = new System.Drawing.Point(192, 120);
            this.pbPlay3.Name = "pbPlay3";
            this.pbPlay3.Size = new System.Drawing.Size(26, 26);
            this.pbPlay3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlay3.TabIndex = 90;
            this.pbPlay3.TabStop = false;
            this.pbPlay3.Visible = false;
            // 
            // pbPlay2
            // 
            this.pbPlay2.BackColor = System.Drawing.Color.Gray;
            this.pbPlay2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay2.Image")));
            this.pbPlay2.Location = new System.Drawing.Point(192, 108);
            this.pbPlay2.Name = "pbPlay2";
            this.pbPlay2.Size = new System.Drawing.Size(26, 26);
            this.pbPlay2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlay2.TabIndex = 89;
            this.pbPlay2.TabStop = false;
            this.pbPlay2.Visible = false;
            // 
            // pbPlay1
            // 
            this.pbPlay1.BackColor = System.Drawing.Color.Gray;
            this.pbPlay1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay1.Image")));
            this.pbPlay1.Location = new System.Drawing.Point(192, 96);
            this.pbPlay1.Name = "pbPlay1";
            this.pbPlay1.Size = new System.Drawing.Size(26, 26);
            this.pbPlay1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlay1.TabIndex = 88;
            this.pbPlay1.TabStop = false;
            this.pbPlay1.Visible = false;
            // 
            // pbPause0
            // 
            this.pbPause0.BackColor = System.Drawing.Color.Gray;
            this.pbPause0.Image = ((System.Drawing.Image)(resources.GetObject("pbPause0.Image")));
            this.pbPause0.Location = new System.Drawing.Point(232, 84);
            this.pbPause0.Name = "pbPause0";
            this.pbPause0.Size = new System.Drawing.Size(26, 26);
            this.pbPause0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPause0.TabIndex = 87;
            this.pbPause0.TabStop = false;
            this.pbPause0.Visible = false;
            // 
            // pbPlay0
            // 
            this.pbPlay0.BackColor = System.Drawing.Color.Gray;
            this.pbPlay0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay0.Image")));
            this.pbPlay0.Location = new System.Drawing.Point(192, 84);
            this.pbPlay0.Name = "pbPlay0";
            this.pbPlay0.Size = new System.Drawing.Size(26, 26);
            this.pbPlay0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPlay0.TabIndex = 86;
            this.pbPlay0.TabStop = false;
            this.pbPlay0.Visible = false;
            // 
            // pbNewThumb
            // 
            this.pbNewThumb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.pbNewThumb.Location = new System.Drawing.Point(12, 4);
            this.pbNewThumb.Name = "pbNewThumb";
            this.pbNewThumb.Size = new System.Drawing.Size(20, 20);
            this.pbNewThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb.TabIndex = 126;
            this.pbNewThumb.TabStop = false;
            this.toolTip1.SetToolTip(this.pbNewThumb, "Create a new Thumbnail image.");
            // 
            // pbCycleActive4
            // 
            this.pbCycleActive4.BackColor = System.Drawing.Color.Gray;
            this.pbCycleActive4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleActive4.Image")));
            this.pbCycleActive4.Location = new System.Drawing.Point(324, 132);
            this.pbCycleActive4.Name = "pbCycleActive4";
            this.pbCycleActive4.Size = new System.Drawing.Size(22, 22);
            this.pbCycleActive4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleActive4.TabIndex = 131;
            this.pbCycleActive4.TabStop = false;
            this.pbCycleActive4.Visible = false;
            // 
            // pbCycleActive3
            // 
            this.pbCycleActive3.BackColor = System.Drawing.Color.Gray;
            this.pbCycleActive3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleActive3.Image")));
            this.pbCycleActive3.Location = new System.Drawing.Point(324, 116);
            this.pbCycleActive3.Name = "pbCycleActive3";
            this.pbCycleActive3.Size = new System.Drawing.Size(22, 22);
            this.pbCycleActive3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleActive3.TabIndex = 130;
            this.pbCycleActive3.TabStop = false;
            this.pbCycleActive3.Visible = false;
            // 
            // pbCycleActive2
            // 
            this.pbCycleActive2.BackColor = System.Drawing.Color.Gray;
            this.pbCycleActive2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleActive2.Image")));
            this.pbCycleActive2.Location = new System.Drawing.Point(324, 104);
            this.pbCycleActive2.Name = "pbCycleActive2";
            this.pbCycleActive2.Size = new System.Drawing.Size(22, 22);
            this.pbCycleActive2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleActive2.TabIndex = 129;
            this.pbCycleActive2.TabStop = false;
            this.pbCycleActive2.Visible = false;
            // 
            // pbCycleActive1
            // 
            this.pbCycleActive1.BackColor = System.Drawing.Color.Gray;
            this.pbCycleActive1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleActive1.Image")));
            this.pbCycleActive1.Location = new System.Drawing.Point(324, 92);
            this.pbCycleActive1.Name = "pbCycleActive1";
            this.pbCycleActive1.Size = new System.Drawing.Size(22, 22);
            this.pbCycleActive1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleActive1.TabIndex = 128;
            this.pbCycleActive1.TabStop = false;
            this.pbCycleActive1.Visible = false;
            // 
            // pbCycleActive0
            // 
            this.pbCycleActive0.BackColor = System.Drawing.Color.Gray;
            this.pbCycleActive0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleActive0.Image")));
            this.pbCycleActive0.Location = new System.Drawing.Point(324, 80);
            this.pbCycleActive0.Name = "pbCycleActive0";
            this.pbCycleActive0.Size = new System.Drawing.Size(22, 22);
            this.pbCycleActive0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleActive0.TabIndex = 127;
            this.pbCycleActive0.TabStop = false;
            this.pbCycleActive0.Visible = false;
            // 
            // pbCycleList4
            // 
            this.pbCycleList4.BackColor = System.Drawing.Color.Gray;
            this.pbCycleList4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleList4.Image")));
            this.pbCycleList4.Location = new System.Drawing.Point(356, 132);
            this.pbCycleList4.Name = "pbCycleList4";
            this.pbCycleList4.Size = new System.Drawing.Size(22, 22);
            this.pbCycleList4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleList4.TabIndex = 136;
            this.pbCycleList4.TabStop = false;
            this.pbCycleList4.Visible = false;
            // 
            // pbCycleList3
            // 
            this.pbCycleList3.BackColor = System.Drawing.Color.Gray;
            this.pbCycleList3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleList3.Image")));
            this.pbCycleList3.Location = new System.Drawing.Point(356, 116);
            this.pbCycleList3.Name = "pbCycleList3";
            this.pbCycleList3.Size = new System.Drawing.Size(22, 22);
            this.pbCycleList3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleList3.TabIndex = 135;
            this.pbCycleList3.TabStop = false;
            this.pbCycleList3.Visible = false;
            // 
            // pbCycleList2
            // 
            this.pbCycleList2.BackColor = System.Drawing.Color.Gray;
            this.pbCycleList2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleList2.Image")));
            this.pbCycleList2.Location = new System.Drawing.Point(356, 100);
            this.pbCycleList2.Name = "pbCycleList2";
            this.pbCycleList2.Size = new System.Drawing.Size(22, 22);
            this.pbCycleList2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleList2.TabIndex = 134;
            this.pbCycleList2.TabStop = false;
            this.pbCycleList2.Visible = false;
            // 
            // pbCycleList1
            // 
            this.pbCycleList1.BackColor = System.Drawing.Color.Gray;
            this.pbCycleList1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleList1.Image")));
            this.pbCycleList1.Location = new System.Drawing.Point(356, 92);
            this.pbCycleList1.Name = "pbCycleList1";
            this.pbCycleList1.Size = new System.Drawing.Size(22, 22);
            this.pbCycleList1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleList1.TabIndex = 133;
            this.pbCycleList1.TabStop = false;
            this.pbCycleList1.Visible = false;
            // 
            // pbCycleList0
            // 
            this.pbCycleList0.BackColor = System.Drawing.Color.Gray;
            this.pbCycleList0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleList0.Image")));
            this.pbCycleList0.Location = new System.Drawing.Point(356, 80);
            this.pbCycleList0.Name = "pbCycleList0";
            this.pbCycleList0.Size = new System.Drawing.Size(22, 22);
            this.pbCycleList0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleList0.TabIndex = 132;
            this.pbCycleList0.TabStop = false;
            this.pbCycleList0.Visible = false;
            // 
            // pbCycleListActive4
            // 
            this.pbCycleListActive4.BackColor = System.Drawing.Color.Gray;
            this.pbCycleListActive4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleListActive4.Image")));
            this.pbCycleListActive4.Location = new System.Drawing.Point(392, 132);
            this.pbCycleListActive4.Name = "pbCycleListActive4";
            this.pbCycleListActive4.Size = new System.Drawing.Size(22, 22);
            this.pbCycleListActive4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleListActive4.TabIndex = 141;
            this.pbCycleListActive4.TabStop = false;
            this.pbCycleListActive4.Visible = false;
            // 
            // pbCycleListActive3
            // 
            this.pbCycleListActive3.BackColor = System.Drawing.Color.Gray;
            this.pbCycleListActive3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleListActive3.Image")));
            this.pbCycleListActive3.Location = new System.Drawing.Point(392, 116);
            this.pbCycleListActive3.Name = "pbCycleListActive3";
            this.pbCycleListActive3.Size = new System.Drawing.Size(22, 22);
            this.pbCycleListActive3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleListActive3.TabIndex = 140;
            this.pbCycleListActive3.TabStop = false;
            this.pbCycleListActive3.Visible = false;
            // 
            // pbCycleListActive2
            // 
            this.pbCycleListActive2.BackColor = System.Drawing.Color.Gray;
            this.pbCycleListActive2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleListActive2.Image")));
            this.pbCycleListActive2.Location = new System.Drawing.Point(392, 104);
            this.pbCycleListActive2.Name = "pbCycleListActive2";
            this.pbCycleListActive2.Size = new System.Drawing.Size(22, 22);
            this.pbCycleListActive2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleListActive2.TabIndex = 139;
            this.pbCycleListActive2.TabStop = false;
            this.pbCycleListActive2.Visible = false;
            // 
            // pbCycleListActive1
            // 
            this.pbCycleListActive1.BackColor = System.Drawing.Color.Gray;
            this.pbCycleListActive1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleListActive1.Image")));
            this.pbCycleListActive1.Location = new System.Drawing.Point(392, 92);
            this.pbCycleListActive1.Name = "pbCycleListActive1";
            this.pbCycleListActive1.Size = new System.Drawing.Size(22, 22);
            this.pbCycleListActive1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleListActive1.TabIndex = 138;
            this.pbCycleListActive1.TabStop = false;
            this.pbCycleListActive1.Visible = false;
            // 
            // pbCycleListActive0
            // 
            this.pbCycleListActive0.BackColor = System.Drawing.Color.Gray;
            this.pbCycleListActive0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycleListActive0.Image")));
            this.pbCycleListActive0.Location = new System.Drawing.Point(392, 80);
            this.pbCycleListActive0.Name = "pbCycleListActive0";
            this.pbCycleListActive0.Size = new System.Drawing.Size(22, 22);
            this.pbCycleListActive0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCycleListActive0.TabIndex = 137;
            this.pbCycleListActive0.TabStop = false;
            this.pbCycleListActive0.Visible = false;
            // 
            // pbDottedLine
            // 
            this.pbDottedLine.Image = ((System.Drawing.Image)(resources.GetObject("pbDottedLine.Image")));
            this.pbDottedLine.Location = new System.Drawing.Point(216, 0);
            this.pbDottedLine.Name = "pbDottedLine";
            this.pbDottedLine.Size = new System.Drawing.Size(2, 24);
            this.pbDottedLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDottedLine.TabIndex = 142;
            this.pbDottedLine.TabStop = false;
            // 
            // pbVolumeFlyOut4
            // 
            this.pbVolumeFlyOut4.BackColor = System.Drawing.Color.Gray;
            this.pbVolumeFlyOut4.Image = ((System.Drawing.Image)(resources.GetObject("pbVolumeFlyOut4.Image")));
            this.pbVolumeFlyOut4.Location = new System.Drawing.Point(84, 140);
            this.pbVolumeFlyOut4.Name = "pbVolumeFlyOut4";
            this.pbVolumeFlyOut4.Size = new System.Drawing.Size(16, 24);
            this.pbVolumeFlyOut4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVolumeFlyOut4.TabIndex = 152;
            this.pbVolumeFlyOut4.TabStop = false;
            this.pbVolumeFlyOut4.Visible = false;
            // 
            // pbVolumeFlyOut3
            // 
            this.pbVolumeFlyOut3.BackColor = System.Drawing.Color.Gray;
            this.pbVolumeFlyOut3.Image = ((System.Drawing.Image)(resources.GetObject("pbVolumeFlyOut3.Image")));
            this.pbVolumeFlyOut3.Location = new System.Drawing.Point(84, 124);
            this.pbVolumeFlyOut3.Name = "pbVolumeFlyOut3";
            this.pbVolumeFlyOut3.Size = new System.Drawing.Size(16, 24);
            this.pbVolumeFlyOut3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVolumeFlyOut3.TabIndex = 151;
            this.pbVolumeFlyOut3.TabStop = false;
            this.pbVolumeFlyOut3.Visible = false;
            // 
            // pbVolumeFlyOut2
            // 
            this.pbVolumeFlyOut2.BackColor = System.Drawing.Color.Gray;
            this.pbVolumeFlyOut2.Image = ((System.Drawing.Image)(resources.GetObject("pbVolumeFlyOut2.Image")));
            this.pbVolumeFlyOut2.Location = new System.Drawing.Point(84, 108);
            this.pbVolumeFlyOut2.Name = "pbVolumeFlyOut2";
            this.pbVolumeFlyOut2.Size = new System.Drawing.Size(16, 24);
            this.pbVolumeFlyOut2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVolumeFlyOut2.TabIndex = 150;
            this.pbVolumeFlyOut2.TabStop = false;
            this.pbVolumeFlyOut2.Visible = false;
            // 
            // pbVolumeFlyOut1
            // 
            this.pbVolumeFlyOut1.BackColor = System.Drawing.Color.Gray;
            this.pbVolumeFlyOut1.Image = ((System.Drawing.Image)(resources.GetObject("pbVolumeFlyOut1.Image")));
            this.pbVolumeFlyOut1.Location = new System.Drawing.Point(84, 92);
            this.pbVolumeFlyOut1.Name = "pbVolumeFlyOut1";
            this.pbVolumeFlyOut1.Size = new System.Drawing.Size(16, 24);
            this.pbVolumeFlyOut1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVolumeFlyOut1.TabIndex = 149;
            this.pbVolumeFlyOut1.TabStop = false;
            this.pbVolumeFlyOut1.Visible = false;
            // 
            // pbVolumeFlyOut0
            // 
            this.pbVolumeFlyOut0.BackColor = System.Drawing.Color.Gray;
            this.pbVolumeFlyOut0.Image = ((System.Drawing.Image)(resources.GetObject("pbVolumeFlyOut0.Image")));
            this.pbVolumeFlyOut0.Location = new System.Drawing.Point(84, 80);
            this.pbVolumeFlyOut0.Name = "pbVolumeFlyOut0";
            this.pbVolumeFlyOut0.Size = new System.Drawing.Size(16, 24);
            this.pbVolumeFlyOut0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbVolumeFlyOut0.TabIndex = 148;
            this.pbVolumeFlyOut0.TabStop = false;
            this.pbVolumeFlyOut0.Visible = false;
            // 
            // pbMute4
            // 
            this.pbMute4.BackColor = System.Drawing.Color.Gray;
            this.pbMute4.Image = ((System.Drawing.Image)(resources.GetObject("pbMute4.Image")));
            this.pbMute4.Location = new System.Drawing.Point(12, 140);
            this.pbMute4.Name = "pbMute4";
            this.pbMute4.Size = new System.Drawing.Size(16, 24);
            this.pbMute4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMute4.TabIndex = 147;
            this.pbMute4.TabStop = false;
            this.pbMute4.Visible = false;
            // 
            // pbMute3
            // 
            this.pbMute3.BackColor = System.Drawing.Color.Gray;
            this.pbMute3.Image = ((System.Drawing.Image)(resources.GetObject("pbMute3.Image")));
            this.pbMute3.Location = new System.Drawing.Point(12, 124);
            this.pbMute3.Name = "pbMute3";
            this.pbMute3.Size = new System.Drawing.Size(16, 24);
            this.pbMute3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMute3.TabIndex = 146;
            this.pbMute3.TabStop = false;
            this.pbMute3.Visible = false;
            // 
            // pbMute2
            // 
            this.pbMute2.BackColor = System.Drawing.Color.Gray;
            this.pbMute2.Image = ((System.Drawing.Image)(resources.GetObject("pbMute2.Image")));
            this.pbMute2.Location = new System.Drawing.Point(12, 108);
            this.pbMute2.Name = "pbMute2";
            this.pbMute2.Size = new System.Drawing.Size(16, 24);
            this.pbMute2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMute2.TabIndex = 145;
            this.pbMute2.TabStop = false;
            this.pbMute2.Visible = false;
            // 
            // pbMute1
            // 
            this.pbMute1.BackColor = System.Drawing.Color.Gray;
            this.pbMute1.Image = ((System.Drawing.Image)(resources.GetObject("pbMute1.Image")));
            this.pbMute1.Location = new System.Drawing.Point(12, 92);
            this.pbMute1.Name = "pbMute1";
            this.pbMute1.Size = new System.Drawing.Size(16, 24);
            this.pbMute1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMute1.TabIndex = 144;
            this.pbMute1.TabStop = false;
            this.pbMute1.Visible = false;
            // 
            // pbMute0
            // 
            this.pbMute0.BackColor = System.Drawing.Color.Gray;
            this.pbMute0.Image = ((System.Drawing.Image)(resources.GetObject("pbMute0.Image")));
            this.pbMute0.Location = new System.Drawing.Point(12, 80);
            this.pbMute0.Name = "pbMute0";
            this.pbMute0.Size = new System.Drawing.Size(16, 24);
            this.pbMute0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMute0.TabIndex = 143;
            this.pbMute0.TabStop = false;
            this.pbMute0.Visible = false;
            // 
            // pbMuteNot4
            // 
            this.pbMuteNot4.BackColor = System.Drawing.Color.Gray;
            this.pbMuteNot4.Image = ((System.Drawing.Image)(resources.GetObject("pbMuteNot4.Image")));
            this.pbMuteNot4.Location = new System.Drawing.Point(48, 140);
            this.pbMuteNot4.Name = "pbMuteNot4";
            this.pbMuteNot4.Size = new System.Drawing.Size(16, 24);
            this.pbMuteNot4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMuteNot4.TabIndex = 157;
            this.pbMuteNot4.TabStop = false;
            this.pbMuteNot4.Visible = false;
            // 
            // pbMuteNot3
            // 
            this.pbMuteNot3.BackColor = System.Drawing.Color.Gray;
            this.pbMuteNot3.Image = ((System.Drawing.Image)(resources.GetObject("pbMuteNot3.Image")));
            this.pbMuteNot3.Location = new System.Drawing.Point(48, 124);
            this.pbMuteNot3.Name = "pbMuteNot3";
            this.pbMuteNot3.Size = new System.Drawing.Size(16, 24);
            this.pbMuteNot3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMuteNot3.TabIndex = 156;
            this.pbMuteNot3.TabStop = false;
            this.pbMuteNot3.Visible = false;
            // 
            // pbMuteNot2
            // 
            this.pbMuteNot2.BackColor = System.Drawing.Color.Gray;
            this.pbMuteNot2.Image = ((System.Drawing.Image)(resources.GetObject("pbMuteNot2.Image")));
            this.pbMuteNot2.Location = new System.Drawing.Point(48, 108);
            this.pbMuteNot2.Name = "pbMuteNot2";
            this.pbMuteNot2.Size = new System.Drawing.Size(16, 24);
            this.pbMuteNot2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMuteNot2.TabIndex = 155;
            this.pbMuteNot2.TabStop = false;
            this.pbMuteNot2.Visible = false;
            // 
            // pbMuteNot1
            // 
            this.pbMuteNot1.BackColor = System.Drawing.Color.Gray;
            this.pbMuteNot1.Image = ((System.Drawing.Image)(resources.GetObject("pbMuteNot1.Image")));
            this.pbMuteNot1.Location = new System.Drawing.Point(48, 92);
            this.pbMuteNot1.Name = "pbMuteNot1";
            this.pbMuteNot1.Size = new System.Drawing.Size(16, 24);
            this.pbMuteNot1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMuteNot1.TabIndex = 154;
            this.pbMuteNot1.TabStop = false;
            this.pbMuteNot1.Visible = false;
            // 
            // pbMuteNot0
            // 
            this.pbMuteNot0.BackColor = System.Drawing.Color.Gray;
            this.pbMuteNot0.Image = ((System.Drawing.Image)(resources.GetObject("pbMuteNot0.Image")));
            this.pbMuteNot0.Location = new System.Drawing.Point(48, 80);
            this.pbMuteNot0.Name = "pbMuteNot0";
            this.pbMuteNot0.Size = new System.Drawing.Size(16, 24);
            this.pbMuteNot0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMuteNot0.TabIndex = 153;
            this.pbMuteNot0.TabStop = false;
            this.pbMuteNot0.Visible = false;
            // 
            // pbDottedLine2
            // 
            this.pbDottedLine2.Image = ((System.Drawing.Image)(resources.GetObject("pbDottedLine2.Image")));
            this.pbDottedLine2.Location = new System.Drawing.Point(224, 0);
            this.pbDottedLine2.Name = "pbDottedLine2";
            this.pbDottedLine2.Size = new System.Drawing.Size(2, 24);
            this.pbDottedLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDottedLine2.TabIndex = 158;
            this.pbDottedLine2.TabStop = false;
            // 
            // pbDottedLine3
            // 
            this.pbDottedLine3.Image = ((System.Drawing.Image)(resources.GetObject("pbDottedLine3.Image")));
            this.pbDottedLine3.Location = new System.Drawing.Point(232, 0);
            this.pbDottedLine3.Name = "pbDottedLine3";
            this.pbDottedLine3.Size = new System.Drawing.Size(2, 24);
            this.pbDottedLine3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDottedLine3.TabIndex = 159;
            this.pbDottedLine3.TabStop = false;
            // 
            // pbBorderRightEdge
            // 
            this.pbBorderRightEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pbBorderRightEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBorderRightEdge.BackgroundImage")));
            this.pbBorderRightEdge.Image = ((System.Drawing.Image)(resources.GetObject("pbBorderRightEdge.Image")));
            this.pbBorderRightEdge.Location = new System.Drawing.Point(112, 8);
            this.pbBorderRightEdge.Name = "pbBorderRightEdge";
            this.pbBorderRightEdge.Size = new System.Drawing.Size(7, 8);
            this.pbBorderRightEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBorderRightEdge.TabIndex = 164;
            this.pbBorderRightEdge.TabStop = false;
            // 
            // pbBorderLeftEdge
            // 
            this.pbBorderLeftEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pbBorderLeftEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBorderLeftEdge.BackgroundImage")));
            this.pbBorderLeftEdge.Image = ((System.Drawing.Image)(resources.GetObject("pbBorderLeftEdge.Image")));
            this.pbBorderLeftEdge.Location = new System.Drawing.Point(76, 8);
            this.pbBorderLeftEdge.Name = "pbBorderLeftEdge";
            this.pbBorderLeftEdge.Size = new System.Drawing.Size(7, 8);
            this.pbBorderLeftEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBorderLeftEdge.TabIndex = 163;
            this.pbBorderLeftEdge.TabStop = false;
            // 
            // pbBorderRightBottomCorner
            // 
            this.pbBorderRightBottomCorner.BackColor = System.Drawing.Color.DarkGray;
            this.pbBorderRightBottomCorner.Image = ((System.Drawing.Image)(resources.GetObject("pbBorderRightBottomCorner.Image")));
            this.pbBorderRightBottomCorner.Location = new System.Drawing.Point(112, 24);
            this.pbBorderRightBottomCorner.Name = "pbBorderRightBottomCorner";
            this.pbBorderRightBottomCorner.Size = new System.Drawing.Size(7, 7);
            this.pbBorderRightBottomCorner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBorderRightBottomCorner.TabIndex = 162;
            this.pbBorderRightBottomCorner.TabStop = false;
            // 
            // pbBorderBottomEdge
            // 
            this.pbBorderBottomEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pbBorderBottomEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBorderBottomEdge.BackgroundImage")));
            this.pbBorderBottomEdge.Image = ((System.Drawing.Image)(resources.GetObject("pbBorderBottomEdge.Image")));
            this.pbBorderBottomEdge.Location = new System.Drawing.Point(92, 24);
            this.pbBorderBottomEdge.Name = "pbBorderBottomEdge";
            this.pbBorderBottomEdge.Size = new System.Drawing.Size(8, 7);
            this.pbBorderBottomEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBorderBottomEdge.TabIndex = 161;
            this.pbBorderBottomEdge.TabStop = false;
            // 
            // pbBorderLeftBottomCorner
            // 
            this.pbBorderLeftBottomCorner.BackColor = System.Drawing.Color.DarkGray;
            this.pbBorderLeftBottomCorner.Image = ((System.Drawing.Image)(resources.GetObject("pbBorderLeftBottomCorner.Image")));
            this.pbBorderLeftBottomCorner.Location = new System.Drawing.Point(76, 24);
            this.pbBorderLeftBottomCorner.Name = "pbBorderLeftBottomCorner";
            this.pbBorderLeftBottomCorner.Size = new System.Drawing.Size(7, 7);
            this.pbBorderLeftBottomCorner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBorderLeftBottomCorner.TabIndex = 160;
            this.pbBorderLeftBottomCorner.TabStop = false;
            // 
            // pnlExpOrContract
            // 
            this.pnlExpOrContract.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlExpOrContract.Location = new System.Drawing.Point(4, 8);
            this.pnlExpOrContract.Name = "pnlExpOrContract";
            this.pnlExpOrContract.Size = new System.Drawing.Size(412, 12);
            this.pnlExpOrContract.TabIndex = 165;
            this.pnlExpOrContract.Click += new System.EventHandler(this.pnlExpOrContract_Click);
            // 
            // pnlMainControls
            // 
            this.pnlMainControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.pnlMainControls.Controls.Add(this.pbDottedLine4);
            this.pnlMainControls.Controls.Add(this.pnlNewThumb);
            this.pnlMainControls.Controls.Add(this.pbDottedLine2);
            this.pnlMainControls.Controls.Add(this.pbDottedLine3);
            this.pnlMainControls.Controls.Add(this.pbDottedLine);
            this.pnlMainControls.Controls.Add(this.pbBorderBottomEdge);
            this.pnlMainControls.Controls.Add(this.pbBorderRightEdge);
            this.pnlMainControls.Controls.Add(this.pbBorderLeftBottomCorner);
            this.pnlMainControls.Controls.Add(this.pbBorderLeftEdge);
            this.pnlMainControls.Controls.Add(this.pbBorderRightBottomCorner);
            this.pnlMainControls.Location = new System.Drawing.Point(4, 24);
            this.pnlMainControls.Name = "pnlMainControls";
            this.pnlMainControls.Size = new System.Drawing.Size(412, 40);
            this.pnlMainControls.TabIndex = 166;
            this.pnlMainControls.Resize += new System.EventHandler(this.pnlMainControls_Resize);
            // 
            // pbDottedLine4
            // 
            this.pbDottedLine4.Image = ((System.Drawing.Image)(resources.GetObject("pbDottedLine4.Image")));
            this.pbDottedLine4.Location = new System.Drawing.Point(244, 0);
            this.pbDottedLine4.Name = "pbDottedLine4";
            this.pbDottedLine4.Size = new System.Drawing.Size(2, 24);
            this.pbDottedLine4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDottedLine4.TabIndex = 166;
            this.pbDottedLine4.TabStop = false;
            // 
            // pnlNewThumb
            // 
            this.pnlNewThumb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNewThumb.BackgroundImage")));
            this.pnlNewThumb.Controls.Add(this.pbNewThumb);
            this.pnlNewThumb.Location = new System.Drawing.Point(144, 4);
            this.pnlNewThumb.Name = "pnlNewThumb";
            this.pnlNewThumb.Size = new System.Drawing.Size(42, 28);
            this.pnlNewThumb.TabIndex = 165;
            this.toolTip1.SetToolTip(this.pnlNewThumb, "New Thumb Snapshot");
            this.pnlNewThumb.EnabledChanged += new System.EventHandler(this.pnlNewThumb_EnabledChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(224, 216);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 12);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 167;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(288, 216);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 12);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 168;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pbNewThumb_1
            // 
            this.pbNewThumb_1.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb_1.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb_1.Image")));
            this.pbNewThumb_1.Location = new System.Drawing.Point(128, 116);
            this.pbNewThumb_1.Name = "pbNewThumb_1";
            this.pbNewThumb_1.Size = new System.Drawing.Size(42, 28);
            this.pbNewThumb_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb_1.TabIndex = 170;
            this.pbNewThumb_1.TabStop = false;
            this.pbNewThumb_1.Visible = false;
            // 
            // pbNewThumb_0
            // 
            this.pbNewThumb_0.BackColor = System.Drawing.Color.Gray;
            this.pbNewThumb_0.Image = ((System.Drawing.Image)(resources.GetObject("pbNewThumb_0.Image")));
            this.pbNewThumb_0.Location = new System.Drawing.Point(128, 84);
            this.pbNewThumb_0.Name = "pbNewThumb_0";
            this.pbNewThumb_0.Size = new System.Drawing.Size(42, 28);
            this.pbNewThumb_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNewThumb_0.TabIndex = 169;
            this.pbNewThumb_0.TabStop = false;
            this.pbNewThumb_0.Visible = false;
            // 
            // PopupMainPlayerControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.pbNewThumb_1);
            this.Controls.Add(this.pbNewThumb_0);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlMainControls);
            this.Controls.Add(this.pnlExpOrContract);
            this.Controls.Add(this.pbMuteNot4);
            this.Controls.Add(this.pbMuteNot3);
            this.Controls.Add(this.pbMuteNot2);
            this.Controls.Add(this.pbMuteNot1);
            this.Controls.Add(this.pbMuteNot0);
            this.Controls.Add(this.pbVolumeFlyOut4);
            this.Controls.Add(this.pbVolumeFlyOut3);
            this.Controls.Add(this.pbVolumeFlyOut2);
            this.Controls.Add(this.pbVolumeFlyOut1);
            this.Controls.Add(this.pbVolumeFlyOut0);
            this.Controls.Add(this.pbMute4);
            this.Controls.Add(this.pbMute3);
            this.Controls.Add(this.pbMute2);
            this.Controls.Add(this.pbMute1);
            this.Controls.Add(this.pbMute0);
            this.Controls.Add(this.pbCycleListActive4);
            this.Controls.Add(this.pbCycleListActive3);
            this.Controls.Add(this.pbCycleListActive2);
            this.Controls.Add(this.pbCycleListActive1);
            this.Controls.Add(this.pbCycleListActive0);
            this.Controls.Add(this.pbCycleList4);
            this.Controls.Add(this.pbCycleList3);
            this.Controls.Add(this.pbCycleList2);
            this.Controls.Add(this.pbCycleList1);
            this.Controls.Add(this.pbCycleList0);
            this.Controls.Add(this.pbCycleActive4);
            this.Controls.Add(this.pbCycleActive3);
            this.Controls.Add(this.pbCycleActive2);
            this.Controls.Add(this.pbCycleActive1);
            this.Controls.Add(this.pbCycleActive0);
            this.Controls.Add(this.pbPlayListBack4);
            this.Controls.Add(this.pbPlayListBack3);
            this.Controls.Add(this.pbPlayListBack2);
            this.Controls.Add(this.pbPlayListBack1);
            this.Controls.Add(this.pbPlayListBack0);
            this.Controls.Add(this.pbPlayListList4);
            this.Controls.Add(this.pbPlayListList3);
            this.Controls.Add(this.pbPlayListList2);
            this.Controls.Add(this.pbPlayListList1);
            this.Controls.Add(this.pbPlayListList0);
            this.Controls.Add(this.pbPlayListForward4);
            this.Controls.Add(this.pbPlayListForward3);
            this.Controls.Add(this.pbPlayListForward2);
            this.Controls.Add(this.pbPlayListForward1);
            this.Controls.Add(this.pbPlayListForward0);
            this.Controls.Add(this.pbNewThumb4);
            this.Controls.Add(this.pbNewThumb3);
            this.Controls.Add(this.pbNewThumb2);
            this.Controls.Add(this.pbNewThumb1);
            this.Controls.Add(this.pbNewThumb0);
            this.Controls.Add(this.pbCycle4);
            this.Controls.Add(this.pbCycle3);
            this.Controls.Add(this.pbCycle2);
            this.Controls.Add(this.pbCycle1);
            this.Controls.Add(this.pbCycle0);
            this.Controls.Add(this.pbStop4);
            this.Controls.Add(this.pbStop3);
            this.Controls.Add(this.pbStop2);
            this.Controls.Add(this.pbStop1);
            this.Controls.Add(this.pbStop0);
            this.Controls.Add(this.pbPause4);
            this.Controls.Add(this.pbPause3);
            this.Controls.Add(this.pbPause2);
            this.Controls.Add(this.pbPause1);
            this.Controls.Add(this.pbPlay4);
            this.Controls.Add(this.pbPlay3);
            this.Controls.Add(this.pbPlay2);
            this.Controls.Add(this.pbPlay1);
            this.Controls.Add(this.pbPause0);
            this.Controls.Add(this.pbPlay0);
            this.Name = "PopupMainPlayerControl";
            this.Size = new System.Drawing.Size(424, 256);
            this.Resize += new System.EventHandler(this.PopupMainPlayerControl_Resize);
            this.pnlMainControls.ResumeLayout(false);
            this.pnlNewThumb.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// All three host events are invoked without a null check, so a click, slider move or mute
        /// change with no subscriber throws NullReferenceException.
        /// </summary>
        public event OnNewActionEventHandeler DoNewAction;
        public event OnSliderChangeEventHandeler Control_NewSliderValue;
        public event OnMuteChangeEvent OnMuteChange;

        /// <summary>
        /// Second construction step: sets tooltips, builds the expand/contract button, adds the
        /// info panel and slider, lays out the button row, adds the hidden picker and finally sizes
        /// the control.
        /// </summary>
        private void initializeCustomControls()
        {
            // Only these five buttons get a tooltip here; bmExpOrContract, bmMute and bmVolume get
            // none in this class.
            toolTip1.SetToolTip(bmControlStop, "Stop");
            toolTip1.SetToolTip(bmControlPlayPause, "Play/Pause");
            toolTip1.SetToolTip(bmControlCycle, "Cycle Clip");
            toolTip1.SetToolTip(bmControlCycleList, "Cycle List");
            toolTip1.SetToolTip(bmTakeSnapShot, "Screen Snapshot");

            // ColorPopupBackGround is read once, at construction, so a later change to that value
            // does not recolour the strip; the rest of the control keeps the designer's 232, 233,
            // 235 background.
            pnlExpOrContract.BackColor = ClipsPopup.PopVideoForm.ColorPopupBackGround;
            
            // LoadButtonImage sets the starting image; slots 0 to 4 get pictureBox1's image and 5
            // to 9 get pictureBox2's, so the two five-slot groups hold different images.
            bmExpOrContract.LoadButtonImage(pictureBox1.Image);
            bmExpOrContract.ImageRollover[0] = pictureBox1.Image;
            bmExpOrContract.ImageRollover[1] = pictureBox1.Image;
            bmExpOrContract.ImageRollover[2] = pictureBox1.Image;
            bmExpOrContract.ImageRollover[3] = pictureBox1.Image;
            bmExpOrContract.ImageRollover[4] = pictureBox1.Image;

            bmExpOrContract.ImageRollover[5] = pictureBox2.Image;
            bmExpOrContract.ImageRollover[6] = pictureBox2.Image;
            bmExpOrContract.ImageRollover[7] = pictureBox2.Image;
            bmExpOrContract.ImageRollover[8] = pictureBox2.Image;
            bmExpOrContract.ImageRollover[9] = pictureBox2.Image;

            // Routed through the shared button handler, which maps this sender to the same
            // ToggleMainControl action as a click on the bare strip.
            bmExpOrContract.Click += new EventHandler(controlButton_Click);
            // Added to the strip rather than to this control, so it moves with pnlExpOrContract
            // and its coordinates are relative to it.
            pnlExpOrContract.Controls.Add(bmExpOrContract);

            // ctrlInfo and sliderCustom must exist before sizeMe at the end of this method,
            // because the Resize it raises sizes and positions both.
            this.Controls.Add(ctrlInfo);
            sliderCustom = new SliderPlus();
            // Slider moves are passed on to the host through videoPlayCurrentLocation.
            sliderCustom.Control_NewSliderValue += new OnSliderChangeEventHandeler(videoPlayCurrentLocation);
            this.Controls.Add(sliderCustom);
            // Runs while pnlMainControls still has its designer width of 412, so mute and volume
            // are first anchored against 412; when sizeAndPositionElements later sets the row's
            // width, pnlMainControls_Resize moves them again.
            setUpMainPlayerPanel();

            // Hidden to match visibleSnapPick's starting false, so the first sizeMe leaves the
            // picker's height out and the border layout, which reads Visible, builds the bottom
            // frame.
            snapPickCtrl.Visible = false;
            // The picker reports its own visibility and expand/contract requests here; both
            // handlers resize this control and notify the host.
            snapPickCtrl.OnSnapShotVisibleChange +=new OnSnapShotVisibleChangeEvent(snapPickCtrl_OnSnapShotVisibleChange);
            snapPickCtrl.ExpandContractSnapPick+=new OnExpandContractSnapPickEvent(snapPickCtrl_ExpandContractSnapPick);
            this.Controls.Add(snapPickCtrl);
            // Moves the picker behind every other child of this control in the z-order.
            snapPickCtrl.SendToBack();
            // When the summed height differs from the designer's 256, setting Height raises
            // Resize, which runs sizeAndPositionElements and the border layout for the first time.
            sizeMe();
        }

        /// <summary>
        /// Gives each BitmapButton its images and click handler and adds it to pnlMainControls,
        /// then positions the row left to right. Each item's X comes from the Right of the item
        /// placed before it, so the placement statements must stay in this order.
        /// </summary>
        private void setUpMainPlayerPanel()
        {
            int xCoord = 0;
            // itmSpace, 2 pixels, is the unit the gaps of the left group are built from: buttons
            // in a group sit one itmSpace apart, separators four.
            int itmSpace = 2;

            // Play/pause takes the play images in slots 0 to 4 and the pause images in slots 5 to
            // 9; bmMute uses the same two-group layout.
            bmControlPlayPause.TabIndex = 0;
            bmControlPlayPause.LoadButtonImage(pbPlay0.Image);
            bmControlPlayPause.ImageRollover[0] = pbPlay0.Image;
            bmControlPlayPause.ImageRollover[1] = pbPlay1.Image;
            bmControlPlayPause.ImageRollover[2] = pbPlay2.Image;
            bmControlPlayPause.ImageRollover[3] = pbPlay3.Image;
            bmControlPlayPause.ImageRollover[4] = pbPlay4.Image;
            bmControlPlayPause.ImageRollover[5] = pbPause0.Image;
            bmControlPlayPause.ImageRollover[6] = pbPause1.Image;
            bmControlPlayPause.ImageRollover[7] = pbPause2.Image;
            bmControlPlayPause.ImageRollover[8] = pbPause3.Image;
            bmControlPlayPause.ImageRollover[9] = pbPause4.Image;
            // Every button shares controlButton_Click, which tells them apart by sender.
            bmControlPlayPause.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmControlPlayPause);
            xCoord += bmControlPlayPause.Width + itmSpace;

            bmControlStop.TabIndex = 0;
            // Stop, cycle list and snapshot are fixed at 20 by 20 here; play/pause, cycle, mute
            // and volume are not sized in this class, so their centring below depends on whatever
            // size they already have.
            bmControlStop.Size = new Size(20, 20);
            bmControlStop.LoadButtonImage(pbStop0.Image);
            bmControlStop.ImageRollover[0] = pbStop0.Image;
            bmControlStop.ImageRollover[1] = pbStop1.Image;
            bmControlStop.ImageRollover[2] = pbStop2.Image;
            bmControlStop.ImageRollover[3] = pbStop3.Image;
            bmControlStop.ImageRollover[4] = pbStop4.Image;
            bmControlStop.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmControlStop);
            xCoord += bmControlStop.Width + itmSpace;

            xCoord += pbDottedLine.Width + (2 * itmSpace);

            bmTakeSnapShot.TabIndex = 0;
            bmTakeSnapShot.Size = new Size(20, 20);
            bmTakeSnapShot.LoadButtonImage(pbNewThumb0.Image);
            bmTakeSnapShot.ImageRollover[0] = pbNewThumb0.Image;
            bmTakeSnapShot.ImageRollover[1] = pbNewThumb1.Image;
            bmTakeSnapShot.ImageRollover[2] = pbNewThumb2.Image;
            bmTakeSnapShot.ImageRollover[3] = pbNewThumb3.Image;
            bmTakeSnapShot.ImageRollover[4] = pbNewThumb4.Image;
            bmTakeSnapShot.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmTakeSnapShot);
            xCoord += bmTakeSnapShot.Width + (2 * itmSpace);

            // pbNewThumb is a designer child of pnlNewThumb, not a BitmapButton, yet it shares
            // controlButton_Click, which turns its clicks into TakePicture.
            pbNewThumb.Click += new EventHandler(controlButton_Click);
            xCoord += pbNewThumb.Width + itmSpace;

            xCoord += pbDottedLine2.Width + (2 * itmSpace);

            bmControlCycle.TabIndex = 0;
            bmControlCycle.Text = "c";
            bmControlCycle.LoadButtonImage(pbCycle0.Image);
            bmControlCycle.ImageRollover[0] = pbCycle0.Image;
            bmControlCycle.ImageRollover[1] = pbCycle1.Image;
            bmControlCycle.ImageRollover[2] = pbCycle2.Image;
            bmControlCycle.ImageRollover[3] = pbCycle3.Image;
            bmControlCycle.ImageRollover[4] = pbCycle4.Image;
            bmControlCycle.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmControlCycle);
            xCoord += bmControlCycle.Width + (2 * itmSpace);

            bmControlCycleList.TabIndex = 0;
            bmControlCycleList.Text = "c";
            bmControlCycleList.Size = new Size(20, 20);
            bmControlCycleList.LoadButtonImage(pbCycleList0.Image);
            bmControlCycleList.ImageRollover[0] = pbCycleList0.Image;
            bmControlCycleList.ImageRollover[1] = pbCycleList1.Image;
            bmControlCycleList.ImageRollover[2] = pbCycleList2.Image;
            bmControlCycleList.ImageRollover[3] = pbCycleList3.Image;
            bmControlCycleList.ImageRollover[4] = pbCycleList4.Image;
            bmControlCycleList.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmControlCycleList);
            xCoord += bmControlCycleList.Width + itmSpace;

            xCoord += pbDottedLine3.Width + (2 * itmSpace);

            bmMute.TabIndex = 0;
            bmMute.Text = "m";
            bmMute.LoadButtonImage(pbMuteNot0.Image);
            bmMute.ImageRollover[0] = pbMuteNot0.Image;
            bmMute.ImageRollover[1] = pbMuteNot1.Image;
            bmMute.ImageRollover[2] = pbMuteNot2.Image;
            bmMute.ImageRollover[3] = pbMuteNot3.Image;
            bmMute.ImageRollover[4] = pbMuteNot4.Image;
            bmMute.ImageRollover[5] = pbMute0.Image;
            bmMute.ImageRollover[6] = pbMute1.Image;
            bmMute.ImageRollover[7] = pbMute2.Image;
            bmMute.ImageRollover[8] = pbMute3.Image;
            bmMute.ImageRollover[9] = pbMute4.Image;
            bmMute.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmMute);
            xCoord += bmMute.Width + (2 * itmSpace);

            bmVolume.TabIndex = 0;
            // Unlike play/pause and mute, bmVolume gets only slots 0 to 4, and nothing in this
            // class sets its DualStateActive.
            bmVolume.LoadButtonImage(pbVolumeFlyOut0.Image);
            bmVolume.ImageRollover[0] = pbVolumeFlyOut0.Image;
            bmVolume.ImageRollover[1] = pbVolumeFlyOut1.Image;
            bmVolume.ImageRollover[2] = pbVolumeFlyOut2.Image;
            bmVolume.ImageRollover[3] = pbVolumeFlyOut3.Image;
            bmVolume.ImageRollover[4] = pbVolumeFlyOut4.Image;
            bmVolume.Click += new EventHandler(controlButton_Click);
            pnlMainControls.Controls.Add(bmVolume);
            xCoord += bmVolume.Width + itmSpace;

            // The flyout starts hidden at 77 by 24; controlButton_Click and pnlMainControls_Resize
            // reuse 77 as its width.
            CtrlVolume.Visible = false;
            CtrlVolume.Size = new Size(77, 24);
            // Added to the row, so the flyout's coordinates, like the buttons', are relative to
            // pnlMainControls and follow it when the row moves.
            pnlMainControls.Controls.Add(CtrlVolume);
            // BringToFront keeps the flyout drawn over the buttons it overlaps; once shown it is
            // placed to end at bmMute's Right, so it overlaps bmMute whenever bmMute is narrower
            // than 77 pixels.
            CtrlVolume.BringToFront();

            // Vertical centring is (panel height - item height) / 2: with the 40 pixel panel and
            // the 24 pixel dotted line that gives 8, and for the 20 by 20 stop button it gives 10.
            int itemCenterLine = Convert.ToInt32((pnlMainControls.Height - pbDottedLine.Height) / 2.0);
            // Play/pause is centred on its own height. Convert.ToInt32 rounds halves to even, so
            // in the 40 pixel row a 25 pixel button gives 7.5, which becomes 8, and a 23 pixel one
            // gives 8.5, which also becomes 8.
            int itemCenterBmButtons = Convert.ToInt32((pnlMainControls.Height - bmControlPlayPause.Height) / 2.0);
            
            // The row starts one itmSpace, 2 pixels, to the right of the left border strip.
            bmControlPlayPause.Location = new Point(pbBorderLeftEdge.Width + itmSpace, itemCenterBmButtons);

            itemCenterBmButtons = Convert.ToInt32((pnlMainControls.Height - bmControlStop.Height) / 2.0);
            // Stop starts 2 pixels after play/pause, and each later item up to pbDottedLine starts
            // from the Right of the one before, so resizing play/pause shifts that whole left
            // group.
            bmControlStop.Location = new Point(bmControlPlayPause.Right + itmSpace, itemCenterBmButtons);

            // Separators get 4 * itmSpace, 8 pixels, on each side; buttons within a group are only
            // 2 pixels apart.
            pbDottedLine2.Location = new Point(bmControlStop.Right + (4 * itmSpace), itemCenterLine);

            itemCenterBmButtons = Convert.ToInt32((pnlMainControls.Height - bmControlCycle.Height) / 2.0);
            // Example: if stop's Right were 40, pbDottedLine2 would span X 48 to 50,
            // bmControlCycle would start at 58 and, for a 20 pixel cycle button,
            // bmControlCycleList at 80.
            bmControlCycle.Location = new Point(pbDottedLine2.Right + (4 * itmSpace), itemCenterBmButtons);
            // bmControlCycleList and, below, bmTakeSnapShot reuse the Y computed for
            // bmControlCycle.
            bmControlCycleList.Location = new Point(bmControlCycle.Right + itmSpace, itemCenterBmButtons); 
            
            // Separators use itemCenterLine, 8 for the 24 pixel dotted lines, rather than a
            // button's centring.
            pbDottedLine3.Location = new Point(bmControlCycleList.Right + (4 * itmSpace), itemCenterLine);
            
            bmTakeSnapShot.Location = new Point(pbDottedLine3.Right + (4 * itmSpace), itemCenterBmButtons);
            pbDottedLine4.Location = new Point(bmTakeSnapShot.Right + (4 * itmSpace), itemCenterLine);
            
            // Recomputed for the 28 pixel pnlNewThumb: (40 - 28) / 2 = 6, so the frame spans Y 6
            // to 34 of the row and starts 8 pixels after pbDottedLine4.
            itemCenterBmButtons = Convert.ToInt32((pnlMainControls.Height - pnlNewThumb.Height) / 2.0);
            pnlNewThumb.Location = new Point(pbDottedLine4.Right + (4 * itmSpace), itemCenterBmButtons);
            pbDottedLine.Location = new Point(pnlNewThumb.Right + (4 * itmSpace), itemCenterLine);

            // Mute and volume are anchored to the right edge. bmVolume starts one pixel left of
            // bmMute's Right, so the two overlap by a pixel, and the flyout sits left of bmVolume;
            // pnlMainControls_Resize later replaces these positions.
            int spotForMutebutton = pnlMainControls.Width - bmVolume.Width - (bmMute.Width);

            // Mute takes the stop button's Top, 10 for the 20 pixel stop, not a centring of its
            // own height; bmVolume and the flyout then copy that Top.
            bmMute.Location = new Point(spotForMutebutton, bmControlStop.Top);
            bmVolume.Location = new Point(bmMute.Right - 1, bmMute.Top); 
            // Here the flyout ends at bmVolume's Left; the volume click handler and
            // pnlMainControls_Resize instead place it so it ends at bmMute's Right.
            CtrlVolume.Location = new Point(bmVolume.Left - CtrlVolume.Width, bmMute.Top);
        }

        /// <summary>
        /// Passes the image and file name straight to the picker; it neither shows the picker nor
        /// resizes this control.
        /// </summary>
        public void AddSnapShot(Image snapShotImage, string fileName)
        {
            snapPickCtrl.AddSnapShot(snapShotImage, fileName);
        }

        /// <summary>
        /// Writes "current / duration" into the info panel, with each side formatted by
        /// toolKit.HourMinuteSecond.
        /// </summary>
        public void Info_Time(int currentSecond, int duration)
        {
            // Only the text changes; the slider is not moved here, and both values are formatted
            // exactly as passed.
            ctrlInfo.TimeCurrent = toolKit.HourMinuteSecond(currentSecond) + " / " + toolKit.HourMinuteSecond(duration);
        }

        /// <summary>
        /// Shrinks img to fit 30 by 20 with toolKit.GetSizedImageWideThumb and centres the result
        /// inside the 42 by 28 pnlNewThumb; a null img leaves the current preview untouched.
        /// </summary>
        public void UpdateNewThumbImage(Image img)
        {
            int maxWidth = 30;
            int maxHeight = 20;

            if (img != null)
            {
                // img is passed by ref and also reassigned from the return value, so whatever the
                // call does to the reference, img afterwards is the image it returned.
                img = toolKit.GetSizedImageWideThumb(ref img, new Size(maxWidth, maxHeight));
                pbNewThumb.Image = img;
                // The preview box takes the image's exact size, so its Zoom mode has nothing to
                // scale and the offsets below centre the box itself.
                pbNewThumb.Size = img.Size;

                // Example: a 30 by 20 result gives hOffSet (42 - 30) / 2 = 6 and vOffSet (28 - 20)
                // / 2 = 4. Convert.ToInt32 rounds halves to even, so a 29 pixel width gives 6.5,
                // which becomes 6.
                int hOffSet = 0;
                // The equality tests only skip the arithmetic, since equal sizes would give an
                // offset of 0 anyway.
                if (img.Width != pnlNewThumb.Width)
                { 
                    hOffSet = Convert.ToInt32((pnlNewThumb.Width - img.Width) / 2.0);
                }
                
                int vOffSet = 0;
                if (img.Height != pnlNewThumb.Height) 
                { 
                    vOffSet = Convert.ToInt32((pnlNewThumb.Height - img.Height) / 2.0); 
                }

                // Location is relative to pnlNewThumb: a 30 by 20 preview at (6, 4) covers X 6 to
                // 36 and Y 4 to 24 of the 42 by 28 frame.
                pbNewThumb.Location = new Point(hOffSet, vOffSet);
            }
        }

        /// <summary>
        /// Treats IndexInList 1 as the first entry. Position 1 disables back, a position equal to
        /// ListCount disables forward, and any other position below ListCount enables all three
        /// buttons. Example: index 1 of 1 skips the first two branches because ListCount &gt; 1
        /// fails, and 1 &lt; 1 is false, so all three are disabled.
        /// </summary>
        public void UpdatePlayListButtons(string FilePath, string FileName, int IndexInList, int ListCount)
        {
            // Its parameter list matches the OnChangeToPlayListStatus delegate, so it can be
            // attached as that delegate's handler. More cases: index 3 of 5 and also index 0 of 5
            // reach the third branch and enable all three buttons; index 6 of 5 and an empty list,
            // 0 of 0, reach the last branch and disable all three.
            if (IndexInList == 1 && ListCount > 1)
            {
                bmHistoryBack.Enabled = false;
                bmHistoryForward.Enabled = true;
                bmPlayList.Enabled = true;
            }
            else if (IndexInList == ListCount && ListCount > 1)
            {
                bmHistoryBack.Enabled = true;
                bmHistoryForward.Enabled = false;
                bmPlayList.Enabled = true;
            }
            else if (IndexInList < ListCount)
            {
                bmHistoryBack.Enabled = true;
                bmHistoryForward.Enabled = true;
                bmPlayList.Enabled = true;
            }
            else
            {
                bmHistoryBack.Enabled = false;
                bmHistoryForward.Enabled = false;
                bmPlayList.Enabled = false;
            }
        }

        /// <summary>
        /// Swaps rollover slots 0 to 3 of each cycle button between the active and the normal image
        /// sets; slot 4 keeps the image set in setUpMainPlayerPanel, and Invalidate repaints with
        /// the new images.
        /// </summary>
        public void UpdateCycleButtons(bool CycleSingle, bool CycleList) 
        {
            if (CycleSingle)
            {
                bmControlCycle.ImageRollover[0] = pbCycleActive0.Image;
                bmControlCycle.ImageRollover[1] = pbCycleActive1.Image;
                bmControlCycle.ImageRollover[2] = pbCycleActive2.Image;
                bmControlCycle.ImageRollover[3] = pbCycleActive3.Image;
            }
            else
            {
                bmControlCycle.ImageRollover[0] = pbCycle0.Image;
                bmControlCycle.ImageRollover[1] = pbCycle1.Image;
                bmControlCycle.ImageRollover[2] = pbCycle2.Image;
                bmControlCycle.ImageRollover[3] = pbCycle3.Image;
            }
            bmControlCycle.Invalidate();

            // The two flags are handled independently, so single-clip and list cycling can both
            // show their active images at once.
            if (CycleList)
            {
                bmControlCycleList.ImageRollover[0] = pbCycleListActive0.Image;
                bmControlCycleList.ImageRollover[1] = pbCycleListActive1.Image;
                bmControlCycleList.ImageRollover[2] = pbCycleListActive2.Image;
                bmControlCycleList.ImageRollover[3] = pbCycleListActive3.Image;
            }
            else
            {
                bmControlCycleList.ImageRollover[0] = pbCycleList0.Image;
                bmControlCycleList.ImageRollover[1] = pbCycleList1.Image;
                bmControlCycleList.ImageRollover[2] = pbCycleList2.Image;
                bmControlCycleList.ImageRollover[3] = pbCycleList3.Image;
            }
            bmControlCycleList.Invalidate();
        }

        /// <summary>
        /// stateOfPlayer 0 with noOverRide true disables every control and hides the volume flyout;
        /// through pnlNewThumb's EnabledChanged it also clears the preview. Any other call enables
        /// the main buttons but leaves back, forward and list to UpdatePlayListButtons.
        /// </summary>
        public void UpdateButtons(int stateOfPlayer, ClipsPopup.PopVideoForm.StateOfCycleType stateOfCycle, bool noOverRide)
        {
            // noOverRide != false is the same as noOverRide == true: state 0 with noOverRide false
            // falls into the enabling branch like any other state.
            if (stateOfPlayer == 0 && noOverRide != false)
            {
                bmControlPlayPause.Enabled = false;
                bmControlStop.Enabled = false;
                bmTakeSnapShot.Enabled = false;
                bmControlCycle.Enabled = false;
                bmControlCycleList.Enabled = false;
                bmHistoryBack.Enabled = false;
                bmHistoryForward.Enabled = false;
                bmPlayList.Enabled = false;
                bmVolume.Enabled = false;
                // Hiding the flyout leaves CtrlVolume.Mute and bmMute.DualStateActive as they
                // were, so the mute state is kept while the controls are disabled.
                CtrlVolume.Visible = false;
                bmMute.Enabled = false;
                // Enabled raises EnabledChanged only when its value actually changes, so running
                // this branch twice in a row clears the preview only once.
                pnlNewThumb.Enabled = false;
                sliderCustom.Enabled = false;
            }
            else
            {
                bmControlPlayPause.Enabled = true;
                bmControlStop.Enabled = true;
                bmTakeSnapShot.Enabled = true;
                bmControlCycle.Enabled = true;
                bmControlCycleList.Enabled = true;
                bmVolume.Enabled = true;
                bmMute.Enabled = true;
                pnlNewThumb.Enabled = true;
                // sliderCustom is used in both branches; it is non-null once the constructor has
                // run initializeCustomControls.
                sliderCustom.Enabled = true;
            }

            // Only 3 sets play/pause DualStateActive; 1 and 2 clear it, and any other value, 0
            // included, leaves it as it was before the repaint.
            if (stateOfPlayer == 3)
            {
                bmControlPlayPause.DualStateActive = true;
            }
            else if (stateOfPlayer == 2)
            {
                bmControlPlayPause.DualStateActive = false;
            }
            // A separate if rather than an else-if, but the three tested values differ, so at most
            // one of the three assignments runs on any call.
            if (stateOfPlayer == 1)
            {
                bmControlPlayPause.DualStateActive = false;
            }
            bmControlPlayPause.Invalidate();
        }

        /// <summary>
        /// Height is the sum of the stacked parts, with snapPickCtrl.Height added only while
        /// visibleSnapPick is true; the 40 pixel row plus the 12 pixel strip gives 52 plus the info
        /// panel and slider heights. A changed Height raises Resize and a full re-layout.
        /// </summary>
        public void sizeMe()
        {
            // Reads the children's heights at the moment of the call, so a child that later
            // changes its own height is reflected only when sizeMe runs again.
            if (visibleSnapPick)
            {
                this.Height = pnlMainControls.Height + pnlExpOrContract.Height + ctrlInfo.Height + snapPickCtrl.Height + sliderCustom.Height;
            }
            else
            {
                this.Height = pnlMainControls.Height + pnlExpOrContract.Height + ctrlInfo.Height + sliderCustom.Height;
            }
        }

        /// <summary>
        /// Stacks the parts at full width: top strip at 0, then info panel, slider, button row and
        /// picker. xCoord first serves as the left X, 0, then as the X that centres
        /// bmExpOrContract, for example (424 - its width) / 2 on a 424 pixel wide control.
        /// </summary>
        private void sizeAndPositionElements()
        {
            int xCoord = 0;

            // The strip is forced back to 12 pixels high on every layout, whatever height it was
            // given, and spans the full width so bmExpOrContract can be centred in it.
            pnlExpOrContract.Size = new Size(this.Width, 12);
            pnlExpOrContract.Location = new Point(xCoord, 0);
            // ctrlInfo and sliderCustom keep their own heights, and each part starts at the
            // previous part's Bottom, so a taller info panel pushes the slider, button row and
            // picker down.
            ctrlInfo.Width = this.Width;
            ctrlInfo.Location = new Point(xCoord, pnlExpOrContract.Bottom);
            sliderCustom.Width = this.Width;
            sliderCustom.Location = new Point(xCoord, ctrlInfo.Bottom);
            // Changing this width raises pnlMainControls.Resize, so pnlMainControls_Resize
            // re-anchors mute and volume at this point.
            pnlMainControls.Width = this.Width;
            pnlMainControls.Location = new Point(xCoord, sliderCustom.Bottom);
            snapPickCtrl.Width = this.Width;
            // Only Top is set for the picker; its Left stays where it was.
            snapPickCtrl.Top = pnlMainControls.Bottom;

            // Uses the strip's width, just set to this control's width, so the button is
            // re-centred on every resize.
            xCoord = Convert.ToInt32((pnlExpOrContract.Width - bmExpOrContract.Width) / 2.0);
            bmExpOrContract.Location = new Point(xCoord, 0);
        }

        /// <summary>
        /// With the picker visible, the bottom pieces are hidden and both side edges run the full
        /// row height; otherwise a bottom frame is built. It reads snapPickCtrl.Visible, not
        /// visibleSnapPick.
        /// </summary>
        private void sizeAndPositionMainControlBorderElements()
        {
            // The left edge always starts at the row's top-left corner; the branches below change
            // only its height.
            pbBorderLeftEdge.Location = new Point(0, 0);

            if (snapPickCtrl.Visible)
            {
                pbBorderLeftBottomCorner.Visible = false;
                pbBorderBottomEdge.Visible = false; 
                pbBorderRightBottomCorner.Visible = false;

                // With the picker shown below, the bottom pieces are hidden and both side edges
                // run the full row height, 40 pixels, down to the picker's top edge.
                pbBorderLeftEdge.Size = new Size(pbBorderLeftEdge.Width, pnlMainControls.Height);
                pbBorderRightEdge.Size = new Size(pbBorderRightEdge.Width, pnlMainControls.Height);
            }
            else
            {
                pbBorderLeftBottomCorner.Visible = true;
                pbBorderBottomEdge.Visible = true;
                pbBorderRightBottomCorner.Visible = true;

                // Example with a 424 by 40 row and 7 pixel pieces: the side edges are 33 high, the
                // left corner is at (0, 33), the bottom edge is 424 - 7 - 7 = 410 wide from X 7,
                // and the right corner and right edge are at X 417.
                pbBorderLeftEdge.Size = new Size(pbBorderLeftEdge.Width, pnlMainControls.Height - pbBorderLeftBottomCorner.Height);
                pbBorderLeftBottomCorner.Location = new Point(0, pbBorderLeftEdge.Bottom);
                pbBorderBottomEdge.Size = new Size(pnlMainControls.Width - pbBorderLeftBottomCorner.Width - pbBorderRightBottomCorner.Width, pbBorderBottomEdge.Height);
                pbBorderBottomEdge.Location = new Point(pbBorderLeftBottomCorner.Right, pbBorderLeftBottomCorner.Top);
                pbBorderRightBottomCorner.Location = new Point(pbBorderBottomEdge.Right, pbBorderBottomEdge.Top);
                pbBorderRightEdge.Size = new Size(pbBorderRightEdge.Width, pnlMainControls.Height - pbBorderRightBottomCorner.Height);
            }

            // Placed after both branches since, either way, the right edge has to end flush with
            // the row's current right side.
            pbBorderRightEdge.Location = new Point(pnlMainControls.Width - pbBorderRightEdge.Width, 0);
        }

        /// <summary>
        /// Finds the clicked control by reference and turns it into either a host action or a local
        /// change.
        /// </summary>
        private void controlButton_Click(object sender, System.EventArgs e)
        {
            // The tests run in order and stop at the first match; a sender matching none of them
            // is ignored.
            if (sender.Equals(bmControlPlayPause))
            {
                // The host decides what PlayPause does; this control changes play/pause's
                // DualStateActive only when the host later calls UpdateButtons.
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.PlayPause);
            }
            else if (sender.Equals(bmControlStop))
            {
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.Stop);
            }
            else if (sender.Equals(bmTakeSnapShot))
            {
                // The first snapshot also opens the picker. Visible is set before sizeMe so the
                // resize-driven border layout already sees it, the host hears of the new height
                // next, and TakeSnapShot is raised last.
                if (!visibleSnapPick)
                {
                    visibleSnapPick = true;
                    snapPickCtrl.Visible = true;
                    sizeMe();
                    OnSnapPickSizeChange.Invoke();
                }
                // TakeSnapShot is raised on every click of the button, whether or not the picker
                // was already open.
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.TakeSnapShot);
            }
            else if (sender.Equals(pbNewThumb))
            {
                // TakePicture is a different action from the snapshot button's TakeSnapShot, and
                // this branch neither opens the picker nor resizes anything.
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.TakePicture);
            }
            else if (sender.Equals(bmControlCycle))
            {
                // Cycle clicks only report the action; the buttons' images change when the host
                // calls UpdateCycleButtons.
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.CycleOne);
            }
            else if (sender.Equals(bmControlCycleList))
            {
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.CycleList);
            }
            else if (sender.Equals(bmHistoryBack))
            {
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.BackList);
            }
            else if (sender.Equals(bmHistoryForward))
            {
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.ForwardList);
            }
            else if (sender.Equals(bmPlayList))
            {
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.ShowList);
            }
            else if (sender.Equals(bmVolume))
            {
                // A volume click toggles the flyout and always unmutes, reporting the unmuted
                // state even if it was already unmuted; since 77 is the flyout's width, its right
                // edge lands on bmMute's Right.
                if (CtrlVolume.Visible)
                {
                    CtrlVolume.Visible = false;
                }
                else
                {
                    // The flyout is placed only when it is about to appear, so a click that hides
                    // it leaves its location alone.
                    CtrlVolume.Location = new Point(bmMute.Right - 77, bmMute.Top);
                    CtrlVolume.Visible = true;
                }
                // Clearing both flags before notifying keeps bmMute and CtrlVolume in agreement,
                // so MuteMe's getter, which reads CtrlVolume.Mute, matches bmMute.DualStateActive.
                bmMute.DualStateActive = false;
                CtrlVolume.Mute = false;
                // OnMuteChange fires on every volume click, both when the flyout opens and when it
                // closes.
                OnMuteChange.Invoke(CtrlVolume.Mute); 
            }
            else if (sender.Equals(bmMute))
            {
                // Keeps bmMute.DualStateActive and CtrlVolume.Mute equal, then reports the new
                // value.
                if (bmMute.DualStateActive)
                {
                    bmMute.DualStateActive = false;
                    CtrlVolume.Mute = false;
                }
                else
                {
                    bmMute.DualStateActive = true;
                    CtrlVolume.Mute = true;
                }
                // Example: with both flags true, a click sets both to false and the host receives
                // false; the next click sets both to true and sends true.
                OnMuteChange.Invoke(CtrlVolume.Mute);
            }
            else if (sender.Equals(bmExpOrContract))
            {
                // Same action as clicking pnlExpOrContract itself.
                DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.ToggleMainControl);
            }
        }

        private void PopupMainPlayerControl_Resize(object sender, System.EventArgs e)
        {
            // Parts are stacked before the border layout runs, because the border pieces read
            // pnlMainControls' new width.
            sizeAndPositionElements();
            // Runs on every change of this control's size, including the Height changes made by
            // sizeMe.
            sizeAndPositionMainControlBorderElements();
        }

        /// <summary>
        /// Flips visibleSnapPick without touching snapPickCtrl.Visible, so sizeMe adds or drops the
        /// picker's height while the border layout keeps following the picker's own visibility.
        /// </summary>
        private void snapPickCtrl_ExpandContractSnapPick()
        {
            // Example: if the picker is visible and flagged, this sets the flag false, so sizeMe
            // drops the picker's height while snapPickCtrl stays visible.
            if (visibleSnapPick)
            {
                visibleSnapPick = false;
            }
            else
            {
                visibleSnapPick = true;
            }
            sizeMe();
            // sizeMe runs before the notification, so the host already sees the new Height when it
            // is told.
            OnSnapPickSizeChange.Invoke();
        }

        /// <summary>
        /// A click on the bmExpOrContract button inside the strip does not reach this handler; that
        /// button goes through controlButton_Click to the same action.
        /// </summary>
        private void pnlExpOrContract_Click(object sender, System.EventArgs e)
        {
            DoNewAction.Invoke(ClipsPopup.PopVideoForm.ActionType.ToggleMainControl);
        }

        private void videoPlayCurrentLocation(int TrackingPosition)
        {
            // Passes the slider's position value to the host unchanged.
            Control_NewSliderValue.Invoke(TrackingPosition);
        }

        private void pnlMainControls_Resize(object sender, System.EventArgs e)
        {
            // Re-anchors mute, volume and flyout 10 pixels from the right, but never closer than 8
            // pixels to pbDottedLine. If both buttons were 20 wide in a 424 pixel row, 424 - 20 -
            // 20 - 10 = 374, and with pbDottedLine.Right at 380, 366 < 380 moves mute to 388.
            int spotForMutebutton = pnlMainControls.Width - bmVolume.Width - (bmMute.Width) - 10;
            // The 8 pixel margin equals the 4 * itmSpace gap that setUpMainPlayerPanel leaves
            // around each separator.
            if ((spotForMutebutton - 8) < pbDottedLine.Right)
            {
                spotForMutebutton = pbDottedLine.Right + 8;
            }

            // Y comes from the stop button, as in setUpMainPlayerPanel, so the pair stays level
            // with it whatever their own heights.
            bmMute.Location = new Point(spotForMutebutton, bmControlStop.Top);
            bmVolume.Location = new Point(bmMute.Right - 1, bmMute.Top);
            // The flyout is moved even while hidden, so it keeps its bmMute-relative place for the
            // next time bmVolume shows it.
            CtrlVolume.Location = new Point(bmMute.Right - 77, bmMute.Top);  
        }

        private void snapPickCtrl_OnSnapShotVisibleChange(bool visible)
        {
            // Raised by the picker itself; sets both the flag and the picker's visibility, then
            // resizes and notifies the host.
            visibleSnapPick = visible;
            // Setting Visible before sizeMe lets the border layout that any resulting Resize runs
            // see the picker's new state.
            snapPickCtrl.Visible = visible;
            sizeMe();
            // As in the other picker handlers, OnSnapPickSizeChange is raised even when visible
            // equals the previous state and Height did not change.
            OnSnapPickSizeChange.Invoke();
        }

        private void pnlNewThumb_EnabledChanged(object sender, System.EventArgs e)
        {
            // Disabling swaps in the pbNewThumb_1 background, hides the preview and drops its
            // image, so after re-enabling the preview stays empty until UpdateNewThumbImage runs
            // again.
            if (pnlNewThumb.Enabled)
            {
                pnlNewThumb.BackgroundImage = pbNewThumb_0.Image;
                pbNewThumb.Visible = true;
            }
            else
            {
                pnlNewThumb.BackgroundImage = pbNewThumb_1.Image;
                pbNewThumb.Visible = false;
                pbNewThumb.Image = null;
            }
        }

        /// <summary>
        /// The setter sets the mute button, the volume control and the host together, and raises
        /// OnMuteChange even when the value does not change.
        /// </summary>
        public bool MuteMe
        {
            // The getter reads the flyout's flag; bmMute.DualStateActive agrees with it because
            // every writer in this class sets both together.
            get { return CtrlVolume.Mute; }
            set 
            {
                // Because the setter raises OnMuteChange itself, a host handler for that event
                // that writes MuteMe re-enters this setter.
                bmMute.DualStateActive = value;
                CtrlVolume.Mute = value;
                OnMuteChange.Invoke(CtrlVolume.Mute); 
            }
        }

        /// <summary>
        /// Write-only; keeps the host's thumbnail object in thumbObject.
        /// </summary>
        public CYSADEX.Clips.ThumbnailObj ThumbObject
        {
            set { thumbObject = value; }
        }

        /// <summary>
        /// The setter changes only the flag and neither shows the picker nor resizes, so sizeMe
        /// must be called afterwards for the height to follow.
        /// </summary>
        public bool VisibleSnapPick
        {
            get { return visibleSnapPick; }
            set { visibleSnapPick = value; }
        }
    }
}
