/*
 * Provides a skinned base panel whose frame is assembled from picture pieces: a plain border, a
 * single end tab on the right or left, or two switchable tabs. The picture boxes carry the images
 * and the geometry. The axSetUp methods size and place them for the chosen TabType and record the
 * inner ContentArea rectangle. The paint methods then read each box's image, location and size and
 * draw them onto a supplied Graphics. Setting SelectTabType loads tab-button images and hides the
 * pieces. Setting SelectTabState reloads the images, re-runs the layout and repaints. The double
 * buffer is rebuilt on Load and on every Resize.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Clip.CustomControls
{
	/// <summary>
	/// Hosts the frame pieces as hidden PictureBox children and keeps the button images, the layout
	/// and the painting in step with selectTabType and tabState.
	/// </summary>
	public class BaseCtrl : UserControl, IMessageFilter
	{	
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONUP = 0x202;

		#region Components part
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Inner rectangle left free by the frame, in client coordinates; only axSetUpEdges and
		/// axSetUpDoubleTabEdges assign these, so they hold zero or stale values until one of them
		/// runs after the last resize.
		/// </summary>
		protected int ContentArea_Width;
		protected int ContentArea_Height;
		protected int ContentArea_Top;
		protected int ContentArea_Left;
		/// <summary>
		/// Rollover image sets for the two tab buttons, slots 0 to 4 each; the Alt sets go to the
		/// tab that is not selected while in double-tab mode (see axSwitchDoubleTabs).
		/// </summary>
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_1;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_0;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_2;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_3;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_4;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_4;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_3;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_2;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_1;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_0;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_4Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_2Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_1Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_0Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_3Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_2Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_0Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonLeft_3Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_4Alt;
		protected System.Windows.Forms.PictureBox pbTabButtonRight_1Alt;

		/// <summary>
		/// Edge pieces around the frame: 0, 1 and 2 run along the top, 3 is the right column, 4 is
		/// the bottom-right corner, 5 is the bottom strip, 6 is the bottom-left corner and 7 is the
		/// left column, as the layout code places them.
		/// </summary>
		public System.Windows.Forms.PictureBox pbEdgePicture7;
		public System.Windows.Forms.PictureBox pbEdgePicture6;
		public System.Windows.Forms.PictureBox pbEdgePicture5;
		public System.Windows.Forms.PictureBox pbEdgePicture4;
		public System.Windows.Forms.PictureBox pbEdgePicture3;
		public System.Windows.Forms.PictureBox pbEdgePicture2;
		public System.Windows.Forms.PictureBox pbEdgePicture1;
		public System.Windows.Forms.PictureBox pbEdgePicture0;
		/// <summary>
		/// Off-screen buffer recreated at the current client size by Rebuffer, BaseCtrl_Load and
		/// BaseCtrl_Resize.
		/// </summary>
		protected DBGraphics memGraphics;
		protected CYSADEX.ToolKit ToolKit = new CYSADEX.ToolKit();

		/// <summary>
		/// Three pieces of the left end tab: A at x = 0, B widened to 110 under the tab button, and
		/// C after B.
		/// </summary>
		public System.Windows.Forms.PictureBox pbLeftEndTab_0C;
		public System.Windows.Forms.PictureBox pbLeftEndTab_0B;
		public System.Windows.Forms.PictureBox pbLeftEndTab_0A;

		/// <summary>
		/// Three pieces of the right end tab, laid out A, B (fixed 110 wide) and C, so that C ends
		/// flush with the right edge of the control.
		/// </summary>
		public System.Windows.Forms.PictureBox pbRighEndTab_2A;
		public System.Windows.Forms.PictureBox pbRighEndTab_2B;
		public System.Windows.Forms.PictureBox pbRighEndTab_2C;
		/// <summary>
		/// Pieces of the double-tab header; each tab has On and Off variants, and tabState decides
		/// which variant is positioned and painted.
		/// </summary>
		public System.Windows.Forms.PictureBox pbDT_LeftStrechter;
		public System.Windows.Forms.PictureBox pbDT_LeftCorner;
		public System.Windows.Forms.PictureBox pbDT_RightStrechter;
		public System.Windows.Forms.PictureBox pbDT_RightCorner;
		public System.Windows.Forms.PictureBox pbDT_LTab_LeftCorner_On;
		public System.Windows.Forms.PictureBox pbDT_LTab_Center_On;
		public System.Windows.Forms.PictureBox pbDT_LTab_RightCorner_On;
		public System.Windows.Forms.PictureBox pbDT_RTab_RightCorner_On;
		public System.Windows.Forms.PictureBox pbDT_RTab_Center_On;
		public System.Windows.Forms.PictureBox pbDT_RTab_LeftCorner_On;
		public System.Windows.Forms.PictureBox pbDT_LTab_BetweenTabs;
		public System.Windows.Forms.PictureBox pbDT_RTab_RightCorner_Off;
		public System.Windows.Forms.PictureBox pbDT_RTab_Center_Off;
		public System.Windows.Forms.PictureBox pbDT_RTab_LeftCorner_Off;
		public System.Windows.Forms.PictureBox pbDT_LTab_RightCorner_Off;
		public System.Windows.Forms.PictureBox pbDT_LTab_Center_Off;
		public System.Windows.Forms.PictureBox pbDT_LTab_LeftCorner_Off;

		public ClipMaster ClipMaster;
		public Components.ObjectControl ObjControl;
		public Components.FileCache	FileCache;

		/// <summary>
		/// Chooses which frame axSetUpEdges builds and which paint method applies; NoEdge leaves
		/// the whole control as content area.
		/// </summary>
		public enum TabType {NoEdge, BasicEdge, SingleTabRight,  DoubleTab, SingleTabLeft};
		/// <summary>
		/// The setter loads button images and hides pieces but does not lay out or repaint; call
		/// axSetUpEdges and Invalidate afterwards, or set SelectTabState, which does both.
		/// </summary>
		public TabType SelectTabType
		{
			get
			{return selectTabType;}
			set
			{
				selectTabType = value;
				// BasicEdge returns here, so its edge pictures stay visible as child controls;
				// NoEdge matches no branch below and changes nothing but the field.
				if (selectTabType == TabType.BasicEdge)
					return;
				if (selectTabType == TabType.SingleTabRight)
				{ // Show the right side end tab
					// Hiding the pieces leaves them as image and geometry carriers only, so the
					// frame is drawn solely by paintSingleTab rather than shown as child controls.
					tabButtonRight.Visible = true;
					axSetUpSingleTab();
					pbRighEndTab_2A.Visible = false;
					pbRighEndTab_2B.Visible = false;
					pbRighEndTab_2C.Visible = false;
					pbEdgePicture0.Visible = false;
					pbEdgePicture1.Visible = false;
					pbEdgePicture2.Visible = false;
					pbEdgePicture3.Visible = false;
					pbEdgePicture4.Visible = false;
					pbEdgePicture5.Visible = false;
					pbEdgePicture6.Visible = false;
					pbEdgePicture7.Visible = false;
					// Done
				}
				else if (selectTabType == TabType.SingleTabLeft)
				{ // Show the left side end tab
					// The left end tab also uses tabButtonRight; axSetUpEdges places it over
					// pbLeftEndTab_0B in this mode.
					tabButtonRight.Visible = true;
					axSetUpSingleTab();
					pbLeftEndTab_0A.Visible = false;
					pbLeftEndTab_0B.Visible = false;
					pbLeftEndTab_0C.Visible = false;
					pbEdgePicture0.Visible = false;
					pbEdgePicture1.Visible = false;
					pbEdgePicture2.Visible = false;
					pbEdgePicture3.Visible = false;
					pbEdgePicture4.Visible = false;
					pbEdgePicture5.Visible = false;
					pbEdgePicture6.Visible = false;
					pbEdgePicture7.Visible = false;
					// Done
				}
				else if (selectTabType == TabType.DoubleTab)
				{// Show the left and right side tab
					// Loads both buttons' image sets for the current tabState before the pieces
					// are hidden; axSetUpDoubleTabEdges later sets Visible false on every DT piece
					// again, including the two set true here.
					axSwitchDoubleTabs();

					pbDT_LeftCorner.Visible = false;            
					pbDT_LeftStrechter.Visible = false;        
					pbDT_LTab_BetweenTabs.Visible = false;   
					pbDT_LTab_RightCorner_Off.Visible = false;
					pbDT_LTab_LeftCorner_On.Visible = false;   
					pbDT_LTab_RightCorner_On.Visible = false;  
					pbDT_LTab_LeftCorner_Off.Visible = false;  
					pbDT_LTab_Center_Off.Visible = false;      
					pbDT_LTab_Center_On.Visible = false;       
					pbDT_RTab_LeftCorner_Off.Visible = false;  
					pbDT_RTab_LeftCorner_On.Visible = false;   
					pbDT_RTab_RightCorner_Off.Visible = true;  
					pbDT_RTab_RightCorner_On.Visible = false;  
					pbDT_RTab_Center_Off.Visible = true;       
					pbDT_RTab_Center_On.Visible = false;       
					pbDT_RightCorner.Visible = false;          
					pbDT_RightStrechter.Visible = false;       
					pbEdgePicture0.Visible = false;
					pbEdgePicture1.Visible = false;
					pbEdgePicture2.Visible = false;
					pbEdgePicture3.Visible = false;
					pbEdgePicture4.Visible = false;
					pbEdgePicture5.Visible = false;
					pbEdgePicture6.Visible = false;
					pbEdgePicture7.Visible = false;
				}
			}
		}
		/// <summary>
		/// Selects the extra mirrored draw done by the paint loops: Horizontal flips the image
		/// across the piece's width, Vertical across its height, and NoStrecht draws it once.
		/// </summary>
		public enum StrechtImage 
		{
			Horizontal, 
				Vertical,
				NoStrecht

		};

		/// <summary>
		/// Which of the two double tabs is selected; it decides both the On/Off piece variants and
		/// which button gets the Alt image set.
		/// </summary>
		public enum TabState
		{
			LeftOn,
			RightOn
		};
		#endregion
	
		#region Code
		/// <summary>
		/// Setting the state reloads button images first, then re-runs the layout for the current
		/// TabType, then invalidates, so the next paint sees matching images and geometry.
		/// </summary>
		public TabState SelectTabState
		{
			get
			{return tabState;}
			set
			{
				tabState = value;
				axSwitchDoubleTabs();
				axSetUpEdges();
				Invalidate();
			}
		}

		/// <summary>
		/// Starts as LeftOn, so a double-tab control shows the left tab selected until
		/// SelectTabState is set.
		/// </summary>
		TabState tabState = TabState.LeftOn;
		protected TabType selectTabType = TabType.NoEdge;

		/// <summary>
		/// Created with the control but added to Controls only in BaseCtrl_Load, and kept hidden
		/// until the double-tab layout or the SelectTabType setter makes it visible.
		/// </summary>
		protected CYSADEX.CustomControls.BitmapButton tabButtonLeft = new CYSADEX.CustomControls.BitmapButton();
		protected CYSADEX.CustomControls.BitmapButton tabButtonRight = new CYSADEX.CustomControls.BitmapButton();

		public BaseCtrl()
		{
		
			InitializeComponent();
			memGraphics = new DBGraphics();

		}

		/// <summary>
		/// Stores TT straight into the field before the designer setup, bypassing the SelectTabType
		/// setter, so no button images are loaded and no pieces are hidden by this constructor.
		/// </summary>
		public BaseCtrl(TabType TT)
		{
			selectTabType = TT;
			InitializeComponent();
			memGraphics = new DBGraphics();
		}

	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer-built placeholders: all pieces start with DimGray or gray backgrounds and fixed
		/// 16x16 or 56x24 sizes, and only pictureBox1 receives an image here; AutoSize boxes take
		/// their image's size once an image is assigned, and the axSetUp methods overwrite
		/// positions for the active TabType.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseCtrl));
			this.pbEdgePicture7 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture6 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture5 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture4 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture3 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture2 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture1 = new System.Windows.Forms.PictureBox();
			this.pbEdgePicture0 = new System.Windows.Forms.PictureBox();
			this.pbRighEndTab_2A = new System.Windows.Forms.PictureBox();
			this.pbRighEndTab_2B = new System.Windows.Forms.PictureBox();
			this.pbRighEndTab_2C = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_LeftCorner_On = new System.Windows.Forms.PictureBox();
			this.pbDT_LeftStrechter = new System.Windows.Forms.PictureBox();
			this.pbDT_LeftCorner = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_Center_On = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_RightCorner_On = new System.Windows.Forms.PictureBox();
			this.pbDT_RightStrechter = new System.Windows.Forms.PictureBox();
			this.pbDT_RTab_RightCorner_On = new System.Windows.Forms.PictureBox();
			this.pbDT_RTab_Center_On = new System.Windows.Forms.PictureBox();
			this.pbDT_RTab_LeftCorner_On = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_BetweenTabs = new System.Windows.Forms.PictureBox();
			this.pbDT_RightCorner = new System.Windows.Forms.PictureBox();
			this.pbDT_RTab_RightCorner_Off = new System.Windows.Forms.PictureBox();
			this.pbDT_RTab_Center_Off = new System.Windows.Forms.PictureBox();
			this.pbDT_RTab_LeftCorner_Off = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_RightCorner_Off = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_Center_Off = new System.Windows.Forms.PictureBox();
			this.pbDT_LTab_LeftCorner_Off = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_1 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_0 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_2 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_3 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_4 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_4 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_3 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_2 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_1 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_0 = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_4Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_3Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_2Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_1Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonLeft_0Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_4Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_3Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_2Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_1Alt = new System.Windows.Forms.PictureBox();
			this.pbTabButtonRight_0Alt = new System.Windows.Forms.PictureBox();
			this.pbLeftEndTab_0C = new System.Windows.Forms.PictureBox();
			this.pbLeftEndTab_0B = new System.Windows.Forms.PictureBox();
			this.pbLeftEndTab_0A = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pbEdgePicture7
			// 
			this.pbEdgePicture7.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture7.Location = new System.Drawing.Point(8, 32);
			this.pbEdgePicture7.Name = "pbEdgePicture7";
			this.pbEdgePicture7.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbEdgePicture7.TabIndex = 26;
			this.pbEdgePicture7.TabStop = false;
			// 
			// pbEdgePicture6
			// 
			this.pbEdgePicture6.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture6.Location = new System.Drawing.Point(8, 56);
			this.pbEdgePicture6.Name = "pbEdgePicture6";
			this.pbEdgePicture6.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbEdgePicture6.TabIndex = 25;
			this.pbEdgePicture6.TabStop = false;
			// 
			// pbEdgePicture5
			// 
			this.pbEdgePicture5.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture5.Location = new System.Drawing.Point(32, 56);
			this.pbEdgePicture5.Name = "pbEdgePicture5";
			this.pbEdgePicture5.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbEdgePicture5.TabIndex = 24;
			this.pbEdgePicture5.TabStop = false;
			// 
			// pbEdgePicture4
			// 
			this.pbEdgePicture4.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture4.Location = new System.Drawing.Point(56, 56);
			this.pbEdgePicture4.Name = "pbEdgePicture4";
			this.pbEdgePicture4.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbEdgePicture4.TabIndex = 23;
			this.pbEdgePicture4.TabStop = false;
			// 
			// pbEdgePicture3
			// 
			this.pbEdgePicture3.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture3.Location = new System.Drawing.Point(56, 32);
			this.pbEdgePicture3.Name = "pbEdgePicture3";
			this.pbEdgePicture3.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbEdgePicture3.TabIndex = 22;
			this.pbEdgePicture3.TabStop = false;
			// 
			// pbEdgePicture2
			// 
			this.pbEdgePicture2.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture2.Location = new System.Drawing.Point(56, 8);
			this.pbEdgePicture2.Name = "pbEdgePicture2";
			this.pbEdgePicture2.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbEdgePicture2.TabIndex = 21;
			this.pbEdgePicture2.TabStop = false;
			// 
			// pbEdgePicture1
			// 
			this.pbEdgePicture1.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture1.Location = new System.Drawing.Point(32, 8);
			this.pbEdgePicture1.Name = "pbEdgePicture1";
			this.pbEdgePicture1.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbEdgePicture1.TabIndex = 20;
			this.pbEdgePicture1.TabStop = false;
			// 
			// pbEdgePicture0
			// 
			this.pbEdgePicture0.BackColor = System.Drawing.Color.DimGray;
			this.pbEdgePicture0.Location = new System.Drawing.Point(8, 8);
			this.pbEdgePicture0.Name = "pbEdgePicture0";
			this.pbEdgePicture0.Size = new System.Drawing.Size(16, 16);
			this.pbEdgePicture0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbEdgePicture0.TabIndex = 19;
			this.pbEdgePicture0.TabStop = false;
			// 
			// pbRighEndTab_2A
			// 
			this.pbRighEndTab_2A.BackColor = System.Drawing.Color.DimGray;
			this.pbRighEndTab_2A.Location = new System.Drawing.Point(176, 16);
			this.pbRighEndTab_2A.Name = "pbRighEndTab_2A";
			this.pbRighEndTab_2A.Size = new System.Drawing.Size(16, 16);
			this.pbRighEndTab_2A.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbRighEndTab_2A.TabIndex = 27;
			this.pbRighEndTab_2A.TabStop = false;
			this.pbRighEndTab_2A.Visible = false;
			// 
			// pbRighEndTab_2B
			// 
			this.pbRighEndTab_2B.BackColor = System.Drawing.Color.DimGray;
			this.pbRighEndTab_2B.Location = new System.Drawing.Point(200, 16);
			this.pbRighEndTab_2B.Name = "pbRighEndTab_2B";
			this.pbRighEndTab_2B.Size = new System.Drawing.Size(16, 16);
			this.pbRighEndTab_2B.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbRighEndTab_2B.TabIndex = 28;
			this.pbRighEndTab_2B.TabStop = false;
			this.pbRighEndTab_2B.Visible = false;
			// 
			// pbRighEndTab_2C
			// 
			this.pbRighEndTab_2C.BackColor = System.Drawing.Color.DimGray;
			this.pbRighEndTab_2C.Location = new System.Drawing.Point(224, 16);
			this.pbRighEndTab_2C.Name = "pbRighEndTab_2C";
			this.pbRighEndTab_2C.Size = new System.Drawing.Size(16, 16);
			this.pbRighEndTab_2C.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbRighEndTab_2C.TabIndex = 29;
			this.pbRighEndTab_2C.TabStop = false;
			this.pbRighEndTab_2C.Visible = false;
			// 
			// pbDT_LTab_LeftCorner_On
			// 
			this.pbDT_LTab_LeftCorner_On.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_LeftCorner_On.Location = new System.Drawing.Point(160, 56);
			this.pbDT_LTab_LeftCorner_On.Name = "pbDT_LTab_LeftCorner_On";
			this.pbDT_LTab_LeftCorner_On.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_LeftCorner_On.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_LTab_LeftCorner_On.TabIndex = 32;
			this.pbDT_LTab_LeftCorner_On.TabStop = false;
			this.pbDT_LTab_LeftCorner_On.Visible = false;
			// 
			// pbDT_LeftStrechter
			// 
			this.pbDT_LeftStrechter.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LeftStrechter.Location = new System.Drawing.Point(136, 56);
			this.pbDT_LeftStrechter.Name = "pbDT_LeftStrechter";
			this.pbDT_LeftStrechter.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LeftStrechter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDT_LeftStrechter.TabIndex = 31;
			this.pbDT_LeftStrechter.TabStop = false;
			this.pbDT_LeftStrechter.Visible = false;
			// 
			// pbDT_LeftCorner
			// 
			this.pbDT_LeftCorner.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LeftCorner.Location = new System.Drawing.Point(112, 56);
			this.pbDT_LeftCorner.Name = "pbDT_LeftCorner";
			this.pbDT_LeftCorner.Size = new System.Drawing.Size(9, 36);
			this.pbDT_LeftCorner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_LeftCorner.TabIndex = 30;
			this.pbDT_LeftCorner.TabStop = false;
			this.pbDT_LeftCorner.Visible = false;
			// 
			// pbDT_LTab_Center_On
			// 
			this.pbDT_LTab_Center_On.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_Center_On.Location = new System.Drawing.Point(184, 56);
			this.pbDT_LTab_Center_On.Name = "pbDT_LTab_Center_On";
			this.pbDT_LTab_Center_On.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_Center_On.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDT_LTab_Center_On.TabIndex = 34;
			this.pbDT_LTab_Center_On.TabStop = false;
			this.pbDT_LTab_Center_On.Visible = false;
			// 
			// pbDT_LTab_RightCorner_On
			// 
			this.pbDT_LTab_RightCorner_On.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_RightCorner_On.Location = new System.Drawing.Point(208, 56);
			this.pbDT_LTab_RightCorner_On.Name = "pbDT_LTab_RightCorner_On";
			this.pbDT_LTab_RightCorner_On.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_RightCorner_On.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_LTab_RightCorner_On.TabIndex = 35;
			this.pbDT_LTab_RightCorner_On.TabStop = false;
			this.pbDT_LTab_RightCorner_On.Visible = false;
			// 
			// pbDT_RightStrechter
			// 
			this.pbDT_RightStrechter.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RightStrechter.Location = new System.Drawing.Point(328, 56);
			this.pbDT_RightStrechter.Name = "pbDT_RightStrechter";
			this.pbDT_RightStrechter.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RightStrechter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDT_RightStrechter.TabIndex = 43;
			this.pbDT_RightStrechter.TabStop = false;
			this.pbDT_RightStrechter.Visible = false;
			// 
			// pbDT_RTab_RightCorner_On
			// 
			this.pbDT_RTab_RightCorner_On.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RTab_RightCorner_On.Location = new System.Drawing.Point(304, 56);
			this.pbDT_RTab_RightCorner_On.Name = "pbDT_RTab_RightCorner_On";
			this.pbDT_RTab_RightCorner_On.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RTab_RightCorner_On.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_RTab_RightCorner_On.TabIndex = 42;
			this.pbDT_RTab_RightCorner_On.TabStop = false;
			this.pbDT_RTab_RightCorner_On.Visible = false;
			// 
			// pbDT_RTab_Center_On
			// 
			this.pbDT_RTab_Center_On.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RTab_Center_On.Location = new System.Drawing.Point(280, 56);
			this.pbDT_RTab_Center_On.Name = "pbDT_RTab_Center_On";
			this.pbDT_RTab_Center_On.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RTab_Center_On.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDT_RTab_Center_On.TabIndex = 41;
			this.pbDT_RTab_Center_On.TabStop = false;
			this.pbDT_RTab_Center_On.Visible = false;
			// 
			// pbDT_RTab_LeftCorner_On
			// 
			this.pbDT_RTab_LeftCorner_On.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RTab_LeftCorner_On.Location = new System.Drawing.Point(256, 56);
			this.pbDT_RTab_LeftCorner_On.Name = "pbDT_RTab_LeftCorner_On";
			this.pbDT_RTab_LeftCorner_On.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RTab_LeftCorner_On.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_RTab_LeftCorner_On.TabIndex = 40;
			this.pbDT_RTab_LeftCorner_On.TabStop = false;
			this.pbDT_RTab_LeftCorner_On.Visible = false;
			// 
			// pbDT_LTab_BetweenTabs
			// 
			this.pbDT_LTab_BetweenTabs.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_BetweenTabs.Location = new System.Drawing.Point(232, 56);
			this.pbDT_LTab_BetweenTabs.Name = "pbDT_LTab_BetweenTabs";
			this.pbDT_LTab_BetweenTabs.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_BetweenTabs.TabIndex = 39;
			this.pbDT_LTab_BetweenTabs.TabStop = false;
			this.pbDT_LTab_BetweenTabs.Visible = false;
			// 
			// pbDT_RightCorner
			// 
			this.pbDT_RightCorner.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RightCorner.Location = new System.Drawing.Point(352, 56);
			this.pbDT_RightCorner.Name = "pbDT_RightCorner";
			this.pbDT_RightCorner.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RightCorner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_RightCorner.TabIndex = 47;
			this.pbDT_RightCorner.TabStop = false;
			this.pbDT_RightCorner.Visible = false;
			// 
			// pbDT_RTab_RightCorner_Off
			// 
			this.pbDT_RTab_RightCorner_Off.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RTab_RightCorner_Off.Location = new System.Drawing.Point(304, 80);
			this.pbDT_RTab_RightCorner_Off.Name = "pbDT_RTab_RightCorner_Off";
			this.pbDT_RTab_RightCorner_Off.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RTab_RightCorner_Off.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_RTab_RightCorner_Off.TabIndex = 56;
			this.pbDT_RTab_RightCorner_Off.TabStop = false;
			this.pbDT_RTab_RightCorner_Off.Visible = false;
			// 
			// pbDT_RTab_Center_Off
			// 
			this.pbDT_RTab_Center_Off.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RTab_Center_Off.Location = new System.Drawing.Point(280, 80);
			this.pbDT_RTab_Center_Off.Name = "pbDT_RTab_Center_Off";
			this.pbDT_RTab_Center_Off.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RTab_Center_Off.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDT_RTab_Center_Off.TabIndex = 55;
			this.pbDT_RTab_Center_Off.TabStop = false;
			this.pbDT_RTab_Center_Off.Visible = false;
			// 
			// pbDT_RTab_LeftCorner_Off
			// 
			this.pbDT_RTab_LeftCorner_Off.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_RTab_LeftCorner_Off.Location = new System.Drawing.Point(256, 80);
			this.pbDT_RTab_LeftCorner_Off.Name = "pbDT_RTab_LeftCorner_Off";
			this.pbDT_RTab_LeftCorner_Off.Size = new System.Drawing.Size(16, 16);
			this.pbDT_RTab_LeftCorner_Off.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_RTab_LeftCorner_Off.TabIndex = 54;
			this.pbDT_RTab_LeftCorner_Off.TabStop = false;
			this.pbDT_RTab_LeftCorner_Off.Visible = false;
			// 
			// pbDT_LTab_RightCorner_Off
			// 
			this.pbDT_LTab_RightCorner_Off.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_RightCorner_Off.Location = new System.Drawing.Point(208, 80);
			this.pbDT_LTab_RightCorner_Off.Name = "pbDT_LTab_RightCorner_Off";
			this.pbDT_LTab_RightCorner_Off.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_RightCorner_Off.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_LTab_RightCorner_Off.TabIndex = 52;
			this.pbDT_LTab_RightCorner_Off.TabStop = false;
			this.pbDT_LTab_RightCorner_Off.Visible = false;
			// 
			// pbDT_LTab_Center_Off
			// 
			this.pbDT_LTab_Center_Off.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_Center_Off.Location = new System.Drawing.Point(184, 80);
			this.pbDT_LTab_Center_Off.Name = "pbDT_LTab_Center_Off";
			this.pbDT_LTab_Center_Off.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_Center_Off.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDT_LTab_Center_Off.TabIndex = 51;
			this.pbDT_LTab_Center_Off.TabStop = false;
			this.pbDT_LTab_Center_Off.Visible = false;
			// 
			// pbDT_LTab_LeftCorner_Off
			// 
			this.pbDT_LTab_LeftCorner_Off.BackColor = System.Drawing.Color.DimGray;
			this.pbDT_LTab_LeftCorner_Off.Location = new System.Drawing.Point(160, 80);
			this.pbDT_LTab_LeftCorner_Off.Name = "pbDT_LTab_LeftCorner_Off";
			this.pbDT_LTab_LeftCorner_Off.Size = new System.Drawing.Size(16, 16);
			this.pbDT_LTab_LeftCorner_Off.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDT_LTab_LeftCorner_Off.TabIndex = 50;
			this.pbDT_LTab_LeftCorner_Off.TabStop = false;
			this.pbDT_LTab_LeftCorner_Off.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(304, 104);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(40, 40);
			this.pictureBox1.TabIndex = 57;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// pbTabButtonLeft_1
			// 
			this.pbTabButtonLeft_1.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonLeft_1.Location = new System.Drawing.Point(16, 120);
			this.pbTabButtonLeft_1.Name = "pbTabButtonLeft_1";
			this.pbTabButtonLeft_1.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_1.TabIndex = 63;
			this.pbTabButtonLeft_1.TabStop = false;
			this.pbTabButtonLeft_1.Visible = false;
			// 
			// pbTabButtonLeft_0
			// 
			this.pbTabButtonLeft_0.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonLeft_0.Location = new System.Drawing.Point(8, 112);
			this.pbTabButtonLeft_0.Name = "pbTabButtonLeft_0";
			this.pbTabButtonLeft_0.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_0.TabIndex = 62;
			this.pbTabButtonLeft_0.TabStop = false;
			this.pbTabButtonLeft_0.Visible = false;
			// 
			// pbTabButtonLeft_2
			// 
			this.pbTabButtonLeft_2.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonLeft_2.Location = new System.Drawing.Point(32, 128);
			this.pbTabButtonLeft_2.Name = "pbTabButtonLeft_2";
			this.pbTabButtonLeft_2.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_2.TabIndex = 65;
			this.pbTabButtonLeft_2.TabStop = false;
			this.pbTabButtonLeft_2.Visible = false;
			// 
			// pbTabButtonLeft_3
			// 
			this.pbTabButtonLeft_3.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonLeft_3.Location = new System.Drawing.Point(40, 136);
			this.pbTabButtonLeft_3.Name = "pbTabButtonLeft_3";
			this.pbTabButtonLeft_3.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_3.TabIndex = 66;
			this.pbTabButtonLeft_3.TabStop = false;
			this.pbTabButtonLeft_3.Visible = false;
			// 
			// pbTabButtonLeft_4
			// 
			this.pbTabButtonLeft_4.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonLeft_4.Location = new System.Drawing.Point(56, 144);
			this.pbTabButtonLeft_4.Name = "pbTabButtonLeft_4";
			this.pbTabButtonLeft_4.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_4.TabIndex = 67;
			this.pbTabButtonLeft_4.TabStop = false;
			this.pbTabButtonLeft_4.Visible = false;
			// 
			// pbTabButtonRight_4
			// 
			this.pbTabButtonRight_4.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonRight_4.Location = new System.Drawing.Point(160, 144);
			this.pbTabButtonRight_4.Name = "pbTabButtonRight_4";
			this.pbTabButtonRight_4.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_4.TabIndex = 72;
			this.pbTabButtonRight_4.TabStop = false;
			this.pbTabButtonRight_4.Visible = false;
			// 
			// pbTabButtonRight_3
			// 
			this.pbTabButtonRight_3.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonRight_3.Location = new System.Drawing.Point(144, 136);
			this.pbTabButtonRight_3.Name = "pbTabButtonRight_3";
			this.pbTabButtonRight_3.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_3.TabIndex = 71;
			this.pbTabButtonRight_3.TabStop = false;
			this.pbTabButtonRight_3.Visible = false;
			// 
			// pbTabButtonRight_2
			// 
			this.pbTabButtonRight_2.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonRight_2.Location = new System.Drawing.Point(136, 128);
			this.pbTabButtonRight_2.Name = "pbTabButtonRight_2";
			this.pbTabButtonRight_2.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_2.TabIndex = 70;
			this.pbTabButtonRight_2.TabStop = false;
			this.pbTabButtonRight_2.Visible = false;
			// 
			// pbTabButtonRight_1
			// 
			this.pbTabButtonRight_1.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonRight_1.Location = new System.Drawing.Point(120, 120);
			this.pbTabButtonRight_1.Name = "pbTabButtonRight_1";
			this.pbTabButtonRight_1.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_1.TabIndex = 69;
			this.pbTabButtonRight_1.TabStop = false;
			this.pbTabButtonRight_1.Visible = false;
			// 
			// pbTabButtonRight_0
			// 
			this.pbTabButtonRight_0.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonRight_0.Location = new System.Drawing.Point(112, 112);
			this.pbTabButtonRight_0.Name = "pbTabButtonRight_0";
			this.pbTabButtonRight_0.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_0.TabIndex = 68;
			this.pbTabButtonRight_0.TabStop = false;
			this.pbTabButtonRight_0.Visible = false;
			// 
			// pbTabButtonLeft_4Alt
			// 
			this.pbTabButtonLeft_4Alt.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonLeft_4Alt.Location = new System.Drawing.Point(112, 208);
			this.pbTabButtonLeft_4Alt.Name = "pbTabButtonLeft_4Alt";
			this.pbTabButtonLeft_4Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_4Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_4Alt.TabIndex = 77;
			this.pbTabButtonLeft_4Alt.TabStop = false;
			this.pbTabButtonLeft_4Alt.Visible = false;
			// 
			// pbTabButtonLeft_3Alt
			// 
			this.pbTabButtonLeft_3Alt.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonLeft_3Alt.Location = new System.Drawing.Point(96, 200);
			this.pbTabButtonLeft_3Alt.Name = "pbTabButtonLeft_3Alt";
			this.pbTabButtonLeft_3Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_3Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_3Alt.TabIndex = 76;
			this.pbTabButtonLeft_3Alt.TabStop = false;
			this.pbTabButtonLeft_3Alt.Visible = false;
			// 
			// pbTabButtonLeft_2Alt
			// 
			this.pbTabButtonLeft_2Alt.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonLeft_2Alt.Location = new System.Drawing.Point(88, 192);
			this.pbTabButtonLeft_2Alt.Name = "pbTabButtonLeft_2Alt";
			this.pbTabButtonLeft_2Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_2Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_2Alt.TabIndex = 75;
			this.pbTabButtonLeft_2Alt.TabStop = false;
			this.pbTabButtonLeft_2Alt.Visible = false;
			// 
			// pbTabButtonLeft_1Alt
			// 
			this.pbTabButtonLeft_1Alt.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonLeft_1Alt.Location = new System.Drawing.Point(72, 184);
			this.pbTabButtonLeft_1Alt.Name = "pbTabButtonLeft_1Alt";
			this.pbTabButtonLeft_1Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_1Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_1Alt.TabIndex = 74;
			this.pbTabButtonLeft_1Alt.TabStop = false;
			this.pbTabButtonLeft_1Alt.Visible = false;
			// 
			// pbTabButtonLeft_0Alt
			// 
			this.pbTabButtonLeft_0Alt.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonLeft_0Alt.Location = new System.Drawing.Point(64, 176);
			this.pbTabButtonLeft_0Alt.Name = "pbTabButtonLeft_0Alt";
			this.pbTabButtonLeft_0Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonLeft_0Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonLeft_0Alt.TabIndex = 73;
			this.pbTabButtonLeft_0Alt.TabStop = false;
			this.pbTabButtonLeft_0Alt.Visible = false;
			// 
			// pbTabButtonRight_4Alt
			// 
			this.pbTabButtonRight_4Alt.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonRight_4Alt.Location = new System.Drawing.Point(232, 208);
			this.pbTabButtonRight_4Alt.Name = "pbTabButtonRight_4Alt";
			this.pbTabButtonRight_4Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_4Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_4Alt.TabIndex = 82;
			this.pbTabButtonRight_4Alt.TabStop = false;
			this.pbTabButtonRight_4Alt.Visible = false;
			// 
			// pbTabButtonRight_3Alt
			// 
			this.pbTabButtonRight_3Alt.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonRight_3Alt.Location = new System.Drawing.Point(216, 200);
			this.pbTabButtonRight_3Alt.Name = "pbTabButtonRight_3Alt";
			this.pbTabButtonRight_3Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_3Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_3Alt.TabIndex = 81;
			this.pbTabButtonRight_3Alt.TabStop = false;
			this.pbTabButtonRight_3Alt.Visible = false;
			// 
			// pbTabButtonRight_2Alt
			// 
			this.pbTabButtonRight_2Alt.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonRight_2Alt.Location = new System.Drawing.Point(208, 192);
			this.pbTabButtonRight_2Alt.Name = "pbTabButtonRight_2Alt";
			this.pbTabButtonRight_2Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_2Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_2Alt.TabIndex = 80;
			this.pbTabButtonRight_2Alt.TabStop = false;
			this.pbTabButtonRight_2Alt.Visible = false;
			// 
			// pbTabButtonRight_1Alt
			// 
			this.pbTabButtonRight_1Alt.BackColor = System.Drawing.Color.DarkGray;
			this.pbTabButtonRight_1Alt.Location = new System.Drawing.Point(192, 184);
			this.pbTabButtonRight_1Alt.Name = "pbTabButtonRight_1Alt";
			this.pbTabButtonRight_1Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_1Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_1Alt.TabIndex = 79;
			this.pbTabButtonRight_1Alt.TabStop = false;
			this.pbTabButtonRight_1Alt.Visible = false;
			// 
			// pbTabButtonRight_0Alt
			// 
			this.pbTabButtonRight_0Alt.BackColor = System.Drawing.Color.Silver;
			this.pbTabButtonRight_0Alt.Location = new System.Drawing.Point(184, 176);
			this.pbTabButtonRight_0Alt.Name = "pbTabButtonRight_0Alt";
			this.pbTabButtonRight_0Alt.Size = new System.Drawing.Size(56, 24);
			this.pbTabButtonRight_0Alt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTabButtonRight_0Alt.TabIndex = 78;
			this.pbTabButtonRight_0Alt.TabStop = false;
			this.pbTabButtonRight_0Alt.Visible = false;
			// 
			// pbLeftEndTab_0C
			// 
			this.pbLeftEndTab_0C.BackColor = System.Drawing.Color.DimGray;
			this.pbLeftEndTab_0C.Location = new System.Drawing.Point(136, 16);
			this.pbLeftEndTab_0C.Name = "pbLeftEndTab_0C";
			this.pbLeftEndTab_0C.Size = new System.Drawing.Size(16, 16);
			this.pbLeftEndTab_0C.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbLeftEndTab_0C.TabIndex = 85;
			this.pbLeftEndTab_0C.TabStop = false;
			this.pbLeftEndTab_0C.Visible = false;
			// 
			// pbLeftEndTab_0B
			// 
			this.pbLeftEndTab_0B.BackColor = System.Drawing.Color.DimGray;
			this.pbLeftEndTab_0B.Location = new System.Drawing.Point(112, 16);
			this.pbLeftEndTab_0B.Name = "pbLeftEndTab_0B";
			this.pbLeftEndTab_0B.Size = new System.Drawing.Size(16, 16);
			this.pbLeftEndTab_0B.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLeftEndTab_0B.TabIndex = 84;
			this.pbLeftEndTab_0B.TabStop = false;
			this.pbLeftEndTab_0B.Visible = false;
			// 
			// pbLeftEndTab_0A
			// 
			this.pbLeftEndTab_0A.BackColor = System.Drawing.Color.DimGray;
			this.pbLeftEndTab_0A.Location = new System.Drawing.Point(88, 16);
			this.pbLeftEndTab_0A.Name = "pbLeftEndTab_0A";
			this.pbLeftEndTab_0A.Size = new System.Drawing.Size(16, 16);
			this.pbLeftEndTab_0A.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbLeftEndTab_0A.TabIndex = 83;
			this.pbLeftEndTab_0A.TabStop = false;
			this.pbLeftEndTab_0A.Visible = false;
			// 
			// BaseCtrl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(233)), ((System.Byte)(235)));
			this.Controls.Add(this.pbLeftEndTab_0C);
			this.Controls.Add(this.pbLeftEndTab_0B);
			this.Controls.Add(this.pbLeftEndTab_0A);
			this.Controls.Add(this.pbTabButtonRight_4Alt);
			this.Controls.Add(this.pbTabButtonRight_3Alt);
			this.Controls.Add(this.pbTabButtonRight_2Alt);
			this.Controls.Add(this.pbTabButtonRight_1Alt);
			this.Controls.Add(this.pbTabButtonRight_0Alt);
			this.Controls.Add(this.pbTabButtonLeft_4Alt);
			this.Controls.Add(this.pbTabButtonLeft_3Alt);
			this.Controls.Add(this.pbTabButtonLeft_2Alt);
			this.Controls.Add(this.pbTabButtonLeft_1Alt);
			this.Controls.Add(this.pbTabButtonLeft_0Alt);
			this.Controls.Add(this.pbTabButtonRight_4);
			this.Controls.Add(this.pbTabButtonRight_3);
			this.Controls.Add(this.pbTabButtonRight_2);
			this.Controls.Add(this.pbTabButtonRight_1);
			this.Controls.Add(this.pbTabButtonRight_0);
			this.Controls.Add(this.pbTabButtonLeft_4);
			this.Controls.Add(this.pbTabButtonLeft_3);
			this.Controls.Add(this.pbTabButtonLeft_2);
			this.Controls.Add(this.pbTabButtonLeft_1);
			this.Controls.Add(this.pbTabButtonLeft_0);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pbDT_RTab_RightCorner_Off);
			this.Controls.Add(this.pbDT_RTab_Center_Off);
			this.Controls.Add(this.pbDT_RTab_LeftCorner_Off);
			this.Controls.Add(this.pbDT_LTab_RightCorner_Off);
			this.Controls.Add(this.pbDT_LTab_Center_Off);
			this.Controls.Add(this.pbDT_LTab_LeftCorner_Off);
			this.Controls.Add(this.pbDT_RightCorner);
			this.Controls.Add(this.pbDT_RightStrechter);
			this.Controls.Add(this.pbDT_RTab_RightCorner_On);
			this.Controls.Add(this.pbDT_RTab_Center_On);
			this.Controls.Add(this.pbDT_RTab_LeftCorner_On);
			this.Controls.Add(this.pbDT_LTab_BetweenTabs);
			this.Controls.Add(this.pbDT_LTab_RightCorner_On);
			this.Controls.Add(this.pbDT_LTab_Center_On);
			this.Controls.Add(this.pbDT_LTab_LeftCorner_On);
			this.Controls.Add(this.pbDT_LeftStrechter);
			this.Controls.Add(this.pbDT_LeftCorner);
			this.Controls.Add(this.pbRighEndTab_2C);
			this.Controls.Add(this.pbRighEndTab_2B);
			this.Controls.Add(this.pbRighEndTab_2A);
			this.Controls.Add(this.pbEdgePicture7);
			this.Controls.Add(this.pbEdgePicture6);
			this.Controls.Add(this.pbEdgePicture5);
			this.Controls.Add(this.pbEdgePicture4);
			this.Controls.Add(this.pbEdgePicture3);
			this.Controls.Add(this.pbEdgePicture2);
			this.Controls.Add(this.pbEdgePicture1);
			this.Controls.Add(this.pbEdgePicture0);
			this.Name = "BaseCtrl";
			this.Size = new System.Drawing.Size(392, 240);
			this.Resize += new System.EventHandler(this.BaseCtrl_Resize);
			this.Load += new System.EventHandler(this.BaseCtrl_Load);
			this.ResumeLayout(false);
		}
		#endregion

	
		/// <summary>
		/// Replaces the buffer with one matching the current client size; it needs a valid window
		/// handle because it calls CreateGraphics.
		/// </summary>
		public void Rebuffer() 
		{                                              
			memGraphics.CreateDoubleBuffer(CreateGraphics(),
				ClientRectangle.Width,
				ClientRectangle.Height);
            
		}
		/// <summary>
		/// Runs once the handle exists, which is why the buffer and the two tab buttons are created
		/// here rather than in the constructor.
		/// </summary>
		private void BaseCtrl_Load(object sender, System.EventArgs e)
		{
			
			memGraphics.CreateDoubleBuffer(CreateGraphics(),
				ClientRectangle.Width,
				ClientRectangle.Height);
			// Both buttons stay hidden until a tab layout sets Visible; the single space keeps
			// their Text non-empty.
			this.tabButtonLeft.Visible = false;
			this.tabButtonRight.Visible = false;
			this.tabButtonLeft.TabIndex = 0;
			this.tabButtonLeft.Text = " ";
			this.tabButtonRight.TabIndex = 0;
			this.tabButtonRight.Text = " ";

			// Adding the buttons after all picture pieces and calling BringToFront keeps them
			// above every frame piece in z-order.
			this.Controls.Add(this.tabButtonLeft);
			this.Controls.Add(this.tabButtonRight);
			this.tabButtonLeft.BringToFront();
			this.tabButtonRight.BringToFront();
			// The handlers bound here have empty bodies.
			this.tabButtonLeft.Click += new System.EventHandler(this.tabButtonLeft_Click);
			this.tabButtonRight.Click += new System.EventHandler(this.tabButtonRight_Click);

			// The middle piece of the right end tab stretches to its assigned width, while the two
			// end pieces keep their image size.
			this.pbRighEndTab_2A.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbRighEndTab_2B.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbRighEndTab_2C.SizeMode = PictureBoxSizeMode.AutoSize;
			pbRighEndTab_2A.Image = pbRighEndTab_2A.Image;
			pbRighEndTab_2B.Image = pbRighEndTab_2B.Image;
			pbRighEndTab_2B.BackgroundImage = pbRighEndTab_2B.Image;


			pbRighEndTab_2C.Image = pbRighEndTab_2C.Image;
			pbRighEndTab_2A.Parent= this;
			pbRighEndTab_2B.Parent= this;
			pbRighEndTab_2C.Parent= this;
		}
		/// <summary>
		/// Copies the five right-button images into tabButtonRight only when the first one exists;
		/// with no image in pbTabButtonRight_0 the button keeps whatever it had.
		/// </summary>
		private void axSetUpSingleTab()
		{
			if (this.pbTabButtonRight_0.Image != null) 
			{ 
				this.tabButtonRight.LoadButtonImage(pbTabButtonRight_0.Image);
				this.tabButtonRight.ImageRollover[0] = this.pbTabButtonRight_0.Image;
				this.tabButtonRight.ImageRollover[1] = this.pbTabButtonRight_1.Image;
				this.tabButtonRight.ImageRollover[2] = this.pbTabButtonRight_2.Image;
				this.tabButtonRight.ImageRollover[3] = this.pbTabButtonRight_3.Image;
				this.tabButtonRight.ImageRollover[4] = this.pbTabButtonRight_4.Image;
			}
		}
		/// <summary>
		/// Lays the double-tab header out left to right, each piece placed at the previous piece's
		/// Right, then sizes the frame sides and bottom and records the content area; selectTabType
		/// must be DoubleTab for axSetUpEdges to reach it.
		/// </summary>
		private void axSetUpDoubleTabEdges()
		{  // Left Corner Setting --- We are using intergers instead of hardcoded numbers to be safe
			// The two tab centres are fixed at 110 pixels, the gap between tabs is 1 pixel, and
			// the buttons sit 6 pixels below the top of their tab centre.
			int LeftMostTop = 0, LeftMostLeft = 0;
			int TabCenter_WidthLEFT = 110;	// This is the center part of the tab length
			int TabCenter_WidthRIGHT = 110; // This is the center part of the tab length
			int LineWidth = 1;           // This is the distancce between left and right tabs
			int ButtonTopPosition = 6;
			// Every piece is hidden first; painting reads only each box's Image, Location and
			// Size, so none needs to be visible.
			pbDT_LeftCorner.Visible			= false;
			pbDT_LeftStrechter.Visible		= false;
			pbDT_LTab_LeftCorner_On.Visible	= false;
			pbDT_LTab_Center_On.Visible		= false;
			pbDT_LTab_RightCorner_On.Visible= false;
			pbDT_LTab_BetweenTabs.Visible	= false;
			pbDT_RTab_LeftCorner_Off.Visible= false;
			pbDT_RTab_Center_Off.Visible	= false;
			pbDT_RTab_Center_Off.Visible	= false;
			pbDT_RTab_RightCorner_Off.Visible= false;
			pbDT_RightCorner.Visible		= false;
			pbDT_RightStrechter.Visible		= false;
			pbEdgePicture3.Visible			= false;
			pbEdgePicture4.Visible			= false;
			pbEdgePicture5.Visible			= false;
			pbEdgePicture6.Visible			= false;
			pbEdgePicture7.Visible			= false;
			// Left edge / Dooble Tabs
			pbDT_LeftCorner.Location = new System.Drawing.Point(LeftMostLeft, LeftMostTop);
			pbDT_LeftStrechter.Location = new System.Drawing.Point(pbDT_LeftCorner.Right, pbDT_LeftCorner.Top);
			// Sums every fixed-width part of the header so the two stretchers can split what is
			// left: with corners 9 wide and the four tab corners 8 wide, the sum is 9 + 110 + 110
			// + 1 + 9 + 32 = 271.
			int StrechtWidth = pbDT_LeftCorner.Width + TabCenter_WidthLEFT + TabCenter_WidthRIGHT + LineWidth + pbDT_RightCorner.Width;
			if (tabState == TabState.LeftOn)
			{
				StrechtWidth += pbDT_LTab_LeftCorner_On.Width + pbDT_LTab_RightCorner_On.Width + pbDT_RTab_LeftCorner_Off.Width + pbDT_RTab_RightCorner_Off.Width;
			}
			else
			{
				StrechtWidth += pbDT_LTab_LeftCorner_Off.Width + pbDT_LTab_RightCorner_Off.Width + pbDT_RTab_LeftCorner_On.Width + pbDT_RTab_RightCorner_On.Width;
			}
			// Width minus the fixed parts is the free space for both stretchers; with Width 392
			// and the sum 271 it is 121, and a control narrower than the fixed parts gives a
			// negative value here.
			StrechtWidth = Width- StrechtWidth;
			// Convert.ToInt32 rounds half to even, so 121 / 2 = 60.5 gives Left_Tab = 60, and
			// Right_Tab takes the remainder of 61, which keeps the total exact.
			int Left_Tab = (Convert.ToInt32(StrechtWidth/2f));
			int Right_Tab = StrechtWidth-Left_Tab;
			
			pbDT_LeftStrechter.Size = new System.Drawing.Size(Left_Tab, pbDT_LeftCorner.Height);
			pbDT_RightStrechter.Size = new System.Drawing.Size(Right_Tab, pbDT_LeftCorner.Height);

			// The selected tab uses its On pieces and the other its Off pieces; the chain of Right
			// coordinates carries every piece and the right stretcher along with the left
			// stretcher's width.
			if (tabState == TabState.LeftOn)
			{
				pbDT_LTab_LeftCorner_On.Location = new System.Drawing.Point(pbDT_LeftStrechter.Right, pbDT_LeftStrechter.Top);
				pbDT_LTab_Center_On.Size = new System.Drawing.Size(TabCenter_WidthLEFT, pbDT_LTab_LeftCorner_On.Height);
				pbDT_LTab_Center_On.Location = new System.Drawing.Point(pbDT_LTab_LeftCorner_On.Right, pbDT_LTab_LeftCorner_On.Top);
				pbDT_LTab_RightCorner_On.Location = new System.Drawing.Point(pbDT_LTab_Center_On.Right, pbDT_LTab_Center_On.Top);
				pbDT_LTab_BetweenTabs.Size = new System.Drawing.Size(LineWidth, pbDT_LTab_RightCorner_On.Height);
				pbDT_LTab_BetweenTabs.Location = new System.Drawing.Point(pbDT_LTab_RightCorner_On.Right, pbDT_LTab_RightCorner_On.Top);
				// Now the right side
				pbDT_RTab_LeftCorner_Off.Location = new System.Drawing.Point(pbDT_LTab_BetweenTabs.Right, pbDT_LTab_BetweenTabs.Top);
				pbDT_RTab_Center_Off.Size = new System.Drawing.Size(TabCenter_WidthRIGHT, pbDT_RTab_LeftCorner_Off.Height);
				pbDT_RTab_Center_Off.Location = new System.Drawing.Point(pbDT_RTab_LeftCorner_Off.Right, pbDT_RTab_LeftCorner_Off.Top);
				pbDT_RTab_RightCorner_Off.Location = new System.Drawing.Point(pbDT_RTab_Center_Off.Right, pbDT_RTab_Center_Off.Top);
				pbDT_RightStrechter.Location = new System.Drawing.Point(pbDT_RTab_RightCorner_Off.Right, pbDT_RTab_RightCorner_Off.Top);
				// Move the TAB Buttons with the Center Part of the Tabs
				tabButtonLeft.Left = pbDT_LTab_Center_On.Left;
				tabButtonLeft.Top  = pbDT_LTab_Center_On.Top + ButtonTopPosition;

				tabButtonRight.Left = pbDT_RTab_Center_Off.Left;
				tabButtonRight.Top  = pbDT_RTab_Center_Off.Top + ButtonTopPosition;

			}
			else
			{
				pbDT_LTab_LeftCorner_Off.Location = new System.Drawing.Point(pbDT_LeftStrechter.Right, pbDT_LeftStrechter.Top);
				pbDT_LTab_Center_Off.Size = new System.Drawing.Size(TabCenter_WidthLEFT, pbDT_LTab_LeftCorner_Off.Height);
				pbDT_LTab_Center_Off.Location = new System.Drawing.Point(pbDT_LTab_LeftCorner_Off.Right, pbDT_LTab_LeftCorner_Off.Top);
				pbDT_LTab_RightCorner_Off.Location = new System.Drawing.Point(pbDT_LTab_Center_Off.Right, pbDT_LTab_Center_Off.Top);
				pbDT_LTab_BetweenTabs.Size = new System.Drawing.Size(LineWidth, pbDT_LTab_RightCorner_Off.Height);
				pbDT_LTab_BetweenTabs.Location = new System.Drawing.Point(pbDT_LTab_RightCorner_Off.Right, pbDT_LTab_RightCorner_Off.Top);
				// Now the right side
				pbDT_RTab_LeftCorner_On.Location = new System.Drawing.Point(pbDT_LTab_BetweenTabs.Right, pbDT_LTab_BetweenTabs.Top);
				pbDT_RTab_Center_On.Size = new System.Drawing.Size(TabCenter_WidthRIGHT, pbDT_RTab_LeftCorner_On.Height);
				pbDT_RTab_Center_On.Location = new System.Drawing.Point(pbDT_RTab_LeftCorner_On.Right, pbDT_RTab_LeftCorner_On.Top);
				pbDT_RTab_RightCorner_On.Location = new System.Drawing.Point(pbDT_RTab_Center_On.Right, pbDT_RTab_Center_On.Top);
				pbDT_RightStrechter.Location = new System.Drawing.Point(pbDT_RTab_RightCorner_On.Right, pbDT_RTab_RightCorner_On.Top);
				// Move the TAB Buttons with the Center Part of the Tabs
				tabButtonLeft.Left = pbDT_LTab_Center_Off.Left;
				tabButtonLeft.Top  = pbDT_LTab_Center_Off.Top + ButtonTopPosition;
				
				tabButtonRight.Left = pbDT_RTab_Center_On.Left;
				tabButtonRight.Top  = pbDT_RTab_Center_On.Top + ButtonTopPosition;			
			}

			// The right corner ends the header chain; with the example widths it starts at 392 - 9
			// = 383, so the header fills the full Width.
			pbDT_RightCorner.Location = new System.Drawing.Point(pbDT_RightStrechter.Right, pbDT_RightStrechter.Top);
		
			// The right column hangs below the right corner and matches its width.
			pbEdgePicture3.Top = pbDT_RightCorner.Bottom;
			pbEdgePicture3.Left = pbDT_RightCorner.Left;
			pbEdgePicture3.Width = pbDT_RightCorner.Width;
		
			// The column height leaves room for the header and the bottom corner, for example 240
			// - 36 - 16 = 188.
			pbEdgePicture3.Height = Height-pbDT_RightCorner.Height-pbEdgePicture4.Height;
		
			pbEdgePicture4.Top = pbEdgePicture3.Bottom;
			pbEdgePicture4.Left = pbEdgePicture3.Left;
		
			// The bottom strip spans between the two header corners: with Width 392 and both
			// corners 9 wide it is 374.
			pbEdgePicture5.Width = Width - pbDT_LeftCorner.Width - pbDT_RightCorner.Width;
			pbEdgePicture5.Height = pbEdgePicture4.Height;
			pbEdgePicture5.Left = pbDT_LeftCorner.Right;
			pbEdgePicture5.Top = pbEdgePicture4.Top;
		
			pbEdgePicture7.Left = pbDT_LeftCorner.Left;
			pbEdgePicture7.Top = pbDT_LeftCorner.Bottom;
			pbEdgePicture7.Width = pbDT_LeftCorner.Width;
			pbEdgePicture7.Height = pbEdgePicture3.Height;
			pbEdgePicture6.Left = pbEdgePicture7.Left;
			pbEdgePicture6.Top = pbEdgePicture7.Bottom;
			// The content area starts below and right of the left header corner and takes the
			// bottom strip's width and the right column's height.
			ContentArea_Top = pbDT_LeftCorner.Bottom;
			ContentArea_Left = pbDT_LeftCorner.Right;
			ContentArea_Width = pbEdgePicture5.Width;
			ContentArea_Height = pbEdgePicture3.Height;
			this.tabButtonLeft.Visible = true;
			this.tabButtonRight.Visible = true;
		}
		/// <summary>
		/// Gives the selected tab's button the plain image set and the other button the Alt set,
		/// swapping both when tabState is RightOn; each set is copied only when its slot-0 picture
		/// holds an image.
		/// </summary>
		private void axSwitchDoubleTabs()
		{
			
			if (tabState == TabState.LeftOn) 
			{
				if (this.pbTabButtonLeft_0.Image != null) 
				{ 
					this.tabButtonLeft.LoadButtonImage(pbTabButtonLeft_0.Image);
					this.tabButtonLeft.ImageRollover[0] = this.pbTabButtonLeft_0.Image;
					this.tabButtonLeft.ImageRollover[1] = this.pbTabButtonLeft_1.Image;
					this.tabButtonLeft.ImageRollover[2] = this.pbTabButtonLeft_2.Image;
					this.tabButtonLeft.ImageRollover[3] = this.pbTabButtonLeft_3.Image;
					this.tabButtonLeft.ImageRollover[4] = this.pbTabButtonLeft_4.Image;
				}
				if (this.pbTabButtonRight_0Alt.Image != null) 
				{ 
					this.tabButtonRight.LoadButtonImage(pbTabButtonRight_0Alt.Image);
					this.tabButtonRight.ImageRollover[0] = this.pbTabButtonRight_0Alt.Image;
					this.tabButtonRight.ImageRollover[1] = this.pbTabButtonRight_1Alt.Image;
					this.tabButtonRight.ImageRollover[2] = this.pbTabButtonRight_2Alt.Image;
					this.tabButtonRight.ImageRollover[3] = this.pbTabButtonRight_3Alt.Image;
					this.tabButtonRight.ImageRollover[4] = this.pbTabButtonRight_4Alt.Image;
				}
			}	
			else
			{
				if (this.pbTabButtonLeft_0Alt.Image != null) 
				{ 
					this.tabButtonLeft.LoadButtonImage(pbTabButtonLeft_0Alt.Image);
					this.tabButtonLeft.ImageRollover[0] = this.pbTabButtonLeft_0Alt.Image;
					this.tabButtonLeft.ImageRollover[1] = this.pbTabButtonLeft_1Alt.Image;
					this.tabButtonLeft.ImageRollover[2] = this.pbTabButtonLeft_2Alt.Image;
					this.tabButtonLeft.ImageRollover[3] = this.pbTabButtonLeft_3Alt.Image;
					this.tabButtonLeft.ImageRollover[4] = this.pbTabButtonLeft_4Alt.Image;
				}
				if (this.pbTabButtonRight_0.Image != null) 
				{ 
					this.tabButtonRight.LoadButtonImage(pbTabButtonRight_0.Image);
					this.tabButtonRight.ImageRollover[0] = this.pbTabButtonRight_0.Image;
					this.tabButtonRight.ImageRollover[1] = this.pbTabButtonRight_1.Image;
					this.tabButtonRight.ImageRollover[2] = this.pbTabButtonRight_2.Image;
					this.tabButtonRight.ImageRollover[3] = this.pbTabButtonRight_3.Image;
					this.tabButtonRight.ImageRollover[4] = this.pbTabButtonRight_4.Image;
				}
			}
		}

		/// <summary>
		/// Takes a snapshot of the box's current image reference, location and size together with
		/// how the paint loop should mirror it.
		/// </summary>
		private pictureBoxData extractPictureBoxData(PictureBox pb, BaseCtrl.StrechtImage si)
		{
			pictureBoxData xTractor = new pictureBoxData();
			xTractor.Img = pb.Image;
			xTractor.Loc = pb.Location;
			xTractor.Siz = pb.Size;
			xTractor.StrecthIt = si;
			return xTractor;
		}

		/// <summary>
		/// Rebuilds the buffer at the new client size and repaints; any exception in this block is
		/// swallowed, and then Invalidate is skipped as well.
		/// </summary>
		private void BaseCtrl_Resize(object sender, System.EventArgs e)
		{
			try
			{
				memGraphics.CreateDoubleBuffer(CreateGraphics(),
					ClientRectangle.Width,
					ClientRectangle.Height);
				Invalidate();
			}
			catch{}
		}

		/// <summary>
		/// Plain holder for one piece to draw; StrecthIt defaults to NoStrecht when not set.
		/// </summary>
		private class pictureBoxData
		{
			public Point Loc;
			public Size Siz;
			public Image Img;
			public BaseCtrl.StrechtImage StrecthIt = BaseCtrl.StrechtImage.NoStrecht;
		}

		/// <summary>
		/// Fills all 16 slots: eleven header pieces chosen by SelectTabState, then the right
		/// column, bottom corners, bottom strip and left column.
		/// </summary>
		protected void paintDoubleTabs(Graphics grx)
		{
			pictureBoxData[] piDatas = new pictureBoxData[16];
			// Clearing to black first means any area not covered by a piece shows black in the
			// result.
			grx.Clear(System.Drawing.Color.Black);
			if (SelectTabState == TabState.LeftOn)
			{
				piDatas[0] = extractPictureBoxData(pbDT_LeftCorner, BaseCtrl.StrechtImage.NoStrecht);            
				piDatas[1] = extractPictureBoxData(pbDT_LeftStrechter, BaseCtrl.StrechtImage.Horizontal);        
				piDatas[2] = extractPictureBoxData(pbDT_LTab_LeftCorner_On, BaseCtrl.StrechtImage.NoStrecht);   
                        
				piDatas[3] = extractPictureBoxData(pbDT_LTab_Center_On, BaseCtrl.StrechtImage.Horizontal);     
				piDatas[4] = extractPictureBoxData(pbDT_LTab_RightCorner_On, BaseCtrl.StrechtImage.NoStrecht);
				piDatas[5] = extractPictureBoxData(pbDT_LTab_BetweenTabs, BaseCtrl.StrechtImage.NoStrecht);   
				piDatas[6] = extractPictureBoxData(pbDT_RTab_LeftCorner_Off, BaseCtrl.StrechtImage.NoStrecht);                      
				piDatas[7] = extractPictureBoxData(pbDT_RTab_Center_Off, BaseCtrl.StrechtImage.Horizontal);                              
				piDatas[8] = extractPictureBoxData(pbDT_RTab_RightCorner_Off, BaseCtrl.StrechtImage.NoStrecht);                    
				piDatas[9] = extractPictureBoxData(pbDT_RightStrechter, BaseCtrl.StrechtImage.Horizontal);                                
				piDatas[10] = extractPictureBoxData(pbDT_RightCorner, BaseCtrl.StrechtImage.NoStrecht);                                   

			}
			else
			{

				piDatas[0] = extractPictureBoxData(pbDT_LeftCorner, BaseCtrl.StrechtImage.NoStrecht);            
				piDatas[1] = extractPictureBoxData(pbDT_LeftStrechter, BaseCtrl.StrechtImage.Horizontal);        
				piDatas[2] = extractPictureBoxData(pbDT_LTab_LeftCorner_Off, BaseCtrl.StrechtImage.NoStrecht);  
                        
				piDatas[3] = extractPictureBoxData(pbDT_LTab_Center_Off, BaseCtrl.StrechtImage.Horizontal);     
				piDatas[4] = extractPictureBoxData(pbDT_LTab_RightCorner_Off, BaseCtrl.StrechtImage.NoStrecht); 
				piDatas[5] = extractPictureBoxData(pbDT_LTab_BetweenTabs, BaseCtrl.StrechtImage.NoStrecht);     
				piDatas[6] = extractPictureBoxData(pbDT_RTab_LeftCorner_On, BaseCtrl.StrechtImage.NoStrecht);                      
				piDatas[7] = extractPictureBoxData(pbDT_RTab_Center_On, BaseCtrl.StrechtImage.Horizontal);                              
				piDatas[8] = extractPictureBoxData(pbDT_RTab_RightCorner_On, BaseCtrl.StrechtImage.NoStrecht);                    
				piDatas[9] = extractPictureBoxData(pbDT_RightStrechter, BaseCtrl.StrechtImage.Horizontal);                                
				piDatas[10] = extractPictureBoxData(pbDT_RightCorner, BaseCtrl.StrechtImage.NoStrecht);                                   

			}
			piDatas[11] = extractPictureBoxData(pbEdgePicture3, BaseCtrl.StrechtImage.Vertical);                                      
			piDatas[12] = extractPictureBoxData(pbEdgePicture4, BaseCtrl.StrechtImage.NoStrecht);                                     
			piDatas[13] = extractPictureBoxData(pbEdgePicture5, BaseCtrl.StrechtImage.Horizontal);                                    
			piDatas[14] = extractPictureBoxData(pbEdgePicture6, BaseCtrl.StrechtImage.NoStrecht);                                     
			piDatas[15] = extractPictureBoxData(pbEdgePicture7, BaseCtrl.StrechtImage.Vertical);                                      

			// Draws the pieces in array order, so later pieces cover earlier ones where they
			// overlap.
			for(int i = 0; i <= piDatas.Length-1; i++)
			{
				// Each image is scaled into its box's current size, so stretcher widths set by the
				// layout take effect here.
				grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y, piDatas[i].Siz.Width, piDatas[i].Siz.Height);
				switch (piDatas[i].StrecthIt)
				{
					case BaseCtrl.StrechtImage.Horizontal:
						// A negative width drawn from the far edge maps the image right to left
						// over the same rectangle, adding a horizontally mirrored copy on top of
						// the first draw.
						grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X + piDatas[i].Siz.Width, piDatas[i].Loc.Y, -piDatas[i].Siz.Width, piDatas[i].Siz.Height);
						break;
					case BaseCtrl.StrechtImage.Vertical:
						// The vertical case does the same along the height, starting at the bottom
						// edge and drawing upward.
						grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y + piDatas[i].Siz.Height, piDatas[i].Siz.Width, -piDatas[i].Siz.Height);
						break;
				}
			}
		}

		/// <summary>
		/// Draws the right end tab frame: top-left corner and top strip, the three end-tab pieces,
		/// then the right column, bottom and left column; pieces without an image are skipped.
		/// </summary>
		protected void paintSingleTab(Graphics grx)
		{
		
			pictureBoxData[] piDatas = new pictureBoxData[10];
		
			piDatas[0] = extractPictureBoxData(pbEdgePicture0, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[1] = extractPictureBoxData(pbEdgePicture1, BaseCtrl.StrechtImage.Horizontal);
			piDatas[2] = extractPictureBoxData(pbRighEndTab_2A, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[3] = extractPictureBoxData(pbRighEndTab_2B , BaseCtrl.StrechtImage.Horizontal);
			piDatas[4] = extractPictureBoxData(pbRighEndTab_2C, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[5] = extractPictureBoxData(pbEdgePicture3, BaseCtrl.StrechtImage.Vertical);
			piDatas[6] = extractPictureBoxData(pbEdgePicture4, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[7] = extractPictureBoxData(pbEdgePicture5, BaseCtrl.StrechtImage.Horizontal);
			piDatas[8] = extractPictureBoxData(pbEdgePicture6, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[9] = extractPictureBoxData(pbEdgePicture7, BaseCtrl.StrechtImage.Vertical);

			for(int i = 0; i <= piDatas.Length-1; i++)
			{
				if (piDatas[i].Img != null)
				{
					grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y, piDatas[i].Siz.Width, piDatas[i].Siz.Height);
					switch (piDatas[i].StrecthIt)
					{
						case BaseCtrl.StrechtImage.Horizontal:
							grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X + piDatas[i].Siz.Width, piDatas[i].Loc.Y, -piDatas[i].Siz.Width, piDatas[i].Siz.Height);
							break;
						case BaseCtrl.StrechtImage.Vertical:
							grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y + piDatas[i].Siz.Height, piDatas[i].Siz.Width, -piDatas[i].Siz.Height);
							break;
					}
				}
			}
		}
		/// <summary>
		/// Draws the left end tab frame: the three end-tab pieces start the top row, followed by
		/// the top strip and the top-right corner, then the same sides and bottom as the other
		/// frames.
		/// </summary>
		protected void paintSingleTabLeft(Graphics grx)
		{
		
			pictureBoxData[] piDatas = new pictureBoxData[10];
		
			piDatas[0] = extractPictureBoxData(pbLeftEndTab_0A, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[1] = extractPictureBoxData(pbLeftEndTab_0B, BaseCtrl.StrechtImage.Horizontal);
			piDatas[2] = extractPictureBoxData(pbLeftEndTab_0C, BaseCtrl.StrechtImage.NoStrecht);

			piDatas[3] = extractPictureBoxData(pbEdgePicture1, BaseCtrl.StrechtImage.Horizontal);
			piDatas[4] = extractPictureBoxData(pbEdgePicture2, BaseCtrl.StrechtImage.NoStrecht);

			piDatas[5] = extractPictureBoxData(pbEdgePicture3, BaseCtrl.StrechtImage.Vertical);
			piDatas[6] = extractPictureBoxData(pbEdgePicture4, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[7] = extractPictureBoxData(pbEdgePicture5, BaseCtrl.StrechtImage.Horizontal);
			piDatas[8] = extractPictureBoxData(pbEdgePicture6, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[9] = extractPictureBoxData(pbEdgePicture7, BaseCtrl.StrechtImage.Vertical);

			for(int i = 0; i <= piDatas.Length-1; i++)
			{
				if (piDatas[i].Img != null)
				{
					grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y, piDatas[i].Siz.Width, piDatas[i].Siz.Height);
					switch (piDatas[i].StrecthIt)
					{
						case BaseCtrl.StrechtImage.Horizontal:
							grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X + piDatas[i].Siz.Width, piDatas[i].Loc.Y, -piDatas[i].Siz.Width, piDatas[i].Siz.Height);
							break;
						case BaseCtrl.StrechtImage.Vertical:
							grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y + piDatas[i].Siz.Height, piDatas[i].Siz.Width, -piDatas[i].Siz.Height);
							break;
					}
				}
			}
		}
		/// <summary>
		/// Draws the eight-piece border with no tab, in the numbering order of the edge pictures,
		/// skipping any piece without an image.
		/// </summary>
		protected void paintBasicEdge(Graphics grx)
		{
			pictureBoxData[] piDatas = new pictureBoxData[8];
		
			piDatas[0] = extractPictureBoxData(pbEdgePicture0, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[1] = extractPictureBoxData(pbEdgePicture1, BaseCtrl.StrechtImage.Horizontal);
			piDatas[2] = extractPictureBoxData(pbEdgePicture2, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[3] = extractPictureBoxData(pbEdgePicture3, BaseCtrl.StrechtImage.Vertical);
			piDatas[4] = extractPictureBoxData(pbEdgePicture4, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[5] = extractPictureBoxData(pbEdgePicture5, BaseCtrl.StrechtImage.Horizontal);
			piDatas[6] = extractPictureBoxData(pbEdgePicture6, BaseCtrl.StrechtImage.NoStrecht);
			piDatas[7] = extractPictureBoxData(pbEdgePicture7, BaseCtrl.StrechtImage.Vertical);

			for(int i = 0; i <= piDatas.Length-1; i++)
			{
				if (piDatas[i].Img != null)
				{
					grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y, piDatas[i].Siz.Width, piDatas[i].Siz.Height);
					switch (piDatas[i].StrecthIt)
					{
						case BaseCtrl.StrechtImage.Horizontal:
							grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X + piDatas[i].Siz.Width, piDatas[i].Loc.Y, -piDatas[i].Siz.Width, piDatas[i].Siz.Height);
							break;
						case BaseCtrl.StrechtImage.Vertical:
							grx.DrawImage(piDatas[i].Img, piDatas[i].Loc.X, piDatas[i].Loc.Y + piDatas[i].Siz.Height, piDatas[i].Siz.Width, -piDatas[i].Siz.Height);
							break;
					}
				}
			}

		}
		/// <summary>
		/// Lays out the frame for the current selectTabType and records the content area; double
		/// tabs are delegated, the three edged types share the tail below, and NoEdge makes the
		/// whole control content.
		/// </summary>
		public void axSetUpEdges()
		{
			// rightColumnLeft ends up as the x of the right column; tabButtonTop is the top offset
			// given to the tab button.
			int rightColumnLeft=0;
			int tabButtonTop=6;
			if (this.selectTabType == TabType.DoubleTab)
			{
				axSetUpDoubleTabEdges();
				return;
			}
			if ((selectTabType == TabType.SingleTabRight) || (selectTabType == TabType.SingleTabLeft) || (selectTabType == TabType.BasicEdge))
			{
				if (selectTabType == TabType.SingleTabRight)
				{ //Set Single Tab to the right
					// Right-tab layout: the top row is corner 0, the top strip, then the end tab
					// A, B and C, with C ending at the right edge of the control.
					this.pbEdgePicture0.Left = 0;
					this.pbEdgePicture2.Left = this.Width-this.pbEdgePicture2.Width;
					this.pbEdgePicture0.Top = 0;
					this.pbEdgePicture2.Top = 0;
					this.pbEdgePicture1.Top = 0;
					this.pbRighEndTab_2A.Top = 0;
					this.pbRighEndTab_2B.Top = 0;
					this.pbRighEndTab_2C.Top = 0;
					this.pbEdgePicture3.Top = this.pbRighEndTab_2C.Bottom;
					this.pbEdgePicture3.Width = this.pbRighEndTab_2C.Width;
					this.pbRighEndTab_2B .Width = 110;
					this.pbEdgePicture1.Height = this.pbEdgePicture0.Height;
					this.pbRighEndTab_2B.Height = this.pbEdgePicture0.Height;
					// The top strip takes what the corner and the tab leave: with Width 392 and
					// 16-wide pieces besides the 110-wide B, 392 - 16 - 16 - 110 - 16 = 234.
					this.pbEdgePicture1.Width = this.Width-this.pbEdgePicture0.Width-this.pbRighEndTab_2A.Width-this.pbRighEndTab_2B.Width-this.pbRighEndTab_2C.Width;
					this.pbEdgePicture1.Left = this.pbEdgePicture0.Right;
					this.pbRighEndTab_2A.Left = this.pbEdgePicture1.Right;
					this.pbRighEndTab_2B.Left = this.pbRighEndTab_2A.Right;
					// The button follows the stretchable middle of the tab, so it moves whenever
					// the strip width changes.
					tabButtonRight.Left = this.pbRighEndTab_2B.Left; 
					tabButtonRight.Top = tabButtonTop; 
					this.pbRighEndTab_2C.Left = this.pbRighEndTab_2B.Right;
					this.pbEdgePicture7.Width = this.pbEdgePicture0.Width;
					this.pbEdgePicture6.Left = this.pbEdgePicture0.Left;
					this.pbEdgePicture7.Top = this.pbEdgePicture1.Bottom;
					// The right column height leaves room for the top row and the bottom corner,
					// for example 240 - 16 - 16 = 208.
					this.pbEdgePicture3.Height = this.Height-this.pbEdgePicture0.Height-this.pbEdgePicture6.Height;
					// In this mode the right column sits under end-tab piece C, so it starts at
					// C's left edge.
					rightColumnLeft = this.pbRighEndTab_2C.Left;
				}
				else if (selectTabType == TabType.SingleTabLeft)
				{ //Set Single Talt to the left			
					// Left-tab layout: the end tab starts at x = 0, followed by the top strip and
					// then corner 2 at the right.
					this.pbLeftEndTab_0A.Top = 0;
					this.pbLeftEndTab_0B.Top = 0;
					this.pbLeftEndTab_0B.Top = 0;
					this.pbLeftEndTab_0C.Top = 0;
					this.pbEdgePicture1.Top = 0;
					this.pbEdgePicture1.Top = 0;
					this.pbEdgePicture2.Top = 0;
					this.pbEdgePicture3.Top = this.pbEdgePicture2.Bottom;
					this.pbEdgePicture3.Width = this.pbEdgePicture2.Width;
					this.pbLeftEndTab_0B.Height = this.pbLeftEndTab_0A.Height;
					this.pbEdgePicture1.Height = this.pbLeftEndTab_0A.Height;
					this.pbLeftEndTab_0A.Left = 0;
					this.pbLeftEndTab_0B.Left = this.pbLeftEndTab_0A.Right;
					this.pbLeftEndTab_0B.Width = 110;
					this.pbLeftEndTab_0C.Left = this.pbLeftEndTab_0B.Right;
					tabButtonRight.Left = this.pbLeftEndTab_0B.Left; 
					tabButtonRight.Top = tabButtonTop; 
					// The top strip takes the width left after the three end-tab pieces and the
					// right corner, so corner 2 lands flush with the right edge.
					this.pbEdgePicture1.Width = this.Width-this.pbLeftEndTab_0A.Width-this.pbLeftEndTab_0B.Width-this.pbLeftEndTab_0C.Width-this.pbEdgePicture2.Width;
					this.pbEdgePicture1.Left = this.pbLeftEndTab_0C.Right;
					this.pbEdgePicture2.Left = this.pbEdgePicture1.Right;
					this.pbEdgePicture7.Width = this.pbLeftEndTab_0A.Width;
					this.pbEdgePicture7.Top = this.pbLeftEndTab_0A.Bottom;
					this.pbEdgePicture6.Left = this.pbLeftEndTab_0A.Left;
					// In this mode the right column height subtracts the bottom-right corner
					// instead of the bottom-left one.
					this.pbEdgePicture3.Height = this.Height-this.pbLeftEndTab_0A.Height-this.pbEdgePicture4.Height;
					rightColumnLeft = this.pbEdgePicture2.Left;
				}
				else
				{ // Does NOT have tabs
					// Plain border: corner 0, a top strip stretched between the corners, and
					// corner 2 at the right edge.
					this.pbEdgePicture1.Top = 0;
					this.pbEdgePicture0.Left = 0;
					this.pbEdgePicture2.Left = this.Width-this.pbEdgePicture2.Width;
					this.pbEdgePicture0.Top = 0;
					this.pbEdgePicture2.Top = 0;
					this.pbEdgePicture3.Top = this.pbEdgePicture2.Bottom;
					this.pbEdgePicture3.Width = this.pbEdgePicture2.Width;

					this.pbEdgePicture0.Location = new Point(0,0);
					this.pbEdgePicture1.Location = new Point(this.pbEdgePicture0.Right,   this.pbEdgePicture0.Top);
					// With Width 392 and 16-wide corners the top strip is 360 wide and as tall as
					// corner 0.
					this.pbEdgePicture1.Size = new System.Drawing.Size (this.Width-this.pbEdgePicture0.Width-this.pbEdgePicture2.Width, this.pbEdgePicture0.Height);
					this.pbEdgePicture2.Location = new Point(this.pbEdgePicture1.Right, this.pbEdgePicture1.Top);
					this.pbEdgePicture7.Width = this.pbEdgePicture0.Width;
					this.pbEdgePicture7.Top = this.pbEdgePicture1.Bottom;
					this.pbEdgePicture6.Left = this.pbEdgePicture0.Left;
					this.pbEdgePicture3.Height = this.Height-this.pbEdgePicture0.Height-this.pbEdgePicture6.Height;
					rightColumnLeft = this.pbEdgePicture2.Left;
				}
				
				// The shared tail places the right column at rightColumnLeft and pins the bottom
				// corners to the bottom edge of the control.
				this.pbEdgePicture3.Left = rightColumnLeft;
				this.pbEdgePicture4.Left = this.pbEdgePicture3.Left;
				this.pbEdgePicture4.Top = this.Height- this.pbEdgePicture4.Height;
				this.pbEdgePicture6.Top = this.Height- this.pbEdgePicture6.Height;
				this.pbEdgePicture5.Left = this.pbEdgePicture6.Right;
				this.pbEdgePicture7.Left = 0;
				this.pbEdgePicture5.Height = this.pbEdgePicture4.Height;
				this.pbEdgePicture5.Top = this.pbEdgePicture6.Top;
				// The bottom strip runs from the right of corner 6 and is one pixel wider than the
				// gap between the corners: 392 - 16 - 16 + 1 = 361.
				this.pbEdgePicture5.Width = this.Width-this.pbEdgePicture4.Width-this.pbEdgePicture6.Width+1;
				this.pbEdgePicture7.Height = this.pbEdgePicture3.Height;
				
				
				// The content area is the space inside the top row, the left column and the right
				// column, for example 360 wide and 208 tall at the default size.
				this.ContentArea_Top = this.pbEdgePicture1.Bottom;
				this.ContentArea_Left = this.pbEdgePicture7.Right;
				this.ContentArea_Width = this.Width-this.pbEdgePicture7.Width-this.pbEdgePicture3.Width;
				this.ContentArea_Height = this.pbEdgePicture3.Height;
			}
			else
			{
				// NoEdge: the frame takes no space, so the content area is the whole control.
				ContentArea_Top = 0;
				ContentArea_Left = 0;
				ContentArea_Width = this.Width;
				ContentArea_Height = this.Height;
			}
		}
	
		#region This is the code to replace former MouseMove, when we add controls after initialization, the MouseMove Event
		// disapears, thus we call this function and MouseMove is absorbed in it
		public bool PreFilterMessage(ref System.Windows.Forms.Message m) 
		{
			// Always returns false, so no message is filtered; exceptions from the bounds check,
			// such as one raised while the control is being torn down, are swallowed.
			try
			{
				if (!IsDisposed)
					if(!Bounds.Contains( PointToClient( Control.MousePosition ) ) )
					{}
			} catch {}
			// Return true here to filter the message and stop it from being dispatched. Return false to allow the messa ge to continue to the target control.
			return false;
		}
		#endregion
		private void tabButtonLeft_Click(object sender, EventArgs e)
		{
		}

		private void tabButtonRight_Click(object sender, EventArgs e)
		{
		}
	}
}
