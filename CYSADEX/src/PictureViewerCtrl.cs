/*
 * Shows thumbnail controls inside a clipping outer panel, either as one horizontal row scrolled by
 * a horizontal bar or as a grid scrolled by a vertical bar. AddPicture wraps an image in a
 * ThumbCtrl, keeps it in arrList and adds it to the inner panel. Every add or resize then reruns
 * the same layout chain: count rows and columns, size the inner panel, reset the scroll bar, then
 * place each thumb. Scrolling never moves single thumbs; it shifts the whole inner panel by the
 * bar's value. Nothing is laid out until RefControl is set, because its size is the size of every
 * cell.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace CYSADEX 
{
	/// <summary>
	/// Summary description for PictureViewerCtrl.
	/// </summary>
	public class PictureViewerCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Vertical offset of OuterPanel; the two button panels above it end at y 40 (8 + 32 and 16
		/// + 24), so 50 keeps them clear.
		/// </summary>
		private const  int TopVerticalSpacer=50;
        /// <summary>
        /// ThumbCtrl instances in the order they were added; layout walks this list from the end,
        /// so the newest thumb is placed first.
        /// </summary>
        ArrayList arrList = new ArrayList();
		private System.Windows.Forms.Panel OuterPanel;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.Panel InnerPanel;
		private Master.DisplayModeOption displayMode;
		/// <summary>
		/// Grid size set by axCalculateRowsAndCols and read by axSizeInnerPanel and axThumbArrange;
		/// both are recomputed on every update.
		/// </summary>
		private int Rows = 0;
		private int Cols = 0;
        /// <summary>
        /// Template whose Width and Height give the size of every cell; while it is null,
        /// axUpdateThumbView and the sizing steps return without changing anything.
        /// </summary>
        public Control RefControl = null;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		public enum AddModeOpt{
			Front,
			Back
		}
		public delegate void ReOrient(Object source,PictureViewerEventArgs e);
		private System.Windows.Forms.Timer timerThumbView;
		private System.Windows.Forms.Panel pnlMainControls;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnSaveAll;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel pnlOrientationControls;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.IContainer components;



        /* Constructor*/
		public PictureViewerCtrl()
		{
            InitializeComponent();
		}
        /// <summary>
        /// Setting the mode moves the outer panel and scroll bars at once, but thumbs are only
        /// placed again by the next axUpdateThumbView, on the next add or resize.
        /// </summary>
        public Master.DisplayModeOption DisplayMode
		{
			get{
				return displayMode;
			}
			set{
				displayMode = value;
				axSetUpViewer();
			}
		}

		/* Disposing now */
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.OuterPanel = new System.Windows.Forms.Panel();
			this.InnerPanel = new System.Windows.Forms.Panel();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.timerThumbView = new System.Windows.Forms.Timer(this.components);
            this.pnlMainControls = new System.Windows.Forms.Panel();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnSaveAll = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pnlOrientationControls = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.OuterPanel.SuspendLayout();
            this.pnlMainControls.SuspendLayout();
            this.pnlOrientationControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // OuterPanel
            // 
            this.OuterPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.OuterPanel.Controls.Add(this.InnerPanel);
            this.OuterPanel.Location = new System.Drawing.Point(-8, 48);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(592, 160);
            this.OuterPanel.TabIndex = 0;
            // 
            // InnerPanel
            // 
            this.InnerPanel.BackColor = System.Drawing.Color.Transparent;
            this.InnerPanel.ForeColor = System.Drawing.SystemColors.Control;
            this.InnerPanel.Location = new System.Drawing.Point(8, 8);
            this.InnerPanel.Name = "InnerPanel";
            this.InnerPanel.Size = new System.Drawing.Size(536, 144);
            this.InnerPanel.TabIndex = 0;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(584, 48);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(16, 176);
            this.vScrollBar1.TabIndex = 3;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(0, 208);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(584, 16);
            this.hScrollBar1.TabIndex = 2;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll_1);
            // 
            // timerThumbView
            // 
            this.timerThumbView.Interval = 200;
            this.timerThumbView.Tick += new System.EventHandler(this.timerThumbView_Tick);
            // 
            // pnlMainControls
            // 
            this.pnlMainControls.Controls.Add(this.btnDeleteAll);
            this.pnlMainControls.Controls.Add(this.btnSaveAll);
            this.pnlMainControls.Controls.Add(this.comboBox1);
            this.pnlMainControls.Location = new System.Drawing.Point(16, 8);
            this.pnlMainControls.Name = "pnlMainControls";
            this.pnlMainControls.Size = new System.Drawing.Size(288, 32);
            this.pnlMainControls.TabIndex = 9;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(224, 8);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(56, 24);
            this.btnDeleteAll.TabIndex = 11;
            this.btnDeleteAll.Text = "button3";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Location = new System.Drawing.Point(160, 8);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(56, 24);
            this.btnSaveAll.TabIndex = 10;
            this.btnSaveAll.Text = "button3";
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.Black;
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.comboBox1.Location = new System.Drawing.Point(40, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(120, 21);
            this.comboBox1.TabIndex = 9;
            // 
            // pnlOrientationControls
            // 
            this.pnlOrientationControls.Controls.Add(this.button2);
            this.pnlOrientationControls.Controls.Add(this.button1);
            this.pnlOrientationControls.Location = new System.Drawing.Point(504, 16);
            this.pnlOrientationControls.Name = "pnlOrientationControls";
            this.pnlOrientationControls.Size = new System.Drawing.Size(88, 24);
            this.pnlOrientationControls.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(8, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(32, 24);
            this.button2.TabIndex = 7;
            this.button2.Text = "<";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(48, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 24);
            this.button1.TabIndex = 6;
            this.button1.Text = "^";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // PictureViewerCtrl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.Controls.Add(this.pnlOrientationControls);
            this.Controls.Add(this.pnlMainControls);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.OuterPanel);
            this.Name = "PictureViewerCtrl";
            this.Size = new System.Drawing.Size(616, 240);
            this.Resize += new System.EventHandler(this.PictureViewerCtrl_Resize);
            this.Load += new System.EventHandler(this.PictureViewerCtrl_Load);
            this.OuterPanel.ResumeLayout(false);
            this.pnlMainControls.ResumeLayout(false);
            this.pnlOrientationControls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/* Form Load Logic */
		private void PictureViewerCtrl_Load(object sender, System.EventArgs e)
		{
		}
		public void DoReOrientation(PictureViewerEventArgs.SnapTo SnapTo)
		{
		}
		
		/// <summary>
		/// The entrance effect follows the mode: slide in from the left for the right-side grid,
		/// from the top for the bottom row or the mode's zero value, and standard otherwise. The
		/// thumb is added at (0,0), and the layout pass that follows moves it.
		/// </summary>
		public void AddPicture(Image image)
		{

			ThumbPic.Effects effect = ThumbPic.Effects.Standard;
			
			if((displayMode ==  Master.DisplayModeOption.MultiLineRight))
			{
				effect = ThumbPic.Effects.SlideInLeft;
			}			
			else if(displayMode ==  Master.DisplayModeOption.SingleLineBottom || (int)displayMode == 0)
			{
				effect = ThumbPic.Effects.SlideInTop;
			}

			ThumbCtrl tm = new ThumbCtrl(image,effect);
			arrList.Add(tm);
			Point RefPoint = new Point(0,0); 
			AddControl(tm,RefPoint,new Size(10,10),"Test",0,"Test");
		}

        /* Main Function to Rerrange the Thumbviews*/
		public void axUpdateThumbView()
		{
			// The order matters: the inner panel size needs Rows and Cols, the scroll range needs
			// the inner panel size, and placement needs Rows and Cols again.
			if(RefControl == null)
			{
				return;
			}
			axCalculateRowsAndCols();
			axSizeInnerPanel();
			axScrollBarConfig();
			axThumbArrange();
		}

        /* Initialize and Add Control to COlleciton*/
        void AddControl(System.Windows.Forms.Control aControl /* The Control to be added*/
                        , Point Location /* LOcation of the Control*/
                        , Size Size /* Size of the Control */
                        , String strText /* String associated with the control*/
                        , int TabIndex /*control*/
                        , string strName)/* Name*/
		{
			aControl.Location = Location;
			aControl.Text = strText;
			aControl.TabIndex = TabIndex;
			aControl.Name = strName;
			InnerPanel.Controls.Add(aControl);
			// Every add triggers a full relayout, so each new picture costs one pass over all
			// thumbs.
			axUpdateThumbView();
		}

		/* Calculate The Rows and Cols in the Control as los picks are added*/
		private void axCalculateRowsAndCols()
		{			
			// Single row: one column per thumb.
			if(displayMode == Master.DisplayModeOption.SingleLineBottom || (int)displayMode == 0)
			{
				Cols = arrList.Count;
				Rows = 1;
				return;
			}			
			if(displayMode == Master.DisplayModeOption.MultiLineLeft
				|| displayMode == Master.DisplayModeOption.MultiLineRight
				||(int)displayMode == 0) // Default Case as well
			{
				// Grid: as many whole cells as fit across the outer panel, and enough rows to hold
				// the rest. With a 592 wide panel and 160 wide cells, Cols is 3; 7 thumbs give 7 /
				// 3 = 2, plus 1 for the remainder, so 3 rows.
				Cols = Math.Max(1, OuterPanel.Width/RefControl.Width);
				Rows = arrList.Count/Cols;
				if( arrList.Count % Cols > 0)
				{
					Rows ++;
				}
			}			
		}
		/* Resize the Inner Panel as below statement*/
		private void axSizeInnerPanel()
		{
			if(RefControl == null)
			{
				return;
			}
			Size CurrentThumbSize = new Size(RefControl.Width,RefControl.Height);
			Size HostContainer = new Size(OuterPanel.Width,OuterPanel.Height);
			// Returning to the origin undoes any scroll offset, which matches the scroll bar value
			// being reset to 0 right after.
			InnerPanel.Top= 0;
			InnerPanel.Left = 0;
			if(displayMode == Master.DisplayModeOption.SingleLineBottom || (int)displayMode == 0)
			{
				// The row is exactly count times cell width, e.g. 5 thumbs of 160 make 800, which
				// the horizontal bar then takes as its maximum.
				InnerPanel.Width = CurrentThumbSize.Width * arrList.Count;
				InnerPanel.Height = CurrentThumbSize.Height;

			}
			else if(displayMode == Master.DisplayModeOption.MultiLineLeft
				|| displayMode == Master.DisplayModeOption.MultiLineRight 
				|| (int)displayMode == 0 ) // Default Case
			{
				InnerPanel.Height = Rows * CurrentThumbSize.Height;			
				InnerPanel.Width = Cols * CurrentThumbSize.Width;

			}
		}
		/* Configure the Scroll as below statement */
		private void axScrollBarConfig()
		{
			if(displayMode == Master.DisplayModeOption.SingleLineBottom || displayMode == Master.DisplayModeOption.SingleLineBottom)
			{
				hScrollBar1.Minimum = 0;
				// The bar range is the inner panel's full extent in pixels, so a bar value is used
				// directly as a pixel offset in axChoreograph.
				hScrollBar1.Maximum = InnerPanel.Width;
				hScrollBar1.LargeChange = OuterPanel.Width;
				hScrollBar1.Value = 0;


			}
			else if	(displayMode == Master.DisplayModeOption.MultiLineLeft
				|| displayMode == Master.DisplayModeOption.MultiLineRight 
				||(int)displayMode == 0 ) // Default Case
			{
				vScrollBar1.Minimum = 0;
				vScrollBar1.Maximum = InnerPanel.Height;
				vScrollBar1.LargeChange = OuterPanel.Height;
				vScrollBar1.Value = 0;				
			}
		}

		/* Arrange thumb view as below sataement */
		private void axThumbArrange()
		{
			int XCoOrd=0;
			int YCoOrd=0;
			int RowCtr,ColCtr,i;
			ThumbCtrl thumb;
			RowCtr = ColCtr = 0;
			// Start from the newest thumb and walk backwards, filling each row left to right.
			i = arrList.Count-1;

			if(RefControl == null)
			{
				return;
			}
			for(RowCtr = 1;RowCtr <= Rows;RowCtr++)
			{

				for(ColCtr=1;ColCtr<=Cols;ColCtr++)
				{	
					// Once every thumb is placed, the column loop stops early; any later rows run
					// through without placing anything. For 5 thumbs in 3 columns, indices 4, 3
					// and 2 fill the first row and 1 and 0 the second.
					if(i ==-1)
					{
						break;
					}
					thumb = (ThumbCtrl)arrList[i];
					thumb.Location = new Point(XCoOrd,YCoOrd);
					XCoOrd+=RefControl.Width;
					i--;
				}
				
				XCoOrd = 0;
				YCoOrd +=RefControl.Height;			
			}
		}

		/* Arrange the Outerpanel */
		private void axSetUpViewer()
		{			
			OuterPanel.Top = TopVerticalSpacer;
			OuterPanel.Left = 0;
			// Right-side grid: the outer panel takes the full width minus the vertical bar, and
			// the bar is moved to the panel's right edge and sized to its height.
			if(displayMode == Master.DisplayModeOption.MultiLineRight)
			{
				OuterPanel.Width = Width - vScrollBar1.Width;
				OuterPanel.Height = Height - TopVerticalSpacer;
				vScrollBar1.Value = 0;
				vScrollBar1.Top = OuterPanel.Top;
				vScrollBar1.Left = OuterPanel.Right+1;
				vScrollBar1.Size = new Size(vScrollBar1.Width,OuterPanel.Height);
				vScrollBar1.Visible = true;
				hScrollBar1.Visible = false;
			}
			else if (displayMode == Master.DisplayModeOption.SingleLineBottom) 
			{
				// Bottom row: the outer panel takes the full width, and the horizontal bar is
				// placed just below it.
				OuterPanel.Width = Width;
				OuterPanel.Height = Height - TopVerticalSpacer -
				hScrollBar1.Height;
				vScrollBar1.Visible = false;
				hScrollBar1.Value = 0;
				hScrollBar1.Visible = true;
				hScrollBar1.Width = OuterPanel.Width;
				hScrollBar1.Top = OuterPanel.Bottom + 1;

			}
			axSizeInnerPanel();
		}

        /* This is equivalent to moving objects as per the scroll effect*/
		public void axChoreograph(int val)
		{
			// Moving the inner panel by the negative value makes the outer panel show the part
			// that starts at that offset; a value of 320 with 160 wide cells brings the third
			// thumb to the left edge.
			if(displayMode == Master.DisplayModeOption.SingleLineBottom || displayMode == Master.DisplayModeOption.SingleLineBottom)
			{
				InnerPanel.Left = -val;
				return;
			}
			if	(displayMode == Master.DisplayModeOption.MultiLineLeft || displayMode == Master.DisplayModeOption.MultiLineRight 
				||(int)displayMode == 0 ) 
			{
				InnerPanel.Top = -val;
				return;
			}
		}
		
		
		/* Whenever the Control is resized*/
		private void PictureViewerCtrl_Resize(object sender, System.EventArgs e)
		{
			// Layout comes first, because the column count depends on the outer panel width set
			// here.
			axSetUpViewer();
			axUpdateThumbView();
		}

        /* Scroll*/
		private void hScrollBar1_Scroll_1(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The bar is repainted right after the panel moves.
			axChoreograph(hScrollBar1.Value);
			hScrollBar1.Refresh();
		}




 

		private void timerThumbView_Tick(object sender, System.EventArgs e)
		{
			
		}

        /* Scroll*/
		private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			axChoreograph(vScrollBar1.Value);
			vScrollBar1.Refresh();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void button2_Click_1(object sender, System.EventArgs e)
		{
			DoReOrientation(PictureViewerEventArgs.SnapTo.RightSide);
		}

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			
		}
		
		
		private void btnDeleteAll_Click(object sender, System.EventArgs e)
		{
			
		}
        
		private void btnSaveAll_Click(object sender, System.EventArgs e)
		{
			
		}
	}
}
