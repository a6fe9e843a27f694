/*
 * Builds a header bar out of bitmap buttons whose images come from hidden designer PictureBoxes,
 * so the constructor must run InitializeComponent before initailizeCustomControls reads those
 * images. Close, minimize and the two popup-mode buttons live inside panel1 and are laid out right
 * to left by panel1_Resize, while File, Help and buy-now sit on the control itself. One click
 * handler sends every button click to the right action: raising MenuDropDownEvent, launching the
 * store page, or flipping ClipMaster.GlobalValues.SAVEXML_MultiplePopups and repainting both popup
 * buttons. Pressing the left mouse button on the panel or its frame pieces hands a title-bar drag
 * to the main form.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

#endregion


namespace Clip.CustomControls {
	public partial class HeaderCtrl :BaseCtrl {
		#region Fileds
		CYSADEX.CustomControls.BitmapButton bmBuyNow = new CYSADEX.CustomControls.BitmapButton();
		
		/// <summary>
		/// Win32 message and hit-test code; together they make Windows treat a press as a click on
		/// the main form's caption.
		/// </summary>
		public  const int WM_NCLBUTTONDOWN=0xA1;
		public  const int HTCAPTION=0x2;
		#endregion
		#region WndProc Fields


		/// <summary>
		/// ReleaseCapture drops this control's mouse capture so the system can run its own
		/// window-move loop.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")] 
		public static extern bool ReleaseCapture(); 
		[System.Runtime.InteropServices.DllImport("user32.dll")] 
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		#endregion
		/// <summary>
		/// Backing delegate for MenuDropDownEvent; bmButton_Click calls it directly with the menu
		/// type and an anchor point.
		/// </summary>
		OnMenuDropDownEvent menuDropDownHandler;



		public event OnMenuDropDownEvent MenuDropDownEvent {
			add {
				menuDropDownHandler+=value;
			}
			remove {
				menuDropDownHandler-=value;
			}
		}

		bool showBuyNow = false;
		/// <summary>
		/// Write-only; showing the button also brings it to the front so the panel does not cover
		/// it.
		/// </summary>
		public bool ShowBuyNow {
			set{
				showBuyNow = value;
				if ( showBuyNow){
					bmBuyNow.Visible = true;
					bmBuyNow.BringToFront();
				}
				else{
					bmBuyNow.Visible = false;
				}
			}
		}


		public HeaderCtrl() {
			//
			// Required for Windows Form Designer support
			//
			
			InitializeComponent();

			initailizeCustomControls();
		}

		public CYSADEX.CustomControls.BitmapButton bmClose = new CYSADEX.CustomControls.BitmapButton();
		public CYSADEX.CustomControls.BitmapButton bmMin = new CYSADEX.CustomControls.BitmapButton();
		public CYSADEX.CustomControls.BitmapButton bmTopMenuFile = new CYSADEX.CustomControls.BitmapButton();
		public CYSADEX.CustomControls.BitmapButton bmTopMenuOptions = new CYSADEX.CustomControls.BitmapButton();		
		public CYSADEX.CustomControls.BitmapButton bmTopMenuHelp = new CYSADEX.CustomControls.BitmapButton();


		public CYSADEX.CustomControls.BitmapButton bmPopupOne = new CYSADEX.CustomControls.BitmapButton();
		public CYSADEX.CustomControls.BitmapButton bmPopupMulti = new CYSADEX.CustomControls.BitmapButton();

		public MainForm MainForm;

		public WindowStateType WindowState {
			set {
			}
		}


		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pbHelp;
		private System.Windows.Forms.PictureBox pbFile;
		private System.Windows.Forms.PictureBox pbBuyNow0;
		private System.Windows.Forms.PictureBox pbBuyNow1;
		private System.Windows.Forms.PictureBox pbBuyNow2;
		private System.Windows.Forms.PictureBox pbPoupOne_1;
		private System.Windows.Forms.PictureBox pbPoupOne_0;
		private System.Windows.Forms.PictureBox pbPoupMulti_1;
		private System.Windows.Forms.PictureBox pbPoupMulti_0;
		private System.Windows.Forms.PictureBox pbPoupMultiActive;
		private System.Windows.Forms.PictureBox pbPoupOneActive;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblPopupMode;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pbBlack6;
		private System.Windows.Forms.PictureBox pbBlack1;
		private System.Windows.Forms.PictureBox pbBlack4;
		private System.Windows.Forms.PictureBox pbBlack3;
		private System.Windows.Forms.PictureBox pbBlack7;
		private System.Windows.Forms.PictureBox pbBlack2;
		private System.Windows.Forms.PictureBox pbBlack5;
		private System.Windows.Forms.PictureBox pbBlack0;
		private System.Windows.Forms.PictureBox pbWindows5;
		private System.Windows.Forms.PictureBox pbWindows6;
		private System.Windows.Forms.PictureBox pbWindows7;
		private System.Windows.Forms.PictureBox pbWindows8;
		private System.Windows.Forms.PictureBox pbWindows9;
		private System.Windows.Forms.PictureBox pbWindows4;
		private System.Windows.Forms.PictureBox pbWindows3;
		private System.Windows.Forms.PictureBox pbWindows2;
		private System.Windows.Forms.PictureBox pbWindows1;
		private System.Windows.Forms.PictureBox pbWindows0;
		private System.Windows.Forms.PictureBox pbClose4;
		private System.Windows.Forms.PictureBox pbClose3;
		private System.Windows.Forms.PictureBox pbClose2;
		private System.Windows.Forms.PictureBox pbClose1;
		private System.Windows.Forms.PictureBox pbClose0;
		private System.Windows.Forms.PictureBox pbMin4;
		private System.Windows.Forms.PictureBox pbMin3;
		private System.Windows.Forms.PictureBox pbMin2;
		private System.Windows.Forms.PictureBox pbMin1;
		private System.Windows.Forms.PictureBox pbMin0;

		#endregion

		/// <summary>
		/// Images are copied from designer PictureBoxes that stay hidden, so those boxes act only
		/// as image stores. hGap is the horizontal spacing for the menu buttons: File starts at
		/// x=14, and Help starts 14 pixels after File's right edge.
		/// </summary>
		void initailizeCustomControls() {

			int hGap = 14;

			// Sets the bar to 35 pixels high, while HeaderCtrl_Resize keeps panel1 at 25.
			base.Height = 35;

			//Close
			bmClose.TabIndex=0;

			bmClose.LoadAllImagesStandardButton( pbClose0.Image, pbClose1.Image, pbClose2.Image, pbClose3.Image, pbClose4.Image ) ;
			
			// Buttons added to panel1 get their positions from panel1_Resize, not here.
			panel1.Controls.Add(bmClose);
			bmClose.Visible = true;
			bmClose.BringToFront();

			//Max
			this.WindowState = WindowStateType.Normal;

			//Min
			bmMin.TabIndex=0;
			
			bmMin.LoadAllImagesStandardButton(pbMin0.Image, pbMin1.Image, pbMin2.Image,pbMin3.Image,pbMin4.Image);
			
			panel1.Controls.Add(bmMin);
			bmMin.BringToFront();

			

			//Popup one and Multi
			bmPopupOne.LoadAllImagesStandardButton (
				pbPoupOne_0.Image,
				pbPoupOne_1.Image		                                   
				);
			panel1.Controls.Add(bmPopupOne);
			bmPopupOne.BringToFront();
			bmPopupOne.Click +=new EventHandler(bmButton_Click);

			bmPopupMulti.LoadAllImagesStandardButton (
				pbPoupMulti_0.Image,
				pbPoupMulti_1.Image		                                   
				);
			panel1.Controls.Add(bmPopupMulti);
			bmPopupMulti.BringToFront();
			bmPopupMulti.Click +=new EventHandler(bmButton_Click);


			//TopMenuFile
			bmTopMenuFile.LoadButtonImage(this.pbFile.Image);
			bmTopMenuFile.LoadOneImageStandardButton( this.pbFile.Image );
			bmTopMenuFile.Location = new Point(hGap,7);
			bmTopMenuFile.FlatStyle = FlatStyle.Flat;
			bmTopMenuFile.Click +=new EventHandler(bmButton_Click);
			// File, Help and buy-now are children of the control itself, not of panel1, so
			// panel1_Resize only sets the buy-now position relative to Help.
			this.Controls.Add( bmTopMenuFile );


			//TopMenuHelp
			bmTopMenuHelp.LoadButtonImage( this.pbHelp.Image );
			bmTopMenuHelp.LoadOneImageStandardButton( this.pbHelp.Image );
			bmTopMenuHelp.Location = new Point( bmTopMenuFile.Right + hGap, bmTopMenuFile.Top );
			bmTopMenuHelp.FlatStyle = FlatStyle.Flat;
			bmTopMenuHelp.Click +=new EventHandler(bmButton_Click);
			this.Controls.Add(bmTopMenuHelp);


			//BuyNow

			bmBuyNow.FlatStyle = FlatStyle.Flat;
			bmBuyNow.LoadAllImagesStandardButton( pbBuyNow0.Image, pbBuyNow1.Image, pbBuyNow2.Image ) ;
			bmBuyNow.FlatStyle = FlatStyle.Flat;
			bmBuyNow.Visible = false;
			bmBuyNow.Click +=new EventHandler(bmButton_Click);
			bmBuyNow.Cursor = Cursors.Hand;
			this.Controls.Add( bmBuyNow );

		}


		/// <summary>
		/// The button for the current mode gets a single fixed image, and the other button gets its
		/// two-image set back so it behaves as a clickable button. Callers run this after changing
		/// SAVEXML_MultiplePopups so both buttons match the flag.
		/// </summary>
		public void SetMultiPlayListButtonsDisplay() {
			if ( this.ClipMaster.GlobalValues.SAVEXML_MultiplePopups == true ) {
				bmPopupMulti.LoadOneImageStandardButton(pbPoupMultiActive.Image);
				bmPopupOne.LoadAllImagesStandardButton (
					pbPoupOne_0.Image,
					pbPoupOne_1.Image		                                   
					);
			}
			else {
				bmPopupOne.LoadOneImageStandardButton(pbPoupOneActive.Image);	
				bmPopupMulti.LoadAllImagesStandardButton (
					pbPoupMulti_0.Image,
					pbPoupMulti_1.Image		                                   
					);
			}
		}

		
		
		/// <summary>
		/// Tiles eight frame pieces clockwise around panel1: corners 0, 2, 4 and 6, with 1, 3, 5
		/// and 7 stretched between them. The corners take the size of their images. With a 416x25
		/// panel and 7x7 corners, the top and bottom edges become 402 wide and the side edges 25 -
		/// 14 = 11 tall. pbBlack0 must be placed first because every other piece is measured from
		/// it.
		/// </summary>
		void wrapPanelFrame() {
			int w = panel1.Width ;
			int h =  panel1.Height;
			//Topleft refer to panel location
			pbBlack0.Location = new Point( 0,0 );
			pbBlack1.Size = new Size( w - 2*pbBlack0.Width, pbBlack0.Height );
			pbBlack1.Location = new Point( pbBlack0.Right, pbBlack0.Top );
			pbBlack2.Location = new Point( pbBlack1.Right, pbBlack1.Top );
      
			pbBlack3.Size = new Size( pbBlack2.Width, h - 2*pbBlack1.Height );
			pbBlack3.Location = new Point( pbBlack2.Left, pbBlack2.Bottom );
      
			pbBlack4.Location = new Point( pbBlack3.Left, pbBlack3.Bottom );
      
			pbBlack5.Size = pbBlack1.Size;
			pbBlack5.Location = new Point( pbBlack0.Right, pbBlack4.Top );
      
			pbBlack6.Location = new Point( pbBlack0.Left, pbBlack5.Top );
      
			pbBlack7.Size = pbBlack3.Size;
			pbBlack7.Location = new Point( pbBlack0.Left, pbBlack0.Bottom );
      
		}
		
		/// <summary>
		/// Pins panel1 to a 25-pixel strip across the full width. It is sent to the back so File,
		/// Help and buy-now, which overlap it, are drawn above it.
		/// </summary>
		private void HeaderCtrl_Resize(object sender, System.EventArgs e) {
            panel1.Location = new Point(0, 0);
            panel1.Size = new Size(base.Width, 25);
			this.panel1.SendToBack();
		}


		private void btnSize_Click(object sender, System.EventArgs e) {
			if ( this.MainForm.WindowState == FormWindowState.Normal ) {
				this.MainForm.WindowState = FormWindowState.Maximized;
			}
			else {
				this.MainForm.WindowState = FormWindowState.Normal;
			}
		}




		/// <summary>
		/// Finds the button by reference comparison against each field.
		/// </summary>
		private void bmButton_Click(object sender, EventArgs e)
		{
			if( sender.Equals( this.bmTopMenuFile )) {
				// The anchor is the button's bottom-left corner in this control's coordinates, so
				// a dropdown can open directly below it.
				menuDropDownHandler(TypeTopMenuDropDown.File,new Point( bmTopMenuFile.Left, bmTopMenuFile.Bottom ));	
			}
			else if( sender.Equals(bmTopMenuOptions)) {
				menuDropDownHandler(TypeTopMenuDropDown.Options,new Point( bmTopMenuOptions.Left, bmTopMenuOptions.Bottom ));	
			}
			else if( sender.Equals( bmTopMenuHelp )) {
				menuDropDownHandler(TypeTopMenuDropDown.Help,new Point( bmTopMenuHelp.Left, bmTopMenuHelp.Bottom ));	
			}
			else if ( sender.Equals(bmBuyNow )) {
				// Any failure to start the browser is ignored, so a click can never throw out of
				// the handler.
				try{
					Process.Start("http://www.vendor.example/go/buynowclips.aspx");	
				}
				catch {
				}
			}
			else if ( sender.Equals(bmPopupOne)) {
				// Clicking either popup button sets the flag to that mode and then refreshes both
				// the header buttons and the popup's active indicator; clicking the mode that is
				// already active changes nothing but still repaints.
				if ( this.ClipMaster.GlobalValues.SAVEXML_MultiplePopups == true ) {
					this.ClipMaster.GlobalValues.SAVEXML_MultiplePopups = false;
				}
				this.SetMultiPlayListButtonsDisplay();
				this.ClipMaster.PopUpControl.UpdatePopupActiveIndicator();
			}
			else if ( sender.Equals( bmPopupMulti ) ) {
				if ( this.ClipMaster.GlobalValues.SAVEXML_MultiplePopups == false ) {
					this.ClipMaster.GlobalValues.SAVEXML_MultiplePopups = true;
				}
				this.SetMultiPlayListButtonsDisplay();
				this.ClipMaster.PopUpControl.UpdatePopupActiveIndicator();
			}
		}

		/// <summary>
		/// Redraws the frame, then chains the buttons leftward from the right edge: Close sits 5
		/// pixels from the edge, Min 3 pixels left of Close, Multi 10 pixels left of Min, One 3
		/// pixels left of Multi, and the "Popup Mode &gt;" label flush against One. Each position
		/// depends on the one before it, so the order matters.
		/// </summary>
		private void panel1_Resize(object sender, System.EventArgs e)
		{
			this.wrapPanelFrame( );

			this.bmClose.Location = new Point( panel1.Width - bmClose.Width - 5, 5 );
			this.bmMin.Location = new Point( bmClose.Left - bmMin.Width - 3, bmClose.Top );


			this.bmPopupMulti.Location = new Point( bmMin.Left - bmPopupMulti.Width - 10, 2 );//popUpMultiPlay
			this.bmPopupOne.Location = new Point( bmPopupMulti.Left - bmPopupOne.Width - 3, 2 );//popUpSinglePlay

			this.lblPopupMode.Location = new Point( this.bmPopupOne.Left - this.lblPopupMode.Width, bmPopupOne.Top + 3 );//popupLabel
	
			this.bmBuyNow.Location = new Point(this.bmTopMenuHelp.Right + 6, 2 );
		}

		/// <summary>
		/// Also wired to the label and frame pieces so that dragging from any of them moves the
		/// window. The message goes to ClipMaster.MainForm, not to the MainForm field.
		/// </summary>
		private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{     
				ReleaseCapture();
				SendMessage(this.ClipMaster.MainForm.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
			}
		}

		private void HeaderCtrl_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Not called from this control, so the tooltips appear only after an outside caller runs
		/// it.
		/// </summary>
		public void SetupToolTips()
		{
			this.toolTip1.SetToolTip ( this.bmPopupOne, "Show videos in a single popup" );
			this.toolTip1.SetToolTip ( this.bmPopupMulti, "Open videos in new popups" );
		}

		/// <summary>
		/// Values passed to MenuDropDownEvent subscribers to say which menu to open.
		/// </summary>
		public enum TypeTopMenuDropDown {
			File = 0,
			Options = 1,
			Help = 2,
		}

		public enum WindowStateType {
			Maximum = 0,
			Normal = 1,
		}
	
	}
}
