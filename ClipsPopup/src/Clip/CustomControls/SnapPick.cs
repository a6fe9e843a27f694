/*
 * Shows captured images as a sideways strip of thumbnails inside a fixed outer panel, with an
 * inner panel that slides left and right to scroll. AddSnapShot appends a thumbnail, lays out the
 * inner panel again and updates the count label. The scroll buttons start a timer on mouse down,
 * and each tick moves the inner panel until mouse up. Each thumbnail is held both in the list
 * field and in the inner panel's Controls, and clearing or a fully successful save removes and
 * disposes all of them. Resizing moves the header, panels, buttons and border, and every layout or
 * scroll step ends by setting which scroll buttons are enabled.
 */
namespace Clip.CustomControls
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class SnapPick : UserControl
	{
		/// <summary>
		/// Applied in initializeCustomControls, so it replaces the designer height of 116.
		/// </summary>
		private const int c_HEIGHT = 86;
		public event OnExpandContractSnapPickEvent ExpandContractSnapPick;
		public event OnSnapShotVisibleChangeEvent OnSnapShotVisibleChange;
		private Panel pnlOuter;
		private Panel pnlInner;
		private Timer timerScroller;
		private IContainer components;
		private PictureBox pbBorderBottomEdge;
		private PictureBox pbBorderRightEdge;
		private PictureBox pbBorderLeftBottomCorner;
		private PictureBox pbBorderLeftEdge;
		private PictureBox pbBorderRightBottomCorner;
		private PictureBox pbLeft0;
		private PictureBox pbRight0;
		private PictureBox pbLeft1;
		private PictureBox pbLeft4;
		private PictureBox pbRight1;
		private PictureBox pbRight4;
		private Label label1;
		private CYSADEX.CustomControls.BitmapButton bmSaveAll = new CYSADEX.CustomControls.BitmapButton();
		private CYSADEX.CustomControls.BitmapButton bmClearSnapShots = new CYSADEX.CustomControls.BitmapButton();
		private CYSADEX.CustomControls.BitmapButton bmScrollLeft = new CYSADEX.CustomControls.BitmapButton();
		private CYSADEX.CustomControls.BitmapButton bmScrollRight = new CYSADEX.CustomControls.BitmapButton();
		private PictureBox pbSaveTo0;
		private PictureBox pbSaveTo1;
		private PictureBox pbSaveTo2;
		private PictureBox pbClear2;
		private PictureBox pbClear1;
		private PictureBox pbClear0;
		private ToolTip toolTip1;
		private FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Thumbnails in the order they were added, so the newest is last; layout and save walk it
		/// from the end.
		/// </summary>
		private System.Collections.ArrayList arrListSnapShots = new System.Collections.ArrayList();
		/// <summary>
		/// Set on each scroll-button mouse down and read by every timer tick; it starts as right
		/// until a button is pressed.
		/// </summary>
		private SnapPick.ScrollDirectionType ScrollDirection  = SnapPick.ScrollDirectionType.right;
		private Label lblPictureCount;
		
		/// <summary>
		/// InitializeComponent must run first, because initializeCustomControls reads the images of
		/// the hidden picture boxes it creates.
		/// </summary>
		public SnapPick()
		{
			InitializeComponent();

			initializeCustomControls();
		}
		/// <summary>
		/// components owns the scroll timer and the tooltip, so disposing it stops the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The hidden picture boxes only supply button images. Both scroll buttons reuse their
		/// second image in rollover slots 1 to 3. All four buttons share one click handler that
		/// tells them apart by sender.
		/// </summary>
		private void initializeCustomControls()
		{
			bmSaveAll.LoadAllImagesStandardButton(pbSaveTo0.Image, pbSaveTo1.Image, pbSaveTo2.Image);
			bmSaveAll.Click += new EventHandler(bmButton_Click);
			this.Controls.Add(bmSaveAll);
			
			bmClearSnapShots.LoadAllImagesStandardButton(pbClear0.Image, pbClear1.Image, pbClear2.Image);
			bmClearSnapShots.Click += new EventHandler(bmButton_Click);
			this.Controls.Add(bmClearSnapShots);
			
			bmScrollLeft.LoadButtonImage(pbLeft0.Image);
			bmScrollLeft.ImageRollover[0] = pbLeft0.Image;
			bmScrollLeft.ImageRollover[1] = pbLeft1.Image;
			bmScrollLeft.ImageRollover[2] = pbLeft1.Image;
			bmScrollLeft.ImageRollover[3] = pbLeft1.Image;
			bmScrollLeft.ImageRollover[4] = pbLeft4.Image;
			bmScrollLeft.Click += new EventHandler(bmButton_Click);
			bmScrollLeft.MouseDown += new MouseEventHandler(bmButton_MouseDown);
			bmScrollLeft.MouseUp += new MouseEventHandler(bmButton_MouseUp);
			this.Controls.Add(bmScrollLeft);
			
			bmScrollRight.LoadButtonImage(pbRight0.Image);
			bmScrollRight.ImageRollover[0] = pbRight0.Image;
			bmScrollRight.ImageRollover[1] = pbRight1.Image;
			bmScrollRight.ImageRollover[2] = pbRight1.Image;
			bmScrollRight.ImageRollover[3] = pbRight1.Image;
			bmScrollRight.ImageRollover[4] = pbRight4.Image;
			bmScrollRight.Click += new EventHandler(bmButton_Click);
			bmScrollRight.MouseDown += new MouseEventHandler(bmButton_MouseDown);
			bmScrollRight.MouseUp += new MouseEventHandler(bmButton_MouseUp);
			this.Controls.Add(bmScrollRight);

			// Drops the designer offset of 12,4 so scrolling measures Left from 0.
			pnlInner.Location = new Point(0, 0);
			this.Height = c_HEIGHT;
		}
		/// <summary>
		/// Designer layout; most positions here are replaced by the size-and-position methods on
		/// the first resize.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SnapPick));
			pnlOuter = new System.Windows.Forms.Panel();
			pnlInner = new System.Windows.Forms.Panel();
			timerScroller = new System.Windows.Forms.Timer(components);
			pbBorderBottomEdge = new System.Windows.Forms.PictureBox();
			pbBorderRightEdge = new System.Windows.Forms.PictureBox();
			pbBorderLeftBottomCorner = new System.Windows.Forms.PictureBox();
			pbBorderLeftEdge = new System.Windows.Forms.PictureBox();
			pbBorderRightBottomCorner = new System.Windows.Forms.PictureBox();
			pbLeft0 = new System.Windows.Forms.PictureBox();
			pbRight0 = new System.Windows.Forms.PictureBox();
			pbLeft1 = new System.Windows.Forms.PictureBox();
			pbLeft4 = new System.Windows.Forms.PictureBox();
			pbRight1 = new System.Windows.Forms.PictureBox();
			pbRight4 = new System.Windows.Forms.PictureBox();
			label1 = new System.Windows.Forms.Label();
			pbSaveTo0 = new System.Windows.Forms.PictureBox();
			pbSaveTo1 = new System.Windows.Forms.PictureBox();
			pbSaveTo2 = new System.Windows.Forms.PictureBox();
			pbClear2 = new System.Windows.Forms.PictureBox();
			pbClear1 = new System.Windows.Forms.PictureBox();
			pbClear0 = new System.Windows.Forms.PictureBox();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			lblPictureCount = new System.Windows.Forms.Label();
			pnlOuter.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlOuter
			// 
			pnlOuter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			pnlOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pnlOuter.Controls.Add(pnlInner);
			pnlOuter.Location = new System.Drawing.Point(60, 16);
			pnlOuter.Name = "pnlOuter";
			pnlOuter.Size = new System.Drawing.Size(196, 56);
			pnlOuter.TabIndex = 0;
			// 
			// pnlInner
			// 
			pnlInner.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			pnlInner.Location = new System.Drawing.Point(12, 4);
			pnlInner.Name = "pnlInner";
			pnlInner.Size = new System.Drawing.Size(172, 48);
			pnlInner.TabIndex = 0;
			// 
			// timerScroller
			// 
			timerScroller.Interval = 25;
			timerScroller.Tick += new System.EventHandler(timerScroller_Tick);
			// 
			// pbBorderBottomEdge
			// 
			pbBorderBottomEdge.BackColor = System.Drawing.Color.DarkGray;
			pbBorderBottomEdge.BackgroundImage = ((System.Drawing.Image)resources.GetObject("pbBorderBottomEdge.BackgroundImage"));
			pbBorderBottomEdge.Image = ((System.Drawing.Image)resources.GetObject("pbBorderBottomEdge.Image"));
			pbBorderBottomEdge.Location = new System.Drawing.Point(28, 48);
			pbBorderBottomEdge.Name = "pbBorderBottomEdge";
			pbBorderBottomEdge.Size = new System.Drawing.Size(8, 7);
			pbBorderBottomEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pbBorderBottomEdge.TabIndex = 166;
			pbBorderBottomEdge.TabStop = false;
			// 
			// pbBorderRightEdge
			// 
			pbBorderRightEdge.BackColor = System.Drawing.Color.DarkGray;
			pbBorderRightEdge.BackgroundImage = ((System.Drawing.Image)resources.GetObject("pbBorderRightEdge.BackgroundImage"));
			pbBorderRightEdge.Image = ((System.Drawing.Image)resources.GetObject("pbBorderRightEdge.Image"));
			pbBorderRightEdge.Location = new System.Drawing.Point(48, 32);
			pbBorderRightEdge.Name = "pbBorderRightEdge";
			pbBorderRightEdge.Size = new System.Drawing.Size(7, 8);
			pbBorderRightEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pbBorderRightEdge.TabIndex = 169;
			pbBorderRightEdge.TabStop = false;
			// 
			// pbBorderLeftBottomCorner
			// 
			pbBorderLeftBottomCorner.BackColor = System.Drawing.Color.DarkGray;
			pbBorderLeftBottomCorner.Image = ((System.Drawing.Image)resources.GetObject("pbBorderLeftBottomCorner.Image"));
			pbBorderLeftBottomCorner.Location = new System.Drawing.Point(12, 48);
			pbBorderLeftBottomCorner.Name = "pbBorderLeftBottomCorner";
			pbBorderLeftBottomCorner.Size = new System.Drawing.Size(7, 7);
			pbBorderLeftBottomCorner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbBorderLeftBottomCorner.TabIndex = 165;
			pbBorderLeftBottomCorner.TabStop = false;
			// 
			// pbBorderLeftEdge
			// 
			pbBorderLeftEdge.BackColor = System.Drawing.Color.DarkGray;
			pbBorderLeftEdge.BackgroundImage = ((System.Drawing.Image)resources.GetObject("pbBorderLeftEdge.BackgroundImage"));
			pbBorderLeftEdge.Image = ((System.Drawing.Image)resources.GetObject("pbBorderLeftEdge.Image"));
			pbBorderLeftEdge.Location = new System.Drawing.Point(12, 32);
			pbBorderLeftEdge.Name = "pbBorderLeftEdge";
			pbBorderLeftEdge.Size = new System.Drawing.Size(7, 8);
			pbBorderLeftEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pbBorderLeftEdge.TabIndex = 168;
			pbBorderLeftEdge.TabStop = false;
			// 
			// pbBorderRightBottomCorner
			// 
			pbBorderRightBottomCorner.BackColor = System.Drawing.Color.DarkGray;
			pbBorderRightBottomCorner.Image = ((System.Drawing.Image)resources.GetObject("pbBorderRightBottomCorner.Image"));
			pbBorderRightBottomCorner.Location = new System.Drawing.Point(48, 48);
			pbBorderRightBottomCorner.Name = "pbBorderRightBottomCorner";
			pbBorderRightBottomCorner.Size = new System.Drawing.Size(7, 7);
			pbBorderRightBottomCorner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbBorderRightBottomCorner.TabIndex = 167;
			pbBorderRightBottomCorner.TabStop = false;
			// 
			// pbLeft0
			// 
			pbLeft0.Image = ((System.Drawing.Image)resources.GetObject("pbLeft0.Image"));
			pbLeft0.Location = new System.Drawing.Point(268, 12);
			pbLeft0.Name = "pbLeft0";
			pbLeft0.Size = new System.Drawing.Size(13, 55);
			pbLeft0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbLeft0.TabIndex = 170;
			pbLeft0.TabStop = false;
			pbLeft0.Visible = false;
			// 
			// pbRight0
			// 
			pbRight0.Image = ((System.Drawing.Image)resources.GetObject("pbRight0.Image"));
			pbRight0.Location = new System.Drawing.Point(320, 12);
			pbRight0.Name = "pbRight0";
			pbRight0.Size = new System.Drawing.Size(13, 55);
			pbRight0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbRight0.TabIndex = 171;
			pbRight0.TabStop = false;
			pbRight0.Visible = false;
			// 
			// pbLeft1
			// 
			pbLeft1.Image = ((System.Drawing.Image)resources.GetObject("pbLeft1.Image"));
			pbLeft1.Location = new System.Drawing.Point(284, 12);
			pbLeft1.Name = "pbLeft1";
			pbLeft1.Size = new System.Drawing.Size(13, 55);
			pbLeft1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbLeft1.TabIndex = 172;
			pbLeft1.TabStop = false;
			pbLeft1.Visible = false;
			// 
			// pbLeft4
			// 
			pbLeft4.Image = ((System.Drawing.Image)resources.GetObject("pbLeft4.Image"));
			pbLeft4.Location = new System.Drawing.Point(300, 12);
			pbLeft4.Name = "pbLeft4";
			pbLeft4.Size = new System.Drawing.Size(13, 55);
			pbLeft4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbLeft4.TabIndex = 173;
			pbLeft4.TabStop = false;
			pbLeft4.Visible = false;
			// 
			// pbRight1
			// 
			pbRight1.Image = ((System.Drawing.Image)resources.GetObject("pbRight1.Image"));
			pbRight1.Location = new System.Drawing.Point(344, 12);
			pbRight1.Name = "pbRight1";
			pbRight1.Size = new System.Drawing.Size(13, 55);
			pbRight1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbRight1.TabIndex = 174;
			pbRight1.TabStop = false;
			pbRight1.Visible = false;
			// 
			// pbRight4
			// 
			pbRight4.Image = ((System.Drawing.Image)resources.GetObject("pbRight4.Image"));
			pbRight4.Location = new System.Drawing.Point(368, 12);
			pbRight4.Name = "pbRight4";
			pbRight4.Size = new System.Drawing.Size(13, 55);
			pbRight4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbRight4.TabIndex = 175;
			pbRight4.TabStop = false;
			pbRight4.Visible = false;
			// 
			// label1
			// 
			label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			label1.ForeColor = System.Drawing.Color.Black;
			label1.Location = new System.Drawing.Point(8, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(64, 16);
			label1.TabIndex = 176;
			label1.Text = "Snapshots";
			// 
			// pbSaveTo0
			// 
			pbSaveTo0.Image = ((System.Drawing.Image)resources.GetObject("pbSaveTo0.Image"));
			pbSaveTo0.Location = new System.Drawing.Point(112, 76);
			pbSaveTo0.Name = "pbSaveTo0";
			pbSaveTo0.Size = new System.Drawing.Size(59, 15);
			pbSaveTo0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbSaveTo0.TabIndex = 177;
			pbSaveTo0.TabStop = false;
			pbSaveTo0.Visible = false;
			// 
			// pbSaveTo1
			// 
			pbSaveTo1.Image = ((System.Drawing.Image)resources.GetObject("pbSaveTo1.Image"));
			pbSaveTo1.Location = new System.Drawing.Point(104, 84);
			pbSaveTo1.Name = "pbSaveTo1";
			pbSaveTo1.Size = new System.Drawing.Size(59, 15);
			pbSaveTo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbSaveTo1.TabIndex = 178;
			pbSaveTo1.TabStop = false;
			pbSaveTo1.Visible = false;
			// 
			// pbSaveTo2
			// 
			pbSaveTo2.Image = ((System.Drawing.Image)resources.GetObject("pbSaveTo2.Image"));
			pbSaveTo2.Location = new System.Drawing.Point(96, 92);
			pbSaveTo2.Name = "pbSaveTo2";
			pbSaveTo2.Size = new System.Drawing.Size(59, 15);
			pbSaveTo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbSaveTo2.TabIndex = 179;
			pbSaveTo2.TabStop = false;
			pbSaveTo2.Visible = false;
			// 
			// pbClear2
			// 
			pbClear2.Image = ((System.Drawing.Image)resources.GetObject("pbClear2.Image"));
			pbClear2.Location = new System.Drawing.Point(184, 92);
			pbClear2.Name = "pbClear2";
			pbClear2.Size = new System.Drawing.Size(19, 15);
			pbClear2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbClear2.TabIndex = 182;
			pbClear2.TabStop = false;
			pbClear2.Visible = false;
			// 
			// pbClear1
			// 
			pbClear1.Image = ((System.Drawing.Image)resources.GetObject("pbClear1.Image"));
			pbClear1.Location = new System.Drawing.Point(192, 84);
			pbClear1.Name = "pbClear1";
			pbClear1.Size = new System.Drawing.Size(19, 15);
			pbClear1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbClear1.TabIndex = 181;
			pbClear1.TabStop = false;
			pbClear1.Visible = false;
			// 
			// pbClear0
			// 
			pbClear0.Image = ((System.Drawing.Image)resources.GetObject("pbClear0.Image"));
			pbClear0.Location = new System.Drawing.Point(200, 76);
			pbClear0.Name = "pbClear0";
			pbClear0.Size = new System.Drawing.Size(19, 15);
			pbClear0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pbClear0.TabIndex = 180;
			pbClear0.TabStop = false;
			pbClear0.Visible = false;
			// 
			// lblPictureCount
			// 
			lblPictureCount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			lblPictureCount.Location = new System.Drawing.Point(132, 4);
			lblPictureCount.Name = "lblPictureCount";
			lblPictureCount.Size = new System.Drawing.Size(92, 12);
			lblPictureCount.TabIndex = 183;
			// 
			// SnapPick
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.Controls.Add(lblPictureCount);
			this.Controls.Add(pbClear2);
			this.Controls.Add(pbClear1);
			this.Controls.Add(pbClear0);
			this.Controls.Add(pbSaveTo2);
			this.Controls.Add(pbSaveTo1);
			this.Controls.Add(pbSaveTo0);
			this.Controls.Add(label1);
			this.Controls.Add(pbRight4);
			this.Controls.Add(pbRight1);
			this.Controls.Add(pbLeft4);
			this.Controls.Add(pbLeft1);
			this.Controls.Add(pbRight0);
			this.Controls.Add(pbLeft0);
			this.Controls.Add(pbBorderBottomEdge);
			this.Controls.Add(pbBorderRightEdge);
			this.Controls.Add(pbBorderLeftBottomCorner);
			this.Controls.Add(pbBorderLeftEdge);
			this.Controls.Add(pbBorderRightBottomCorner);
			this.Controls.Add(pnlOuter);
			this.Name = "SnapPick";
			this.Size = new System.Drawing.Size(400, 116);
			this.Resize += new System.EventHandler(this.SnapPick_Resize);
			this.Load += new System.EventHandler(this.SnapPick_Load);
			pnlOuter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Walks backward so removing items does not shift the indexes still to be visited; each
		/// thumbnail is disposed after it leaves the list.
		/// </summary>
		private void ClearList()
		{
			Clip.CustomControls.Mini.SnapPickThumbnail thumb;
			for (int i = arrListSnapShots.Count - 1; i >= 0; i--)
			{
				thumb = (Clip.CustomControls.Mini.SnapPickThumbnail)arrListSnapShots[i];
				arrListSnapShots.Remove(thumb);
				thumb.Dispose();
			}
			sizeAndPositionInnerPanelElements();
			lblPictureCount.Text = "";
			// Raised on every clear, even when the list was already empty.
			OnSnapShotVisibleChange(false);
		}
		private void SetupToolTips()
		{
			toolTip1.SetToolTip(this.bmSaveAll, "Save to a directory.\n(All automatically saved to SnapShots directory.)");
			toolTip1.SetToolTip(this.bmClearSnapShots, "Clears current SnapShots");
			toolTip1.SetToolTip(this.bmScrollLeft, "Scroll Left");
			toolTip1.SetToolTip(this.bmScrollRight, "Scroll Right");
		}
		/// <summary>
		/// The left border width is the margin, for example 7, which puts the title at 7,2. The
		/// outer panel takes the width left after both scroll buttons and two margins. The save and
		/// clear buttons sit right-aligned just above it, and the scroll buttons are centred on its
		/// height.
		/// </summary>
		private void sizeAndPositionElements()
		{
			SuspendLayout();
			int iGapWidth = this.pbBorderLeftEdge.Width;
			int iGapHeight = 2;

			this.label1.Location = new Point(iGapWidth, iGapHeight);
			lblPictureCount.Location = new Point (label1.Right+ 2 , label1.Top);


			// Uses the save button's Bottom from before it is moved a few lines below, so the
			// result depends on the earlier layout.
			this.pnlOuter.Size = new System.Drawing.Size(this.Width - this.bmScrollLeft.Width - this.bmScrollRight.Width - (2 * iGapWidth), this.Height - this.bmSaveAll.Bottom - 2 * iGapHeight - this.pbBorderBottomEdge.Height);
			this.pnlOuter.Location = new Point(iGapWidth + this.bmScrollLeft.Width, this.label1.Bottom + iGapHeight);

			this.bmClearSnapShots.Location = new Point(this.pnlOuter.Right - this.bmClearSnapShots.Width, this.pnlOuter.Top - this.bmSaveAll.Height);
			this.bmSaveAll.Location = new Point(this.bmClearSnapShots.Left - this.bmSaveAll.Width - 3, this.bmClearSnapShots.Top);

			int iOuterY = System.Convert.ToInt32((this.pnlOuter.Height - this.bmScrollLeft.Height)/2.0) + this.pnlOuter.Top;
			this.bmScrollLeft.Location = new Point(iGapWidth, iOuterY);
			this.bmScrollRight.Location = new Point(this.pnlOuter.Right, iOuterY);

			ResumeLayout();
		}
		/// <summary>
		/// With Height 86 and Width 400, the left edge stretches to 79 and its corner sits at y 79.
		/// The bottom edge is 400 − 7 − 7 = 386 wide, so the right corner lands at x 393.
		/// </summary>
		private void sizeAndPositionBorderElements()
		{
			this.pbBorderLeftEdge.Size = new Size(this.pbBorderLeftEdge.Width, this.Height - this.pbBorderLeftBottomCorner.Height);
			this.pbBorderLeftEdge.Location = new Point(0, 0);
			this.pbBorderLeftBottomCorner.Location = new Point(0, this.pbBorderLeftEdge.Bottom);

			this.pbBorderBottomEdge.Size = new Size(this.Width - this.pbBorderLeftBottomCorner.Width - this.pbBorderRightBottomCorner.Width, this.pbBorderBottomEdge.Height);
			this.pbBorderBottomEdge.Location = new Point(this.pbBorderLeftBottomCorner.Right, this.pbBorderLeftBottomCorner.Top);
			this.pbBorderRightBottomCorner.Location = new Point(this.pbBorderBottomEdge.Right, this.pbBorderBottomEdge.Top);

			this.pbBorderRightEdge.Size = new Size(this.pbBorderRightEdge.Width, this.Height - this.pbBorderRightBottomCorner.Height);
			this.pbBorderRightEdge.Location = new Point(this.pbBorderRightBottomCorner.Left, 0);
		}
		/// <summary>
		/// Places thumbnails newest first with a 5 pixel gap. For three thumbnails 48 wide, x is 5,
		/// 58 and 111, and the inner panel becomes 159 wide.
		/// </summary>
		private void sizeAndPositionInnerPanelElements()
		{
			int iOffsetWidth = 0;
			int iGapWidth = 5;
			int iGapHeight = 0;
			int iTotalWidth = 0;

			Clip.CustomControls.Mini.SnapPickThumbnail thumb = null;

			if(arrListSnapShots.Count == 0)
			{
				this.pnlInner.Left = 0;
			}

			for (int i = arrListSnapShots.Count - 1; i >= 0; i--)
			{
				thumb = (Clip.CustomControls.Mini.SnapPickThumbnail)arrListSnapShots[i];
				thumb.Location = new Point(iOffsetWidth + iGapWidth, iGapHeight);
				iOffsetWidth = iOffsetWidth + thumb.Width + iGapWidth;
				iTotalWidth = iTotalWidth + thumb.Width + iGapWidth;
			}

			this.pnlInner.Size = new Size(iTotalWidth, this.pnlOuter.Height);
			// Every relayout, including each new snapshot, scrolls the strip back to its start.
			this.pnlInner.Location = new Point(0, 0);

			setButtonsStates();
		}
		/// <summary>
		/// Right is enabled only when the strip has been moved left and is wider than the view.
		/// Left is enabled while the strip's right end is still beyond the view's right edge.
		/// Disabled buttons are invalidated so they repaint at once.
		/// </summary>
		private void setButtonsStates()
		{
			// if the pnlInner isn't completely shown in the pnlOuter
			// enable right arrow button
			if ((this.pnlInner.Left < 0) && (this.pnlInner.Width > this.pnlOuter.Width))
			{
				this.bmScrollRight.Enabled = true;
			}
			else
			{
				this.bmScrollRight.Enabled = false;
				this.bmScrollRight.Invalidate();
			}

			if (((this.pnlInner.Left + this.pnlInner.Width) > this.pnlOuter.Width)
				&& (this.pnlInner.Width > this.pnlOuter.Width))
			{
				this.bmScrollLeft.Enabled = true;
			}
			else
			{
				this.bmScrollLeft.Enabled = false;
				this.bmScrollLeft.Invalidate();
			}
		}
		public void AddSnapShot(System.Drawing.Image snapShotImage, string fileName)
		{
			Clip.CustomControls.Mini.SnapPickThumbnail spThumb = new Clip.CustomControls.Mini.SnapPickThumbnail();
			spThumb.FileName = fileName;
			// Square thumbnails as tall as the outer panel, so their width sets the scroll range.
			spThumb.Size = new Size(pnlOuter.Height, pnlOuter.Height);
			spThumb.LoadThumbnailImage(snapShotImage);
			
			// Added to the inner panel so it scrolls with it, and to the list so layout, save and
			// clear can find it.
			pnlInner.Controls.Add(spThumb);
			arrListSnapShots.Add(spThumb);
			sizeAndPositionInnerPanelElements();


			int iCount = arrListSnapShots.Count;

			lblPictureCount.Text = "(" + iCount.ToString() + ")";
		}
		private void SnapPick_Load(object sender, EventArgs e)
		{
			SetupToolTips();
		}
		private void SnapPick_Resize(object sender, EventArgs e)
		{ 
			sizeAndPositionElements();
			sizeAndPositionBorderElements();
			setButtonsStates();
		}
		private void panelExpOrContract_Click(object sender, EventArgs e)
		{
			this.ExpandContractSnapPick();
		}
		/// <summary>
		/// Only starts the timer; the timer tick does the movement, so holding the button keeps
		/// scrolling.
		/// </summary>
		private void bmButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender.Equals(bmScrollLeft))
			{
				this.ScrollDirection = SnapPick.ScrollDirectionType.left;
			}
			else if (sender.Equals(bmScrollRight))
			{
				this.ScrollDirection = SnapPick.ScrollDirectionType.right;
			}

			this.timerScroller.Enabled = true;
		}
		/// <summary>
		/// Stops scrolling and refreshes the button states for the final position.
		/// </summary>
		private void bmButton_MouseUp(object sender, MouseEventArgs e)
		{
			setButtonsStates();
			this.timerScroller.Enabled = false;
		}
		private void bmButton_Click(object sender, EventArgs e)
		{
			if(sender.Equals(this.bmClearSnapShots))
			{
				ClearList();
			}
			else if (sender.Equals(this.bmSaveAll))
			{
				folderBrowserDialog1.Description = "Select the folder to save SnapShots.";

				bool bFailed = false;

				// Cancel does nothing. On OK every image is written as JPEG under its FileName,
				// newest first, in the chosen folder.
				if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Clip.CustomControls.Mini.SnapPickThumbnail spThumb;

					for (int i = arrListSnapShots.Count - 1; i >= 0; i--)
					{					
						spThumb = (Clip.CustomControls.Mini.SnapPickThumbnail)arrListSnapShots[i];
						
						try
						{
							spThumb.ImageFullSizeSnapShot.Save(System.IO.Path.Combine(folderBrowserDialog1.SelectedPath, spThumb.FileName), System.Drawing.Imaging.ImageFormat.Jpeg);
						}
						catch
						{
							bFailed = true;
							break;
						}
					}

					if (bFailed)
					{
						MessageBox.Show("Unable to save snapshots. Please select a different location.");
						return;
					}
					else ClearList();
				}
			}
		}
		/// <summary>
		/// Every 25 ms, moves the strip 2 pixels. Left stops once the right end fits the view, and
		/// right stops at Left 0.
		/// </summary>
		private void timerScroller_Tick(object sender, EventArgs e)
		{
			if (this.ScrollDirection == SnapPick.ScrollDirectionType.left)
			{
				if ((this.pnlInner.Left + this.pnlInner.Width) > this.pnlOuter.Width)
				{
					this.pnlInner.Left = this.pnlInner.Left - 2;
				}
				else
				{
					this.timerScroller.Enabled = false;
				}
			}
			else if (this.ScrollDirection == SnapPick.ScrollDirectionType.right)
			{
				if (this.pnlInner.Left < 0)
				{
					this.pnlInner.Left = this.pnlInner.Left + 2;
				}
				else
				{
					this.timerScroller.Enabled = false;
				}
			}

			setButtonsStates();
		}
		public enum ScrollDirectionType : int
		{
			left, right
		}
	}
}
