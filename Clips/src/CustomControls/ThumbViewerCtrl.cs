/*
 * Hosts two ListFolderItemsCtrl lists stacked in OuterPanel, with a toolbar of bitmap buttons
 * above them and an ActiveX scrollbar beside them. The upper list holds the clip thumbnails and
 * the lower one holds the other files and folders. The constructor builds the child controls, then
 * wires the buttons and the list events. DoIntialThumbViewerLoad fills both lists for
 * ClipMaster.GlobalValues.FolderCurrentPath and refreshes the info bar, history buttons and scroll
 * range. Every toolbar button goes through Button_Click, which reads the checked clips as a
 * '|'-separated string, acts on them and asks FileCache to reload the folder. Scrolling moves the
 * thumbnail list to a negative Top and keeps the file list directly beneath it, with the move
 * deferred to a timer tick.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;


namespace Clip.CustomControls
{
    /// <summary>
    /// Raised with the path the user double-clicked in the file list; this control only forwards it
    /// to its owner.
    /// </summary>
    public delegate void OnFolderDoubleClickEvent(string newDirectory);
    /// <summary>
    /// back is true for the left button and false for the right one, as Button_Click passes it.
    /// </summary>
    public delegate void OnHistoryButtonClickEvent(bool back);
	public class ThumbViewerCtrl : BaseCtrl
	{
		private const int TopVerticalSpacer = 50;

		/// <summary>
		/// Both events are invoked directly by the handlers below, so a subscriber has to be
		/// attached before a folder double-click or a history button click can occur.
		/// </summary>
		public event OnFolderDoubleClickEvent OnFolderDoubleClick;
		public event OnHistoryButtonClickEvent OnHistoryButtonClick;
		private System.Windows.Forms.Panel OuterPanel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerScrollBar;
        private AxScrollbarPlusCtl.AxScrollbarPlus axScrollbarPlus1;
        private System.Windows.Forms.Panel pnlMainControls;
        
        /// <summary>
        /// Stays null until the ThumbObject setter runs, so the value passed to the thumbnail list
        /// at construction is null.
        /// </summary>
        private CYSADEX.Clips.ThumbnailObj thumbObject = null;

		/// <summary>
		/// Write-only. Each assignment is forwarded straight to the thumbnail list, which is the
		/// only user of the value shown here.
		/// </summary>
		public CYSADEX.Clips.ThumbnailObj ThumbObject
		{
			set
			{
				thumbObject = value;
				viewVideoThumbsItems.ThumbObject = thumbObject;
			}
		}
        /// <summary>
        /// The buttons are created as field initializers so that they already exist when
        /// InitializeCustomControls loads their images and adds them to pnlMainControls.
        /// </summary>
        public CYSADEX.CustomControls.BitmapButton bmbHistoryRight = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbCheckAll = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbCheckAllUn = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbHistoryLeft = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbDFA_Delete = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbDFA_Move = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbDFA_Copy = new CYSADEX.CustomControls.BitmapButton();
        public CYSADEX.CustomControls.BitmapButton bmbOpenSelected = new CYSADEX.CustomControls.BitmapButton();

		/// <summary>
		/// The thumbnail list starts expanded and the file list collapsed. Every layout path keeps
		/// the file list's Top equal to the thumbnail list's Bottom.
		/// </summary>
		public ListFolderItemsCtrl viewVideoThumbsItems = new ListFolderItemsCtrl();
		public ListFolderItemsCtrl viewListFileItemCtrls = new ListFolderItemsCtrl();
		private System.Windows.Forms.Panel InnerPanel0;
		/// <summary>
		/// These hidden picture boxes only carry images from the resources. Image 0 fills button
		/// slot 0, image 1 is repeated in slots 1 to 3, and image 2 fills slot 4.
		/// </summary>
		private System.Windows.Forms.PictureBox pbHistoryLeft2;
		private System.Windows.Forms.PictureBox pbHistoryLeft1;
		private System.Windows.Forms.PictureBox pbHistoryLeft0;
		private System.Windows.Forms.PictureBox pbHistoryRight0;
		private System.Windows.Forms.PictureBox pbHistoryRight1;
		private System.Windows.Forms.PictureBox pbHistoryRight2;
		private System.Windows.Forms.PictureBox pbCheckAllUn2;
		private System.Windows.Forms.PictureBox pbCheckAllUn1;
		private System.Windows.Forms.PictureBox pbCheckAllUn0;
		private System.Windows.Forms.PictureBox pbCheckAll2;
		private System.Windows.Forms.PictureBox pbCheckAll1;
		private System.Windows.Forms.PictureBox pbCheckAll0;
		private System.Windows.Forms.PictureBox pbDottedLineOne;
		private System.Windows.Forms.PictureBox pbDottedLineTwo;
		private Clip.CustomControls.Mini.FolderInfoBar folderInfoBar1;
		private System.Windows.Forms.PictureBox pbTab;
		private System.Windows.Forms.PictureBox pbTab_R;
		private System.Windows.Forms.PictureBox pbTab_L;
		private System.Windows.Forms.PictureBox pbMove2;
		private System.Windows.Forms.PictureBox pbCopy2;
		private System.Windows.Forms.PictureBox pbCopy1;
		private System.Windows.Forms.PictureBox pbCopy0;
		private System.Windows.Forms.PictureBox pbDelete2;
		private System.Windows.Forms.PictureBox pbDelete1;
		private System.Windows.Forms.PictureBox pbDelete0;
		private System.Windows.Forms.PictureBox pbMove1;
		private System.Windows.Forms.PictureBox pbMove0;
		private System.Windows.Forms.PictureBox pbOpenSelected0;
		private System.Windows.Forms.PictureBox pbOpenSelected1;
		private System.Windows.Forms.PictureBox pbOpenSelected2;
		private System.Windows.Forms.PictureBox pbOpenSelected_AP2;
		private System.Windows.Forms.PictureBox pbOpenSelected_AP1;
		private System.Windows.Forms.PictureBox pbOpenSelected_AP0;
  		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Set by viewVideoThumbsItems_OnSelectThumbTextBox. ActiveObject keeps the last sender
		/// that entered editing and is not cleared when editing ends.
		/// </summary>
		public bool ActiveEditInprogress = false;
		public object ActiveObject;

		public enum AddModeOpt
		{
			Front = 0,
			Back
		}

		public ThumbViewerCtrl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it reads images from picture boxes and adds
			// buttons to pnlMainControls, both of which InitializeComponent creates.
			InitializeCustomControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the scroll timer and the tool tip. Child controls are
			// disposed by the base Control through the Controls collection.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeCustomControls()
		{
			SuspendLayout();

			// VideoThumbsListCtrl properties
			//
			viewVideoThumbsItems.Expanded = true;
			viewListFileItemCtrls.Expanded = false;
			// ThumbViewerCtrl properties
			//
			SelectTabType = BaseCtrl.TabType.BasicEdge;

			// Delete, move, copy and open share Button_Click and start disabled until a thumbnail
			// is checked.
			setUpButtonCustom(bmbDFA_Delete, pbDelete0, pbDelete1, pbDelete1, pbDelete1, pbDelete2);
			setUpButtonCustom(bmbDFA_Move, pbMove0, pbMove1, pbMove1, pbMove1, pbMove2);
            setUpButtonCustom(bmbDFA_Copy, pbCopy0, pbCopy1, pbCopy1, pbCopy1, pbCopy2);
            setUpButtonCustom(bmbOpenSelected, pbOpenSelected0, pbOpenSelected1, pbOpenSelected1, pbOpenSelected1, pbOpenSelected2);
            changeEnableStateButtons(false);

            // The history buttons load their images through LoadAllImagesStandardButton, so their
            // wiring and panel placement are done by hand. They stay disabled until
            // UpdateHistoryButtons reads the history state.
            bmbHistoryLeft.LoadAllImagesStandardButton(pbHistoryLeft0.Image,
                                                       pbHistoryLeft1.Image,
                                                       pbHistoryLeft1.Image,
                                                       pbHistoryLeft1.Image,
                                                       pbHistoryLeft2.Image);
            bmbHistoryLeft.Enabled = false;
            bmbHistoryLeft.Click +=new EventHandler(Button_Click);
            pnlMainControls.Controls.Add(bmbHistoryLeft);
            
            bmbHistoryRight.LoadAllImagesStandardButton(pbHistoryRight0.Image,
                                                        pbHistoryRight1.Image,
                                                        pbHistoryRight1.Image,
                                                        pbHistoryRight1.Image,
                                                        pbHistoryRight2.Image);
            bmbHistoryRight.Enabled = false;
            bmbHistoryRight.Click += new EventHandler(Button_Click);
            pnlMainControls.Controls.Add(bmbHistoryRight);            

            setUpButtonCustom(bmbCheckAll, pbCheckAll0, pbCheckAll1, pbCheckAll1, pbCheckAll1, pbCheckAll2);
            setUpButtonCustom(bmbCheckAllUn, pbCheckAllUn0, pbCheckAllUn1, pbCheckAllUn1, pbCheckAllUn1, pbCheckAllUn2);
			
			// Check changes drive the action buttons' enabled state, expand or contract restacks
			// the lists, and text box edits set ActiveEditInprogress.
			viewVideoThumbsItems.OnCheckedChange += new OnCheckedStateChange(viewVideoThumbsItems_OnCheckedChange);
			viewVideoThumbsItems.OnExpandContract += new OnExpandContractEvent(viewItems_OnExpandContract);
			viewVideoThumbsItems.OnSelectThumbTextBox += new OnSelectThumbTextBoxEvent(viewVideoThumbsItems_OnSelectThumbTextBox);

			viewVideoThumbsItems.ThumbObject = thumbObject;
			// The thumbnail list is added before the file list, and both are brought in front of
			// InnerPanel0.
			OuterPanel.Controls.Add(viewVideoThumbsItems);
			viewVideoThumbsItems.BringToFront();

			viewListFileItemCtrls.OnFolderDoubleClick += new OnFolderDoubleClickEvent(viewListFileItemCtrls_OnFolderDoubleClick);
			viewListFileItemCtrls.OnExpandContract += new OnExpandContractEvent(viewItems_OnExpandContract);
			OuterPanel.Controls.Add(viewListFileItemCtrls);
			viewListFileItemCtrls.BringToFront();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThumbViewerCtrl));
			OuterPanel = new System.Windows.Forms.Panel();
			InnerPanel0 = new System.Windows.Forms.Panel();
			timerScrollBar = new System.Windows.Forms.Timer(components);
			axScrollbarPlus1 = new AxScrollbarPlusCtl.AxScrollbarPlus();
			pnlMainControls = new System.Windows.Forms.Panel();
			pbDottedLineTwo = new System.Windows.Forms.PictureBox();
			pbDottedLineOne = new System.Windows.Forms.PictureBox();
			pbOpenSelected0 = new System.Windows.Forms.PictureBox();
			pbCopy2 = new System.Windows.Forms.PictureBox();
			pbCopy1 = new System.Windows.Forms.PictureBox();
			pbCopy0 = new System.Windows.Forms.PictureBox();
			pbMove1 = new System.Windows.Forms.PictureBox();
			pbMove0 = new System.Windows.Forms.PictureBox();
			pbDelete2 = new System.Windows.Forms.PictureBox();
			pbDelete1 = new System.Windows.Forms.PictureBox();
			pbDelete0 = new System.Windows.Forms.PictureBox();
			pbHistoryLeft2 = new System.Windows.Forms.PictureBox();
			pbHistoryLeft1 = new System.Windows.Forms.PictureBox();
			pbHistoryLeft0 = new System.Windows.Forms.PictureBox();
			pbHistoryRight1 = new System.Windows.Forms.PictureBox();
			pbHistoryRight2 = new System.Windows.Forms.PictureBox();
			pbHistoryRight0 = new System.Windows.Forms.PictureBox();
			pbCheckAllUn2 = new System.Windows.Forms.PictureBox();
			pbCheckAllUn1 = new System.Windows.Forms.PictureBox();
			pbCheckAllUn0 = new System.Windows.Forms.PictureBox();
			pbCheckAll2 = new System.Windows.Forms.PictureBox();
			pbCheckAll1 = new System.Windows.Forms.PictureBox();
			pbCheckAll0 = new System.Windows.Forms.PictureBox();
			folderInfoBar1 = new Clip.CustomControls.Mini.FolderInfoBar();
			pbTab = new System.Windows.Forms.PictureBox();
			pbTab_L = new System.Windows.Forms.PictureBox();
			pbTab_R = new System.Windows.Forms.PictureBox();
			pbMove2 = new System.Windows.Forms.PictureBox();
			pbOpenSelected1 = new System.Windows.Forms.PictureBox();
			pbOpenSelected2 = new System.Windows.Forms.PictureBox();
			pbOpenSelected_AP2 = new System.Windows.Forms.PictureBox();
			pbOpenSelected_AP1 = new System.Windows.Forms.PictureBox();
			pbOpenSelected_AP0 = new System.Windows.Forms.PictureBox();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			OuterPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(axScrollbarPlus1)).BeginInit();
			pnlMainControls.SuspendLayout();
			SuspendLayout();
			// 
			// tabButtonLeft
			// 
			tabButtonLeft.Name = "tabButtonLeft";
			// 
			// tabButtonRight
			// 
			tabButtonRight.Name = "tabButtonRight";
			// 
			// pbTabButtonLeft_1
			// 
			pbTabButtonLeft_1.Name = "pbTabButtonLeft_1";
			// 
			// pbTabButtonLeft_0
			// 
			pbTabButtonLeft_0.Name = "pbTabButtonLeft_0";
			// 
			// pbTabButtonLeft_2
			// 
			pbTabButtonLeft_2.Name = "pbTabButtonLeft_2";
			// 
			// pbTabButtonLeft_3
			// 
			pbTabButtonLeft_3.Name = "pbTabButtonLeft_3";
			// 
			// pbTabButtonLeft_4
			// 
			pbTabButtonLeft_4.Name = "pbTabButtonLeft_4";
			// 
			// pbTabButtonRight_4
			// 
			pbTabButtonRight_4.Name = "pbTabButtonRight_4";
			// 
			// pbTabButtonRight_3
			// 
			pbTabButtonRight_3.Name = "pbTabButtonRight_3";
			// 
			// pbTabButtonRight_2
			// 
			pbTabButtonRight_2.Name = "pbTabButtonRight_2";
			// 
			// pbTabButtonRight_1
			// 
			pbTabButtonRight_1.Name = "pbTabButtonRight_1";
			// 
			// pbTabButtonRight_0
			// 
			pbTabButtonRight_0.Name = "pbTabButtonRight_0";
			// 
			// pbTabButtonLeft_4Alt
			// 
			pbTabButtonLeft_4Alt.Location = new System.Drawing.Point(64, 208);
			pbTabButtonLeft_4Alt.Name = "pbTabButtonLeft_4Alt";
			// 
			// pbTabButtonLeft_2Alt
			// 
			pbTabButtonLeft_2Alt.Location = new System.Drawing.Point(40, 192);
			pbTabButtonLeft_2Alt.Name = "pbTabButtonLeft_2Alt";
			// 
			// pbTabButtonLeft_1Alt
			// 
			pbTabButtonLeft_1Alt.Location = new System.Drawing.Point(24, 184);
			pbTabButtonLeft_1Alt.Name = "pbTabButtonLeft_1Alt";
			// 
			// pbTabButtonLeft_0Alt
			// 
			pbTabButtonLeft_0Alt.Location = new System.Drawing.Point(16, 176);
			pbTabButtonLeft_0Alt.Name = "pbTabButtonLeft_0Alt";
			// 
			// pbTabButtonRight_3Alt
			// 
			pbTabButtonRight_3Alt.Location = new System.Drawing.Point(168, 200);
			pbTabButtonRight_3Alt.Name = "pbTabButtonRight_3Alt";
			// 
			// pbTabButtonRight_2Alt
			// 
			pbTabButtonRight_2Alt.Location = new System.Drawing.Point(160, 192);
			pbTabButtonRight_2Alt.Name = "pbTabButtonRight_2Alt";
			// 
			// pbTabButtonRight_0Alt
			// 
			pbTabButtonRight_0Alt.Location = new System.Drawing.Point(136, 176);
			pbTabButtonRight_0Alt.Name = "pbTabButtonRight_0Alt";
			// 
			// pbTabButtonLeft_3Alt
			// 
			pbTabButtonLeft_3Alt.Location = new System.Drawing.Point(48, 200);
			pbTabButtonLeft_3Alt.Name = "pbTabButtonLeft_3Alt";
			// 
			// pbTabButtonRight_4Alt
			// 
			pbTabButtonRight_4Alt.Location = new System.Drawing.Point(184, 208);
			pbTabButtonRight_4Alt.Name = "pbTabButtonRight_4Alt";
			// 
			// pbTabButtonRight_1Alt
			// 
			pbTabButtonRight_1Alt.Location = new System.Drawing.Point(144, 184);
			pbTabButtonRight_1Alt.Name = "pbTabButtonRight_1Alt";
			// 
			// pbEdgePicture7
			// 
			pbEdgePicture7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture7.BackgroundImage")));
			pbEdgePicture7.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture7.Image")));
			pbEdgePicture7.Name = "pbEdgePicture7";
			// 
			// pbEdgePicture6
			// 
			pbEdgePicture6.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture6.Image")));
			pbEdgePicture6.Name = "pbEdgePicture6";
			pbEdgePicture6.Size = new System.Drawing.Size(8, 8);
			// 
			// pbEdgePicture5
			// 
			pbEdgePicture5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture5.BackgroundImage")));
			pbEdgePicture5.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture5.Image")));
			pbEdgePicture5.Name = "pbEdgePicture5";
			// 
			// pbEdgePicture4
			// 
			pbEdgePicture4.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture4.Image")));
			pbEdgePicture4.Name = "pbEdgePicture4";
			pbEdgePicture4.Size = new System.Drawing.Size(8, 8);
			// 
			// pbEdgePicture3
			// 
			pbEdgePicture3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture3.BackgroundImage")));
			pbEdgePicture3.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture3.Image")));
			pbEdgePicture3.Name = "pbEdgePicture3";
			// 
			// pbEdgePicture2
			// 
			pbEdgePicture2.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture2.Image")));
			pbEdgePicture2.Name = "pbEdgePicture2";
			pbEdgePicture2.Size = new System.Drawing.Size(8, 8);
			// 
			// pbEdgePicture1
			// 
			pbEdgePicture1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture1.BackgroundImage")));
			pbEdgePicture1.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture1.Image")));
			pbEdgePicture1.Name = "pbEdgePicture1";
			// 
			// pbEdgePicture0
			// 
			pbEdgePicture0.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture0.Image")));
			pbEdgePicture0.Name = "pbEdgePicture0";
			pbEdgePicture0.Size = new System.Drawing.Size(8, 8);
			// 
			// pbRighEndTab_2A
			// 
			pbRighEndTab_2A.Location = new System.Drawing.Point(208, 8);
			pbRighEndTab_2A.Name = "pbRighEndTab_2A";
			// 
			// pbRighEndTab_2B
			// 
			pbRighEndTab_2B.Location = new System.Drawing.Point(184, 8);
			pbRighEndTab_2B.Name = "pbRighEndTab_2B";
			pbRighEndTab_2B.Size = new System.Drawing.Size(9, 33);
			// 
			// pbRighEndTab_2C
			// 
			pbRighEndTab_2C.Location = new System.Drawing.Point(200, 8);
			pbRighEndTab_2C.Name = "pbRighEndTab_2C";
			// 
			// pbDT_LeftStrechter
			// 
			pbDT_LeftStrechter.Name = "pbDT_LeftStrechter";
			// 
			// pbDT_LeftCorner
			// 
			pbDT_LeftCorner.Name = "pbDT_LeftCorner";
			// 
			// pbDT_RightStrechter
			// 
			pbDT_RightStrechter.Name = "pbDT_RightStrechter";
			// 
			// pbDT_RightCorner
			// 
			pbDT_RightCorner.Name = "pbDT_RightCorner";
			// 
			// pbDT_LTab_LeftCorner_On
			// 
			pbDT_LTab_LeftCorner_On.Name = "pbDT_LTab_LeftCorner_On";
			// 
			// pbDT_LTab_Center_On
			// 
			pbDT_LTab_Center_On.Name = "pbDT_LTab_Center_On";
			// 
			// pbDT_LTab_RightCorner_On
			// 
			pbDT_LTab_RightCorner_On.Name = "pbDT_LTab_RightCorner_On";
			// 
			// pbDT_RTab_RightCorner_On
			// 
			pbDT_RTab_RightCorner_On.Name = "pbDT_RTab_RightCorner_On";
			// 
			// pbDT_RTab_Center_On
			// 
			pbDT_RTab_Center_On.Name = "pbDT_RTab_Center_On";
			// 
			// pbDT_RTab_LeftCorner_On
			// 
			pbDT_RTab_LeftCorner_On.Name = "pbDT_RTab_LeftCorner_On";
			// 
			// pbDT_LTab_BetweenTabs
			// 
			pbDT_LTab_BetweenTabs.Name = "pbDT_LTab_BetweenTabs";
			// 
			// pbDT_RTab_RightCorner_Off
			// 
			pbDT_RTab_RightCorner_Off.Name = "pbDT_RTab_RightCorner_Off";
			// 
			// pbDT_RTab_Center_Off
			// 
			pbDT_RTab_Center_Off.Name = "pbDT_RTab_Center_Off";
			// 
			// pbDT_RTab_LeftCorner_Off
			// 
			pbDT_RTab_LeftCorner_Off.Name = "pbDT_RTab_LeftCorner_Off";
			// 
			// pbDT_LTab_RightCorner_Off
			// 
			pbDT_LTab_RightCorner_Off.Name = "pbDT_LTab_RightCorner_Off";
			// 
			// pbDT_LTab_Center_Off
			// 
			pbDT_LTab_Center_Off.Name = "pbDT_LTab_Center_Off";
			// 
			// pbDT_LTab_LeftCorner_Off
			// 
			pbDT_LTab_LeftCorner_Off.Name = "pbDT_LTab_LeftCorner_Off";
			// 
			// pbLeftEndTab_0C
			// 
			pbLeftEndTab_0C.Name = "pbLeftEndTab_0C";
			// 
			// pbLeftEndTab_0B
			// 
			pbLeftEndTab_0B.Name = "pbLeftEndTab_0B";
			// 
			// pbLeftEndTab_0A
			// 
			pbLeftEndTab_0A.Name = "pbLeftEndTab_0A";
			// 
			// OuterPanel
			// 
			OuterPanel.BackColor = System.Drawing.Color.White;
			OuterPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			OuterPanel.Controls.Add(InnerPanel0);
			OuterPanel.Location = new System.Drawing.Point(8, 272);
			OuterPanel.Name = "OuterPanel";
			OuterPanel.Size = new System.Drawing.Size(592, 136);
			OuterPanel.TabIndex = 0;
			OuterPanel.Resize += new System.EventHandler(OuterPanel_Resize);
			// 
			// InnerPanel0
			// 
			InnerPanel0.BackColor = System.Drawing.Color.White;
			InnerPanel0.ForeColor = System.Drawing.SystemColors.Control;
			InnerPanel0.Location = new System.Drawing.Point(8, 8);
			InnerPanel0.Name = "InnerPanel0";
			InnerPanel0.Size = new System.Drawing.Size(536, 120);
			InnerPanel0.TabIndex = 0;
			InnerPanel0.Visible = false;
			// 
			// timerScrollBar
			// 
			timerScrollBar.Interval = 50;
			timerScrollBar.Tick += new System.EventHandler(timerScrollBar_Tick);
			// 
			// axScrollbarPlus1
			// 
			axScrollbarPlus1.Location = new System.Drawing.Point(608, 232);
			axScrollbarPlus1.Name = "axScrollbarPlus1";
			axScrollbarPlus1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axScrollbarPlus1.OcxState")));
			axScrollbarPlus1.Size = new System.Drawing.Size(17, 176);
			axScrollbarPlus1.TabIndex = 86;
			axScrollbarPlus1.TabStop = false;
			axScrollbarPlus1.Change += new AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEventHandler(axScrollbarPlus1_Change);
			axScrollbarPlus1.Scroll += new AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEventHandler(axScrollbarPlus1_Change);
			// 
			// pnlMainControls
			// 
			pnlMainControls.BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
			pnlMainControls.Controls.Add(pbDottedLineTwo);
			pnlMainControls.Controls.Add(pbDottedLineOne);
			pnlMainControls.Location = new System.Drawing.Point(8, 232);
			pnlMainControls.Name = "pnlMainControls";
			pnlMainControls.Size = new System.Drawing.Size(592, 32);
			pnlMainControls.TabIndex = 87;
			pnlMainControls.Resize += new System.EventHandler(pnlMainControls_Resize);
			// 
			// pbDottedLineTwo
			// 
			pbDottedLineTwo.Image = ((System.Drawing.Image)(resources.GetObject("pbDottedLineTwo.Image")));
			pbDottedLineTwo.Location = new System.Drawing.Point(336, 8);
			pbDottedLineTwo.Name = "pbDottedLineTwo";
			pbDottedLineTwo.Size = new System.Drawing.Size(3, 15);
			pbDottedLineTwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pbDottedLineTwo.TabIndex = 144;
			pbDottedLineTwo.TabStop = false;
			// 
			// pbDottedLineOne
			// 
			pbDottedLineOne.Image = ((System.Drawing.Image)(resources.GetObject("pbDottedLineOne.Image")));
			pbDottedLineOne.Location = new System.Drawing.Point(320, 8);
			pbDottedLineOne.Name = "pbDottedLineOne";
			pbDottedLineOne.Size = new System.Drawing.Size(3, 15);
			pbDottedLineOne.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pbDottedLineOne.TabIndex = 143;
			pbDottedLineOne.TabStop = false;
			// 
			// pbOpenSelected0
			// 
			pbOpenSelected0.Image = ((System.Drawing.Image)(resources.GetObject("pbOpenSelected0.Image")));
			pbOpenSelected0.Location = new System.Drawing.Point(504, 152);
			pbOpenSelected0.Name = "pbOpenSelected0";
			pbOpenSelected0.Size = new System.Drawing.Size(38, 22);
			pbOpenSelected0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbOpenSelected0.TabIndex = 88;
			pbOpenSelected0.TabStop = false;
			pbOpenSelected0.Visible = false;
			// 
			// pbCopy2
			// 
			pbCopy2.Image = ((System.Drawing.Image)(resources.GetObject("pbCopy2.Image")));
			pbCopy2.Location = new System.Drawing.Point(352, 184);
			pbCopy2.Name = "pbCopy2";
			pbCopy2.Size = new System.Drawing.Size(25, 19);
			pbCopy2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCopy2.TabIndex = 93;
			pbCopy2.TabStop = false;
			pbCopy2.Visible = false;
			// 
			// pbCopy1
			// 
			pbCopy1.Image = ((System.Drawing.Image)(resources.GetObject("pbCopy1.Image")));
			pbCopy1.Location = new System.Drawing.Point(344, 168);
			pbCopy1.Name = "pbCopy1";
			pbCopy1.Size = new System.Drawing.Size(25, 19);
			pbCopy1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCopy1.TabIndex = 92;
			pbCopy1.TabStop = false;
			pbCopy1.Visible = false;
			// 
			// pbCopy0
			// 
			pbCopy0.Image = ((System.Drawing.Image)(resources.GetObject("pbCopy0.Image")));
			pbCopy0.Location = new System.Drawing.Point(336, 152);
			pbCopy0.Name = "pbCopy0";
			pbCopy0.Size = new System.Drawing.Size(25, 19);
			pbCopy0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCopy0.TabIndex = 91;
			pbCopy0.TabStop = false;
			pbCopy0.Visible = false;
			// 
			// pbMove1
			// 
			pbMove1.Image = ((System.Drawing.Image)(resources.GetObject("pbMove1.Image")));
			pbMove1.Location = new System.Drawing.Point(376, 168);
			pbMove1.Name = "pbMove1";
			pbMove1.Size = new System.Drawing.Size(25, 19);
			pbMove1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbMove1.TabIndex = 95;
			pbMove1.TabStop = false;
			pbMove1.Visible = false;
			// 
			// pbMove0
			// 
			pbMove0.Image = ((System.Drawing.Image)(resources.GetObject("pbMove0.Image")));
			pbMove0.Location = new System.Drawing.Point(368, 152);
			pbMove0.Name = "pbMove0";
			pbMove0.Size = new System.Drawing.Size(25, 19);
			pbMove0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbMove0.TabIndex = 94;
			pbMove0.TabStop = false;
			pbMove0.Visible = false;
			// 
			// pbDelete2
			// 
			pbDelete2.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete2.Image")));
			pbDelete2.Location = new System.Drawing.Point(320, 184);
			pbDelete2.Name = "pbDelete2";
			pbDelete2.Size = new System.Drawing.Size(25, 19);
			pbDelete2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbDelete2.TabIndex = 99;
			pbDelete2.TabStop = false;
			pbDelete2.Visible = false;
			// 
			// pbDelete1
			// 
			pbDelete1.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete1.Image")));
			pbDelete1.Location = new System.Drawing.Point(312, 168);
			pbDelete1.Name = "pbDelete1";
			pbDelete1.Size = new System.Drawing.Size(25, 19);
			pbDelete1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbDelete1.TabIndex = 98;
			pbDelete1.TabStop = false;
			pbDelete1.Visible = false;
			// 
			// pbDelete0
			// 
			pbDelete0.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete0.Image")));
			pbDelete0.Location = new System.Drawing.Point(304, 152);
			pbDelete0.Name = "pbDelete0";
			pbDelete0.Size = new System.Drawing.Size(25, 19);
			pbDelete0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbDelete0.TabIndex = 97;
			pbDelete0.TabStop = false;
			pbDelete0.Visible = false;
			// 
			// pbHistoryLeft2
			// 
			pbHistoryLeft2.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbHistoryLeft2.Image = ((System.Drawing.Image)(resources.GetObject("pbHistoryLeft2.Image")));
			pbHistoryLeft2.Location = new System.Drawing.Point(384, 112);
			pbHistoryLeft2.Name = "pbHistoryLeft2";
			pbHistoryLeft2.Size = new System.Drawing.Size(34, 23);
			pbHistoryLeft2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbHistoryLeft2.TabIndex = 103;
			pbHistoryLeft2.TabStop = false;
			pbHistoryLeft2.Visible = false;
			// 
			// pbHistoryLeft1
			// 
			pbHistoryLeft1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbHistoryLeft1.Image = ((System.Drawing.Image)(resources.GetObject("pbHistoryLeft1.Image")));
			pbHistoryLeft1.Location = new System.Drawing.Point(376, 96);
			pbHistoryLeft1.Name = "pbHistoryLeft1";
			pbHistoryLeft1.Size = new System.Drawing.Size(34, 23);
			pbHistoryLeft1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbHistoryLeft1.TabIndex = 102;
			pbHistoryLeft1.TabStop = false;
			pbHistoryLeft1.Visible = false;
			// 
			// pbHistoryLeft0
			// 
			pbHistoryLeft0.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbHistoryLeft0.Image = ((System.Drawing.Image)(resources.GetObject("pbHistoryLeft0.Image")));
			pbHistoryLeft0.Location = new System.Drawing.Point(368, 80);
			pbHistoryLeft0.Name = "pbHistoryLeft0";
			pbHistoryLeft0.Size = new System.Drawing.Size(34, 23);
			pbHistoryLeft0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbHistoryLeft0.TabIndex = 101;
			pbHistoryLeft0.TabStop = false;
			pbHistoryLeft0.Visible = false;
			// 
			// pbHistoryRight1
			// 
			pbHistoryRight1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbHistoryRight1.Image = ((System.Drawing.Image)(resources.GetObject("pbHistoryRight1.Image")));
			pbHistoryRight1.Location = new System.Drawing.Point(440, 96);
			pbHistoryRight1.Name = "pbHistoryRight1";
			pbHistoryRight1.Size = new System.Drawing.Size(34, 23);
			pbHistoryRight1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbHistoryRight1.TabIndex = 108;
			pbHistoryRight1.TabStop = false;
			pbHistoryRight1.Visible = false;
			// 
			// pbHistoryRight2
			// 
			pbHistoryRight2.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbHistoryRight2.Image = ((System.Drawing.Image)(resources.GetObject("pbHistoryRight2.Image")));
			pbHistoryRight2.Location = new System.Drawing.Point(448, 112);
			pbHistoryRight2.Name = "pbHistoryRight2";
			pbHistoryRight2.Size = new System.Drawing.Size(34, 23);
			pbHistoryRight2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbHistoryRight2.TabIndex = 107;
			pbHistoryRight2.TabStop = false;
			pbHistoryRight2.Visible = false;
			// 
			// pbHistoryRight0
			// 
			pbHistoryRight0.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbHistoryRight0.Image = ((System.Drawing.Image)(resources.GetObject("pbHistoryRight0.Image")));
			pbHistoryRight0.Location = new System.Drawing.Point(424, 80);
			pbHistoryRight0.Name = "pbHistoryRight0";
			pbHistoryRight0.Size = new System.Drawing.Size(34, 23);
			pbHistoryRight0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbHistoryRight0.TabIndex = 106;
			pbHistoryRight0.TabStop = false;
			pbHistoryRight0.Visible = false;
			// 
			// pbCheckAllUn2
			// 
			pbCheckAllUn2.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbCheckAllUn2.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckAllUn2.Image")));
			pbCheckAllUn2.Location = new System.Drawing.Point(576, 120);
			pbCheckAllUn2.Name = "pbCheckAllUn2";
			pbCheckAllUn2.Size = new System.Drawing.Size(28, 19);
			pbCheckAllUn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCheckAllUn2.TabIndex = 113;
			pbCheckAllUn2.TabStop = false;
			pbCheckAllUn2.Visible = false;
			// 
			// pbCheckAllUn1
			// 
			pbCheckAllUn1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbCheckAllUn1.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckAllUn1.Image")));
			pbCheckAllUn1.Location = new System.Drawing.Point(568, 104);
			pbCheckAllUn1.Name = "pbCheckAllUn1";
			pbCheckAllUn1.Size = new System.Drawing.Size(28, 19);
			pbCheckAllUn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCheckAllUn1.TabIndex = 114;
			pbCheckAllUn1.TabStop = false;
			pbCheckAllUn1.Visible = false;
			// 
			// pbCheckAllUn0
			// 
			pbCheckAllUn0.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbCheckAllUn0.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckAllUn0.Image")));
			pbCheckAllUn0.Location = new System.Drawing.Point(560, 88);
			pbCheckAllUn0.Name = "pbCheckAllUn0";
			pbCheckAllUn0.Size = new System.Drawing.Size(28, 19);
			pbCheckAllUn0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCheckAllUn0.TabIndex = 112;
			pbCheckAllUn0.TabStop = false;
			pbCheckAllUn0.Visible = false;
			// 
			// pbCheckAll2
			// 
			pbCheckAll2.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbCheckAll2.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckAll2.Image")));
			pbCheckAll2.Location = new System.Drawing.Point(520, 120);
			pbCheckAll2.Name = "pbCheckAll2";
			pbCheckAll2.Size = new System.Drawing.Size(28, 19);
			pbCheckAll2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCheckAll2.TabIndex = 111;
			pbCheckAll2.TabStop = false;
			pbCheckAll2.Visible = false;
			// 
			// pbCheckAll1
			// 
			pbCheckAll1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbCheckAll1.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckAll1.Image")));
			pbCheckAll1.Location = new System.Drawing.Point(512, 104);
			pbCheckAll1.Name = "pbCheckAll1";
			pbCheckAll1.Size = new System.Drawing.Size(28, 19);
			pbCheckAll1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCheckAll1.TabIndex = 110;
			pbCheckAll1.TabStop = false;
			pbCheckAll1.Visible = false;
			// 
			// pbCheckAll0
			// 
			pbCheckAll0.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			pbCheckAll0.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckAll0.Image")));
			pbCheckAll0.Location = new System.Drawing.Point(504, 88);
			pbCheckAll0.Name = "pbCheckAll0";
			pbCheckAll0.Size = new System.Drawing.Size(28, 19);
			pbCheckAll0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbCheckAll0.TabIndex = 109;
			pbCheckAll0.TabStop = false;
			pbCheckAll0.Visible = false;
			// 
			// folderInfoBar1
			// 
			folderInfoBar1.BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
			folderInfoBar1.DisplayTextFolderInfo1 = "";
			folderInfoBar1.DisplayTextFolderInfo2 = "";
			folderInfoBar1.DisplayTextFolderLocation = "";
			folderInfoBar1.DisplayTextFolderName = "";
			folderInfoBar1.Location = new System.Drawing.Point(264, 8);
			folderInfoBar1.Name = "folderInfoBar1";
			folderInfoBar1.Size = new System.Drawing.Size(288, 32);
			folderInfoBar1.TabIndex = 115;
			// 
			// pbTab
			// 
			pbTab.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			pbTab.Image = ((System.Drawing.Image)(resources.GetObject("pbTab.Image")));
			pbTab.Location = new System.Drawing.Point(8, 8);
			pbTab.Name = "pbTab";
			pbTab.Size = new System.Drawing.Size(91, 16);
			pbTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbTab.TabIndex = 116;
			pbTab.TabStop = false;
			// 
			// pbTab_L
			// 
			pbTab_L.BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
			pbTab_L.Location = new System.Drawing.Point(248, 8);
			pbTab_L.Name = "pbTab_L";
			pbTab_L.Size = new System.Drawing.Size(24, 12);
			pbTab_L.TabIndex = 117;
			pbTab_L.TabStop = false;
			// 
			// pbTab_R
			// 
			pbTab_R.BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
			pbTab_R.Location = new System.Drawing.Point(368, 8);
			pbTab_R.Name = "pbTab_R";
			pbTab_R.Size = new System.Drawing.Size(24, 12);
			pbTab_R.TabIndex = 118;
			pbTab_R.TabStop = false;
			// 
			// pbMove2
			// 
			pbMove2.Image = ((System.Drawing.Image)(resources.GetObject("pbMove2.Image")));
			pbMove2.Location = new System.Drawing.Point(384, 184);
			pbMove2.Name = "pbMove2";
			pbMove2.Size = new System.Drawing.Size(25, 19);
			pbMove2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbMove2.TabIndex = 119;
			pbMove2.TabStop = false;
			pbMove2.Visible = false;
			// 
			// pbOpenSelected1
			// 
			pbOpenSelected1.Image = ((System.Drawing.Image)(resources.GetObject("pbOpenSelected1.Image")));
			pbOpenSelected1.Location = new System.Drawing.Point(504, 168);
			pbOpenSelected1.Name = "pbOpenSelected1";
			pbOpenSelected1.Size = new System.Drawing.Size(38, 22);
			pbOpenSelected1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbOpenSelected1.TabIndex = 120;
			pbOpenSelected1.TabStop = false;
			pbOpenSelected1.Visible = false;
			// 
			// pbOpenSelected2
			// 
			pbOpenSelected2.Image = ((System.Drawing.Image)(resources.GetObject("pbOpenSelected2.Image")));
			pbOpenSelected2.Location = new System.Drawing.Point(520, 184);
			pbOpenSelected2.Name = "pbOpenSelected2";
			pbOpenSelected2.Size = new System.Drawing.Size(38, 22);
			pbOpenSelected2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbOpenSelected2.TabIndex = 121;
			pbOpenSelected2.TabStop = false;
			pbOpenSelected2.Visible = false;
			// 
			// pbOpenSelected_AP2
			// 
			pbOpenSelected_AP2.Image = ((System.Drawing.Image)(resources.GetObject("pbOpenSelected_AP2.Image")));
			pbOpenSelected_AP2.Location = new System.Drawing.Point(568, 184);
			pbOpenSelected_AP2.Name = "pbOpenSelected_AP2";
			pbOpenSelected_AP2.Size = new System.Drawing.Size(22, 22);
			pbOpenSelected_AP2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbOpenSelected_AP2.TabIndex = 124;
			pbOpenSelected_AP2.TabStop = false;
			pbOpenSelected_AP2.Visible = false;
			// 
			// pbOpenSelected_AP1
			// 
			pbOpenSelected_AP1.Image = ((System.Drawing.Image)(resources.GetObject("pbOpenSelected_AP1.Image")));
			pbOpenSelected_AP1.Location = new System.Drawing.Point(560, 168);
			pbOpenSelected_AP1.Name = "pbOpenSelected_AP1";
			pbOpenSelected_AP1.Size = new System.Drawing.Size(22, 22);
			pbOpenSelected_AP1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbOpenSelected_AP1.TabIndex = 123;
			pbOpenSelected_AP1.TabStop = false;
			pbOpenSelected_AP1.Visible = false;
			// 
			// pbOpenSelected_AP0
			// 
			pbOpenSelected_AP0.Image = ((System.Drawing.Image)(resources.GetObject("pbOpenSelected_AP0.Image")));
			pbOpenSelected_AP0.Location = new System.Drawing.Point(552, 152);
			pbOpenSelected_AP0.Name = "pbOpenSelected_AP0";
			pbOpenSelected_AP0.Size = new System.Drawing.Size(22, 22);
			pbOpenSelected_AP0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbOpenSelected_AP0.TabIndex = 122;
			pbOpenSelected_AP0.TabStop = false;
			pbOpenSelected_AP0.Visible = false;
			// 
			// toolTip1
			// 
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 250;
			toolTip1.ReshowDelay = 100;
			// 
			// ThumbViewerCtrl
			// 
			BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
			Controls.Add(pbOpenSelected_AP2);
			Controls.Add(pbOpenSelected_AP1);
			Controls.Add(pbOpenSelected_AP0);
			Controls.Add(pbOpenSelected2);
			Controls.Add(pbOpenSelected1);
			Controls.Add(pbMove2);
			Controls.Add(pbTab_R);
			Controls.Add(pbTab_L);
			Controls.Add(pbTab);
			Controls.Add(folderInfoBar1);
			Controls.Add(pbCheckAllUn2);
			Controls.Add(pbCheckAllUn1);
			Controls.Add(pbCheckAllUn0);
			Controls.Add(pbCheckAll2);
			Controls.Add(pbCheckAll1);
			Controls.Add(pbCheckAll0);
			Controls.Add(pbHistoryRight2);
			Controls.Add(pbHistoryRight1);
			Controls.Add(pbHistoryRight0);
			Controls.Add(pbHistoryLeft2);
			Controls.Add(pbHistoryLeft1);
			Controls.Add(pbHistoryLeft0);
			Controls.Add(pbDelete2);
			Controls.Add(pbDelete1);
			Controls.Add(pbDelete0);
			Controls.Add(pbMove1);
			Controls.Add(pbMove0);
			Controls.Add(pbCopy2);
			Controls.Add(pbCopy1);
			Controls.Add(pbCopy0);
			Controls.Add(pbOpenSelected0);
			Controls.Add(pnlMainControls);
			Controls.Add(axScrollbarPlus1);
			Controls.Add(OuterPanel);
			Name = "ThumbViewerCtrl";
			Size = new System.Drawing.Size(632, 416);
			Resize += new System.EventHandler(ThumbViewerCtrl_Resize);
			Paint += new System.Windows.Forms.PaintEventHandler(ThumbViewerCtrl_Paint);
			Controls.SetChildIndex(OuterPanel, 0);
			Controls.SetChildIndex(axScrollbarPlus1, 0);
			Controls.SetChildIndex(pnlMainControls, 0);
			Controls.SetChildIndex(pbOpenSelected0, 0);
			Controls.SetChildIndex(pbCopy0, 0);
			Controls.SetChildIndex(pbCopy1, 0);
			Controls.SetChildIndex(pbCopy2, 0);
			Controls.SetChildIndex(pbMove0, 0);
			Controls.SetChildIndex(pbMove1, 0);
			Controls.SetChildIndex(pbDelete0, 0);
			Controls.SetChildIndex(pbDelete1, 0);
			Controls.SetChildIndex(pbDelete2, 0);
			Controls.SetChildIndex(pbHistoryLeft0, 0);
			Controls.SetChildIndex(pbHistoryLeft1, 0);
			Controls.SetChildIndex(pbHistoryLeft2, 0);
			Controls.SetChildIndex(pbHistoryRight0, 0);
			Controls.SetChildIndex(pbHistoryRight1, 0);
			Controls.SetChildIndex(pbEdgePicture0, 0);
			Controls.SetChildIndex(pbEdgePicture1, 0);
			Controls.SetChildIndex(pbEdgePicture2, 0);
			Controls.SetChildIndex(pbEdgePicture3, 0);
			Controls.SetChildIndex(pbEdgePicture4, 0);
			Controls.SetChildIndex(pbEdgePicture5, 0);
			Controls.SetChildIndex(pbEdgePicture6, 0);
			Controls.SetChildIndex(pbEdgePicture7, 0);
			Controls.SetChildIndex(pbRighEndTab_2A, 0);
			Controls.SetChildIndex(pbRighEndTab_2B, 0);
			Controls.SetChildIndex(pbRighEndTab_2C, 0);
			Controls.SetChildIndex(pbDT_LeftCorner, 0);
			Controls.SetChildIndex(pbDT_LeftStrechter, 0);
			Controls.SetChildIndex(pbDT_LTab_LeftCorner_On, 0);
			Controls.SetChildIndex(pbDT_LTab_Center_On, 0);
			Controls.SetChildIndex(pbDT_LTab_RightCorner_On, 0);
			Controls.SetChildIndex(pbDT_LTab_BetweenTabs, 0);
			Controls.SetChildIndex(pbDT_RTab_LeftCorner_On, 0);
			Controls.SetChildIndex(pbDT_RTab_Center_On, 0);
			Controls.SetChildIndex(pbDT_RTab_RightCorner_On, 0);
			Controls.SetChildIndex(pbDT_RightStrechter, 0);
			Controls.SetChildIndex(pbDT_RightCorner, 0);
			Controls.SetChildIndex(pbDT_LTab_LeftCorner_Off, 0);
			Controls.SetChildIndex(pbDT_LTab_Center_Off, 0);
			Controls.SetChildIndex(pbDT_LTab_RightCorner_Off, 0);
			Controls.SetChildIndex(pbDT_RTab_LeftCorner_Off, 0);
			Controls.SetChildIndex(pbDT_RTab_Center_Off, 0);
			Controls.SetChildIndex(pbDT_RTab_RightCorner_Off, 0);
			Controls.SetChildIndex(pbTabButtonLeft_0, 0);
			Controls.SetChildIndex(pbTabButtonLeft_1, 0);
			Controls.SetChildIndex(pbTabButtonLeft_2, 0);
			Controls.SetChildIndex(pbTabButtonLeft_3, 0);
			Controls.SetChildIndex(pbTabButtonLeft_4, 0);
			Controls.SetChildIndex(pbTabButtonRight_0, 0);
			Controls.SetChildIndex(pbTabButtonRight_1, 0);
			Controls.SetChildIndex(pbTabButtonRight_2, 0);
			Controls.SetChildIndex(pbTabButtonRight_3, 0);
			Controls.SetChildIndex(pbTabButtonRight_4, 0);
			Controls.SetChildIndex(pbTabButtonLeft_0Alt, 0);
			Controls.SetChildIndex(pbTabButtonLeft_1Alt, 0);
			Controls.SetChildIndex(pbTabButtonLeft_2Alt, 0);
			Controls.SetChildIndex(pbTabButtonLeft_3Alt, 0);
			Controls.SetChildIndex(pbTabButtonLeft_4Alt, 0);
			Controls.SetChildIndex(pbTabButtonRight_0Alt, 0);
			Controls.SetChildIndex(pbTabButtonRight_1Alt, 0);
			Controls.SetChildIndex(pbTabButtonRight_2Alt, 0);
			Controls.SetChildIndex(pbTabButtonRight_3Alt, 0);
			Controls.SetChildIndex(pbTabButtonRight_4Alt, 0);
			Controls.SetChildIndex(pbLeftEndTab_0A, 0);
			Controls.SetChildIndex(pbLeftEndTab_0B, 0);
			Controls.SetChildIndex(pbLeftEndTab_0C, 0);
			Controls.SetChildIndex(pbHistoryRight2, 0);
			Controls.SetChildIndex(pbCheckAll0, 0);
			Controls.SetChildIndex(pbCheckAll1, 0);
			Controls.SetChildIndex(pbCheckAll2, 0);
			Controls.SetChildIndex(pbCheckAllUn0, 0);
			Controls.SetChildIndex(pbCheckAllUn1, 0);
			Controls.SetChildIndex(pbCheckAllUn2, 0);
			Controls.SetChildIndex(folderInfoBar1, 0);
			Controls.SetChildIndex(pbTab, 0);
			Controls.SetChildIndex(pbTab_L, 0);
			Controls.SetChildIndex(pbTab_R, 0);
			Controls.SetChildIndex(pbMove2, 0);
			Controls.SetChildIndex(pbOpenSelected1, 0);
			Controls.SetChildIndex(pbOpenSelected2, 0);
			Controls.SetChildIndex(pbOpenSelected_AP0, 0);
			Controls.SetChildIndex(pbOpenSelected_AP1, 0);
			Controls.SetChildIndex(pbOpenSelected_AP2, 0);
			OuterPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(axScrollbarPlus1)).EndInit();
			pnlMainControls.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Attaches tips to the bitmap buttons themselves, so the constructor must have created
		/// them first.
		/// </summary>
		public void SetUpToolTips()
		{
			toolTip1.SetToolTip(bmbCheckAll, "Select all clips");
			toolTip1.SetToolTip(bmbCheckAllUn, "Unselect all clips");
			toolTip1.SetToolTip(bmbDFA_Delete, "Deletes selected clips");
			toolTip1.SetToolTip(bmbDFA_Move, "Move selected clips");
			toolTip1.SetToolTip(bmbDFA_Copy, "Copy selected clips");
			toolTip1.SetToolTip(bmbOpenSelected, "Open selected in new popup");
			toolTip1.SetToolTip(bmbHistoryLeft, "Previous Folder");
			toolTip1.SetToolTip(bmbHistoryRight, "Next Folder");
			toolTip1.SetToolTip(pbTab, "Folder View");
		

		}


  		/// <summary>
  		/// Both lists are hidden while they load. The thumbnail list loads first so that its Bottom
  		/// is known when the file list is placed. The scroll range is computed from both heights
  		/// before the lists are shown again.
  		/// </summary>
  		public void DoIntialThumbViewerLoad(object sender, EventArgs e)
		{
			viewVideoThumbsItems.Visible = false;
			viewListFileItemCtrls.Visible = false;
			string folderName = string.Empty;
			try
			{
				DirectoryInfo di = new DirectoryInfo(ClipMaster.GlobalValues.FolderCurrentPath);
				folderName = di.Name;	
			}
			catch{}
            // The location is shown only when the display name contains no backslash. For example,
            // the name "Videos" shows the full path, while a name already holding a separator
            // leaves the location empty.
            folderInfoBar1.DisplayTextFolderName = ClipMaster.GlobalValues.GetCurrentFolderName(ClipMaster.GlobalValues.FolderCurrentPath);
            if (folderInfoBar1.DisplayTextFolderName.LastIndexOf("\\") == -1)
            {
                folderInfoBar1.DisplayTextFolderLocation = ClipMaster.GlobalValues.FolderCurrentPath;
            }
            else
            {
                folderInfoBar1.DisplayTextFolderLocation = string.Empty;
            }
			folderInfoBar1.DisplayTextFolderInfo1 = "";
			folderInfoBar1.DisplayTextFolderInfo2 = "";
			folderInfoBar1.Invalidate();

			viewVideoThumbsItems.ClipMaster = this.ClipMaster;
			viewVideoThumbsItems.FileCache = FileCache;
			viewVideoThumbsItems.View = ListFolderItemsCtrl.ViewType.VideoThumbs;
			viewVideoThumbsItems.Location = new Point(0, 0);
			// Only the thumbnail list is given FileCache and the video-thumbs view.
			viewVideoThumbsItems.LoadVideoThumbViewer();

			viewListFileItemCtrls.ClipMaster = this.ClipMaster;
			viewListFileItemCtrls.View = ListFolderItemsCtrl.ViewType.FileFolderItems;
			// Uses the thumbnail list's Bottom after it has loaded, so the file list starts
			// exactly where the thumbnails end.
			viewListFileItemCtrls.Location = new Point(viewVideoThumbsItems.Left, viewVideoThumbsItems.Bottom);
			viewListFileItemCtrls.LoadVideoThumbViewer();

			changeEnableStateButtons(false);
			axScrollBarConfig();
			viewVideoThumbsItems.Visible = true;
			viewListFileItemCtrls.Visible = true;
            UpdateHistoryButtons();
			// Runs last because it reads both lists' counts after loading.
			UpdateFolderInfo();
		}

		/// <summary>
		/// Forwards a finished thumbnail, with its duration and size text, to the thumbnail list,
		/// which matches it by FileName.
		/// </summary>
		public void UpdatePicture(string FileName, System.Drawing.Image img, double duration, string widthHeight)
		{
			viewVideoThumbsItems.UpdatePicture(FileName, img, duration, widthHeight);
		}


		public void UpdateFolderInfo()
		{
			folderInfoBar1.DisplayTextFolderInfo1 = viewVideoThumbsItems.FilesCount.ToString() + " video clips.";
			// With 3 other files and 2 folders this reads "3 other file(s), 2 folder(s)". The
			// counts become text by string concatenation.
			folderInfoBar1.DisplayTextFolderInfo2 = (viewListFileItemCtrls.FilesCount + " other file(s), "  + viewListFileItemCtrls.FolderCount).ToString() + " folder(s)";
		}

		

		/// <summary>
		/// Maps the four history states onto the two buttons' Enabled flags. A state outside these
		/// four leaves both buttons as they were. Invalidate makes the bitmap buttons redraw in
		/// their new state.
		/// </summary>
		public void UpdateHistoryButtons()
		{
			Clip.Components.GlobalValues.HistoryButtonState state = ClipMaster.GlobalValues.GetHistoryButtonState();
			switch (state)
			{
				case Clip.Components.GlobalValues.HistoryButtonState.BackwardOn:
					bmbHistoryLeft.Enabled = true;
					bmbHistoryRight.Enabled = false;
					break;
	
				case Clip.Components.GlobalValues.HistoryButtonState.ForwardOn:
					bmbHistoryLeft.Enabled = false;
					bmbHistoryRight.Enabled = true;
					break;
				
				case Clip.Components.GlobalValues.HistoryButtonState.BothOff:
					bmbHistoryLeft.Enabled = false;
					bmbHistoryRight.Enabled = false;
					break;

				case Clip.Components.GlobalValues.HistoryButtonState.BothOn:
					bmbHistoryLeft.Enabled = true;
					bmbHistoryRight.Enabled = true;
					break;
			}
			bmbHistoryLeft.Invalidate();
			bmbHistoryRight.Invalidate();
		}
 
		/// <summary>
		/// Lays out from top to bottom: tab image, info bar, toolbar panel, then OuterPanel filling
		/// the rest with the scrollbar to its right. rightMargin is half the width outside the
		/// content area; for example, Width 632 with ContentArea_Width 600 gives 16.
		/// </summary>
		private void sizeAndPositionElements()
		{
			axSetUpEdges();
			int rightMargin = Convert.ToInt32((Width - ContentArea_Width) / 2f);
			int tabHeight = 2;

			//tab lables
			pbTab.Location = new Point(6, 1);
			pbTab.BringToFront();

			pbTab_L.Location = new Point(ContentArea_Left, pbTab.Top);
			pbTab_L.Height = pbTab.Height + tabHeight;
			pbTab_L.Width = pbTab.Left - ContentArea_Left;

			pbTab_R.Location = new Point(pbTab_L.Right, pbTab.Top);
			pbTab_R.Height = pbTab_L.Height;
			pbTab_R.Width = Width - pbTab_L.Right - rightMargin;

			//info bar
			folderInfoBar1.Location = new Point(pbTab.Right + 6, pbTab.Top);
			folderInfoBar1.Width = ContentArea_Width - pbTab.Right;
			folderInfoBar1.BringToFront();

			pnlMainControls.Location = new Point(ContentArea_Left, folderInfoBar1.Bottom);
			pnlMainControls.Width = ContentArea_Width;
			
			OuterPanel.Location = new Point(ContentArea_Left, pnlMainControls.Bottom);
			OuterPanel.Width = ContentArea_Width - axScrollbarPlus1.Width;
			// For example, Height 416, a 32-pixel toolbar, an info bar ending at 33 and a margin
			// of 16 give an OuterPanel height of 335.
			OuterPanel.Height = this.Height - pnlMainControls.Height - folderInfoBar1.Bottom - rightMargin;
		
			// The lists' Top values are not reset here. The resize handler starts the timer
			// afterwards, and its tick applies Value 0 to them.
			axScrollbarPlus1.Value = 0;
			axScrollbarPlus1.Top = OuterPanel.Top;
			axScrollbarPlus1.Left = OuterPanel.Right;
			axScrollbarPlus1.Size = new Size(axScrollbarPlus1.Width, OuterPanel.Height); 
			axScrollbarPlus1.Visible = true;
		}


		/// <summary>
		/// An expand or contract changes a list's height, so the lists are restacked from the top
		/// and the scroll range is recomputed.
		/// </summary>
		private void handleExpandContractEvent()
		{
			viewVideoThumbsItems.Top = 0;
			viewListFileItemCtrls.Top = viewVideoThumbsItems.Bottom;
			axScrollBarConfig();
		}

		/// <summary>
		/// Max is the overflow in pixels, so Value maps directly to how far the thumbnail list is
		/// pushed up. For example, 500 pixels of content in a 335-pixel panel give Max 165, while
		/// content that fits hides the scrollbar.
		/// </summary>
		private void axScrollBarConfig()
		{
			int contentsHeight = 0;
			contentsHeight += viewVideoThumbsItems.Height;
			contentsHeight += viewListFileItemCtrls.Height;
			if (contentsHeight <= OuterPanel.Height)
			{
				axScrollbarPlus1.Visible = false;
			}
			if ((contentsHeight - OuterPanel.Height) > 0)
			{
				axScrollbarPlus1.Visible = true;
				axScrollbarPlus1.Value = 0;
				axScrollbarPlus1.Max = (contentsHeight - OuterPanel.Height);
			}
		}


		/// <summary>
		/// Callers pass the same picture box as PB1, PB2 and PB3, so slots 1 to 3 share one image.
		/// </summary>
		private void setUpButtonCustom(CYSADEX.CustomControls.BitmapButton bmButton, 
			System.Windows.Forms.PictureBox PB0,
			System.Windows.Forms.PictureBox PB1,
			System.Windows.Forms.PictureBox PB2,
			System.Windows.Forms.PictureBox PB3,
			System.Windows.Forms.PictureBox PB4)
		{
			bmButton.TabIndex = 0;
			bmButton.LoadButtonImage(PB0.Image);
			bmButton.ImageRollover[0] = PB0.Image;
			bmButton.ImageRollover[1] = PB1.Image;
			bmButton.ImageRollover[2] = PB2.Image;
			bmButton.ImageRollover[3] = PB3.Image;
			bmButton.ImageRollover[4] = PB4.Image;
			bmButton.Click +=new EventHandler(Button_Click);
			pnlMainControls.Controls.Add(bmButton);
			bmButton.BringToFront();
		}


		/// <summary>
		/// newLocation must end with a separator because it is concatenated with the name directly.
		/// A free name is returned unchanged. Otherwise "Copy (1) name" through "Copy (30) name"
		/// are tried in order and the loop stops at the first one that does not exist.
		/// </summary>
		private string createValidName(string newLocation, string fName)
		{
			string name = string.Empty;
			if(File.Exists(newLocation + fName))
			{
				for (int i = 1; i <= 30; i++)
				{
					name = "Copy (" + i.ToString()+ ") " + fName;
					if(!File.Exists(newLocation + name)) {break;}
				}
			}
			else
			{
				name = fName;
			}
			return name;
		}


		/// <summary>
		/// action must be exactly "copy" or "move"; any other value does nothing. A failure on one
		/// file is reported and the loop goes on to the next file. A copy overwrites an existing
		/// target.
		/// </summary>
		private void MoveOrCopyFile(string[] selectedFiles, string newLocation, string action)
		{
			string fName = string.Empty;
			string newName = string.Empty;

			foreach (string s in selectedFiles)
			{
				
				fName = ToolKit.ExtractFileNameFromPath(s);
				newName = createValidName(newLocation, fName);
				// An empty file name leads createValidName to test only the folder path, which is
				// not a file, so it returns the empty name and that entry is skipped.
				if(newName != string.Empty)
				{
					if(action == "copy")
					{
						try{File.Copy(s, newLocation + newName, true);}
						catch{ MessageBox.Show("Unable to copy " + s); }
					}
					else if(action == "move")
					{
						try{File.Move(s, newLocation + newName);}
						catch{ MessageBox.Show("Unable to move " + s); }
					}
				}
			}
		}

		/// <summary>
		/// Lays out right to left from the open button, which sits 30 pixels from the panel's right
		/// edge. Next come a dotted line, the delete, move and copy group, a second dotted line,
		/// then unselect all and select all. The history buttons are anchored at the left.
		/// </summary>
		private void pnlMainControls_Resize(object sender, System.EventArgs e)
		{
			int spacer = 3;
			int xMarginLeft = 5;
			int yMargin = 8;
			
			bmbHistoryLeft.Location = new Point(xMarginLeft, 5);// top of bmb
			bmbHistoryRight.Location = new Point(bmbHistoryLeft.Right + spacer, bmbHistoryLeft.Top);
			Point upLeftOfHistoryRight = new Point(bmbHistoryRight.Right, bmbHistoryRight.Top);

			int xRightPositionTwoButtons = pnlMainControls.Width - bmbOpenSelected.Width - 30; 
			bmbOpenSelected.Location = new Point(xRightPositionTwoButtons, 5);

			pbDottedLineOne.Location = new Point(bmbOpenSelected.Left - (2 * spacer + pbDottedLineOne.Width), yMargin);

			// The group starts three button widths, four spacers and one line width left of the
			// line. With 25-pixel buttons, a spacer of 3 and a 3-pixel line, Delete sits 90 pixels
			// left of the line and Copy ends 9 pixels before it.
			bmbDFA_Delete.Location = new Point(pbDottedLineOne.Left - (3 * bmbDFA_Delete.Width + 4 * spacer + pbDottedLineOne.Width), yMargin);
			bmbDFA_Move.Location = new Point(bmbDFA_Delete.Right + spacer, yMargin);
			bmbDFA_Copy.Location = new Point(bmbDFA_Move.Right + spacer, yMargin);

			pbDottedLineTwo.Location = new Point(bmbDFA_Delete.Left - (2 * spacer + pbDottedLineTwo.Width), yMargin);

			bmbCheckAllUn.Location = new Point(pbDottedLineTwo.Left - (bmbCheckAllUn.Width + 2* spacer), yMargin);
			bmbCheckAll.Location = new Point(bmbCheckAllUn.Left - (bmbCheckAll.Width + spacer), yMargin);
		}


		/// <summary>
		/// Relays out the frame, lets each list rearrange itself to its new width and recomputes
		/// the range. The list repositioning is left to the next timer tick.
		/// </summary>
		private void ThumbViewerCtrl_Resize(object sender, System.EventArgs e)
		{
			sizeAndPositionElements();
			viewVideoThumbsItems.arrangeInnerPanel();
			viewListFileItemCtrls.arrangeInnerPanel();
			axScrollBarConfig();
			timerScrollBar.Enabled = true;
		}
        

		private void VT_EventLoadStandardPopupVideo(object sender, System.EventArgs e, String filePath, String fileName)
		{
		}
		/// <summary>
		/// Fills the damaged area and the basic edge into the memGraphics buffer, then copies the
		/// buffer to the screen. If double buffering is not possible, nothing is painted here.
		/// </summary>
		private void ThumbViewerCtrl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (memGraphics.CanDoubleBuffer())
			{
				using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(232, 233, 235)))
				{
					memGraphics.g.FillRectangle(backBrush,
						e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
				}
					

				paintBasicEdge(memGraphics.g);
				memGraphics.Render(e.Graphics);
			}		
		}

		/// <summary>
		/// Scroll and Change both only start the timer, so a burst of scrollbar events collapses
		/// into one repositioning on the next 50 ms tick.
		/// </summary>
		private void axScrollbarPlus1_Change(object sender, AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEvent e)
		{
			timerScrollBar.Enabled = true;
		}

		private void axScrollbarPlus1_Change(object sender, AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEvent e)
		{
			timerScrollBar.Enabled = true;
		}

		/// <summary>
		/// A one-shot tick: it applies the current Value to both lists and then turns itself off.
		/// </summary>
		private void timerScrollBar_Tick(object sender, EventArgs e)
		{
			viewVideoThumbsItems.Top = -axScrollbarPlus1.Value;
			viewListFileItemCtrls.Top = viewVideoThumbsItems.Bottom;
			timerScrollBar.Enabled = false;
		}

		/// <summary>
		/// Whatever the sort order, it is passed to ClipMaster.CreateSortFilter.
		/// </summary>
		private void menuDropDown_ChangeSortOrder(ClipMaster.SortOrderType SortOrder)
		{
			string FolderPath = string.Empty;
			if ((SortOrder != ClipMaster.SortOrderType.Name) && (SortOrder != ClipMaster.SortOrderType.Size) && (SortOrder != ClipMaster.SortOrderType.ModifiedDate))
			{
			}
			ClipMaster.CreateSortFilter(SortOrder);
		}

		/// <summary>
		/// Keeps both lists as wide as OuterPanel. Their heights come from the lists themselves.
		/// </summary>
		private void OuterPanel_Resize(object sender, System.EventArgs e)
		{
			viewVideoThumbsItems.Width = OuterPanel.Width;
			viewListFileItemCtrls.Width = OuterPanel.Width;
		}

		/// <summary>
		/// Every toolbar button shares this handler, and the checked items are read before the
		/// sender is tested. Splitting an empty selection yields one empty entry. The clip actions
		/// are enabled only while an item is checked.
		/// </summary>
		private void Button_Click(object sender, EventArgs e)
		{
			string selectedFiles = viewVideoThumbsItems.GetSelectItems();
			string[] fileArray = selectedFiles.Split('|');
			folderBrowserDialog1.SelectedPath = ClipMaster.GlobalValues.FolderCurrentPath;

			if (sender.Equals(bmbDFA_Delete))
			{
                string plural = string.Empty;
                // Two files give "Delete 2 clips?" and one gives "Delete 1 clip?".
                if (fileArray.Length > 1) { plural = "s"; }
                if (MessageBox.Show(this, "Delete " + fileArray.Length.ToString() + " clip" + plural + "?", "Delete Files", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    foreach (string s in fileArray)
                    {
                        // Each file that fails is reported on its own, and the loop continues.
                        try { File.Delete(s); }
                        catch { MessageBox.Show("Unable to delete " + s); }
                    }
                    // Reloads the current folder so that both lists and their counts reflect the
                    // change.
                    FileCache.StartLoadSequenceForDirectory(this, new EventArgs());
                }
			}
			else if(sender.Equals(bmbDFA_Copy))
			{
				folderBrowserDialog1.Description = "Select the folder to copy too.";
				if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					// The trailing separator lets MoveOrCopyFile join the folder and file name
					// directly.
					MoveOrCopyFile(fileArray, folderBrowserDialog1.SelectedPath + "\\", "copy");
					FileCache.StartLoadSequenceForDirectory(this, new EventArgs());
				}
			}
			else if(sender.Equals(bmbDFA_Move))
			{
				folderBrowserDialog1.Description = "Select the folder to move too.";
				if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					MoveOrCopyFile(fileArray, folderBrowserDialog1.SelectedPath + "\\", "move");
					FileCache.StartLoadSequenceForDirectory(this, new EventArgs());
				}
			}
			else if(sender.Equals(bmbOpenSelected))
			{
				// Opens the checked clips in a popup, then clears every check.
				viewVideoThumbsItems.LoadTheseVideos(fileArray, false);
                viewVideoThumbsItems.CheckedAllItems(false);
			}
			else if(sender.Equals(bmbHistoryLeft))
			{
				OnHistoryButtonClick(true);
			}
			else if(sender.Equals(bmbHistoryRight))
			{
				OnHistoryButtonClick(false);
			}
			else if(sender.Equals(bmbCheckAll))
			{
				viewVideoThumbsItems.CheckedAllItems(true);
			}
			else if(sender.Equals(bmbCheckAllUn))
			{
                viewVideoThumbsItems.CheckedAllItems(false);
			}
		}
		
		/// <summary>
		/// The delete, move, copy and open buttons are enabled exactly while at least one thumbnail
		/// is checked.
		/// </summary>
		private void viewVideoThumbsItems_OnCheckedChange(object sender, EventArgs e)
		{
			if(viewVideoThumbsItems.CheckIfAnyItemsSelected())
			{
				changeEnableStateButtons(true);
			}
			else
			{
				changeEnableStateButtons(false);
			}
		}

		private void changeEnableStateButtons(bool enable)
		{
			if(enable)
			{
				bmbDFA_Delete.Enabled = true;
				bmbDFA_Move.Enabled = true;
				bmbDFA_Copy.Enabled = true;
				bmbOpenSelected.Enabled = true;
			}
			else
			{
				bmbDFA_Delete.Enabled = false;
				bmbDFA_Move.Enabled = false;
				bmbDFA_Copy.Enabled = false;
				bmbOpenSelected.Enabled = false;
			}
		}

		private void viewListFileItemCtrls_OnFolderDoubleClick(string newDirectory)
		{
			OnFolderDoubleClick(newDirectory);
		}


		private void viewItems_OnExpandContract(object sender, EventArgs e)
		{
			handleExpandContractEvent();
		}

		/// <summary>
		/// Entering the Editing state sets the flag and records the sender. Any other state clears
		/// the flag but leaves ActiveObject as it was.
		/// </summary>
		private void viewVideoThumbsItems_OnSelectThumbTextBox(object sender, Clip.CustomControls.Mini.EditableTextBox.TextBoxStateType ST)
		{
  			if(ST == Clip.CustomControls.Mini.EditableTextBox.TextBoxStateType.Editing)
			{
				ActiveEditInprogress = true;
				ActiveObject = sender;
			}
			else
			{
				ActiveEditInprogress = false;
			}
		}
	}
}
