/*
 * Implements a horizontal slider built from image buttons: a left button, a right button and a
 * draggable center thumb sit on a stretched bar, while a hidden TrackBar holds the numeric value
 * and range. InitializeComponent creates hidden picture boxes that only carry images, and
 * InitializeButtons copies those images into the BitmapButtons, so it must run after
 * InitializeComponent. Dragging works in stages: MouseDown records the grab offset, MouseMove arms
 * a short timer, and the timer tick reads the cursor, clamps the thumb inside the bar, converts
 * its pixel position to a value and raises Control_NewSliderValue. TrackBar_PositionElements does
 * the reverse and places the thumb from the value whenever the size or the value changes.
 */
namespace CYSADEX.CustomControls
{
    using CYSADEX;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class SliderPlus : UserControl
    {
        private BitmapButton bmbtnCenter;
        private BitmapButton bmbLeft;
        private BitmapButton bmbRight;
        private PictureBox pbProgressBar;
        /// <summary>
        /// X of the press inside the thumb; each timer tick subtracts it from the cursor X so the
        /// thumb keeps the same grab point instead of jumping its left edge to the cursor.
        /// </summary>
        private int pbMouseDown_X;
        private int pbMouseDown_X_EdgeOffset;
        private TrackBar trackBar;
        private int pointerRight;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private PictureBox pbCenter0;
        private Label lblTimeMarker;
        private PictureBox pbLeft0;
        private PictureBox pbRight0;
        private PictureBox pbLeft1;
        private PictureBox pbLeft2;
        private PictureBox pbLeft3;
        private PictureBox pbLeft4;
        private PictureBox pbRight1;
        private PictureBox pbRight2;
        private PictureBox pbRight3;
        private PictureBox pbRight4;
        private PictureBox pbMarker0;
        private PictureBox pbCenter1;
        private PictureBox pbCenter2;
        private PictureBox pbCenter3;
        private PictureBox pbCenter4;
        private PictureBox pbSliderBackground;
        private PictureBox pbBorderLeftEdge;
        private PictureBox pbBorderRightEdge;
        private Timer timerSlider;
        private IContainer components;
        /// <summary>
        /// Combined delegate list behind Control_NewSliderValue; it is invoked only from
        /// timerSlider_Tick.
        /// </summary>
        private OnSliderChangeEventHandeler onSliderChange;
        private ToolKit ToolKit = new ToolKit();
        private int pointerLeft = 0;
        private ToolTip toolTip1 = new ToolTip();
        public bool devMode = false;

        public int TrackBar_TotalSeconds = 0;

        /// <summary>
        /// InitializeButtons reads the images of the picture boxes created in InitializeComponent,
        /// so this order cannot be swapped. Double buffering with user paint keeps the bar from
        /// flickering while the thumb is redrawn during a drag.
        /// </summary>
        public SliderPlus()
        {
            this.InitializeComponent();
            this.InitializeButtons();
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }


        /// <summary>
        /// The components container owns timerSlider, so disposing it stops and releases the timer;
        /// child controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SliderPlus));
            this.trackBar = new TrackBar();
            this.pbCenter0 = new PictureBox();
            this.pbProgressBar = new PictureBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.pbLeft0 = new PictureBox();
            this.pbRight0 = new PictureBox();
            this.pbMarker0 = new PictureBox();
            this.lblTimeMarker = new Label();
            this.pbLeft1 = new PictureBox();
            this.pbLeft2 = new PictureBox();
            this.pbLeft3 = new PictureBox();
            this.pbLeft4 = new PictureBox();
            this.pbRight1 = new PictureBox();
            this.pbRight2 = new PictureBox();
            this.pbRight3 = new PictureBox();
            this.pbRight4 = new PictureBox();
            this.pbCenter1 = new PictureBox();
            this.pbCenter2 = new PictureBox();
            this.pbCenter3 = new PictureBox();
            this.pbCenter4 = new PictureBox();
            this.pbSliderBackground = new PictureBox();
            this.pbBorderLeftEdge = new PictureBox();
            this.pbBorderRightEdge = new PictureBox();
            this.timerSlider = new Timer(this.components);
            this.trackBar.BeginInit();
            base.SuspendLayout();
            this.trackBar.AutoSize = false;
            this.trackBar.BackColor = Color.DimGray;
            this.trackBar.Location = new Point(11, 0x17);
            this.trackBar.Maximum = 0x2710;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new Size(0xc7, 0x13);
            this.trackBar.TabIndex = 0;
            this.trackBar.TickFrequency = 50;
            this.trackBar.Visible = false;
            this.pbCenter0.BackColor = Color.Gray;
            this.pbCenter0.Cursor = Cursors.Hand;
            this.pbCenter0.Image = (Image) resources.GetObject("pbCenter0.Image");
            this.pbCenter0.Location = new Point(0x8e, 0x4c);
            this.pbCenter0.Name = "pbCenter0";
            this.pbCenter0.Size = new Size(0x12, 0x12);
            this.pbCenter0.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCenter0.TabIndex = 10;
            this.pbCenter0.TabStop = false;
            this.pbCenter0.Visible = false;
            this.pbProgressBar.BackColor = Color.DimGray;
            this.pbProgressBar.Location = new Point(0x29, 6);
            this.pbProgressBar.Name = "pbProgressBar";
            this.pbProgressBar.Size = new Size(0x94, 13);
            this.pbProgressBar.TabIndex = 4;
            this.pbProgressBar.TabStop = false;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Location = new Point(0x3a, 0x30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x23, 13);
            this.textBox1.TabIndex = 7;
            this.textBox1.Text = "";
            this.textBox1.Visible = false;
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.Location = new Point(0x13, 0x2f);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0x20, 13);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = "";
            this.textBox2.Visible = false;
            this.textBox3.BorderStyle = BorderStyle.None;
            this.textBox3.Location = new Point(0x67, 0x30);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0x20, 13);
            this.textBox3.TabIndex = 9;
            this.textBox3.Text = "";
            this.textBox3.Visible = false;
            this.pbLeft0.BackColor = Color.Gray;
            this.pbLeft0.Cursor = Cursors.Hand;
            this.pbLeft0.Image = (Image) resources.GetObject("pbLeft0.Image");
            this.pbLeft0.Location = new Point(9, 0x47);
            this.pbLeft0.Name = "pbLeft0";
            this.pbLeft0.Size = new Size(8, 0x12);
            this.pbLeft0.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLeft0.TabIndex = 11;
            this.pbLeft0.TabStop = false;
            this.pbLeft0.Visible = false;
            this.pbRight0.BackColor = Color.Gray;
            this.pbRight0.Cursor = Cursors.Hand;
            this.pbRight0.Image = (Image) resources.GetObject("pbRight0.Image");
            this.pbRight0.Location = new Point(0x4c, 0x49);
            this.pbRight0.Name = "pbRight0";
            this.pbRight0.Size = new Size(8, 0x12);
            this.pbRight0.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbRight0.TabIndex = 12;
            this.pbRight0.TabStop = false;
            this.pbRight0.Visible = false;
            this.pbMarker0.BackColor = Color.Gray;
            this.pbMarker0.Cursor = Cursors.Hand;
            this.pbMarker0.Image = (Image) resources.GetObject("pbMarker0.Image");
            this.pbMarker0.Location = new Point(0xdb, 0x53);
            this.pbMarker0.Name = "pbMarker0";
            this.pbMarker0.Size = new Size(0x15, 12);
            this.pbMarker0.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbMarker0.TabIndex = 13;
            this.pbMarker0.TabStop = false;
            this.pbMarker0.Visible = false;
            this.lblTimeMarker.BackColor = Color.Transparent;
            this.lblTimeMarker.ForeColor = Color.WhiteSmoke;
            this.lblTimeMarker.Location = new Point(0xaf, 0x4f);
            this.lblTimeMarker.Name = "lblTimeMarker";
            this.lblTimeMarker.Size = new Size(0x2f, 15);
            this.lblTimeMarker.TabIndex = 14;
            this.lblTimeMarker.Text = "--:--:--";
            this.pbLeft1.BackColor = Color.Gray;
            this.pbLeft1.Cursor = Cursors.Hand;
            this.pbLeft1.Image = (Image) resources.GetObject("pbLeft1.Image");
            this.pbLeft1.Location = new Point(14, 0x55);
            this.pbLeft1.Name = "pbLeft1";
            this.pbLeft1.Size = new Size(8, 0x12);
            this.pbLeft1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLeft1.TabIndex = 15;
            this.pbLeft1.TabStop = false;
            this.pbLeft1.Visible = false;
            this.pbLeft2.BackColor = Color.Gray;
            this.pbLeft2.Cursor = Cursors.Hand;
            this.pbLeft2.Image = (Image) resources.GetObject("pbLeft2.Image");
            this.pbLeft2.Location = new Point(0x13, 0x5f);
            this.pbLeft2.Name = "pbLeft2";
            this.pbLeft2.Size = new Size(8, 0x12);
            this.pbLeft2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLeft2.TabIndex = 0x10;
            this.pbLeft2.TabStop = false;
            this.pbLeft2.Visible = false;
            this.pbLeft3.BackColor = Color.Gray;
            this.pbLeft3.Cursor = Cursors.Hand;
            this.pbLeft3.Image = (Image) resources.GetObject("pbLeft3.Image");
            this.pbLeft3.Location = new Point(0x1a, 0x6b);
            this.pbLeft3.Name = "pbLeft3";
            this.pbLeft3.Size = new Size(8, 0x12);
            this.pbLeft3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLeft3.TabIndex = 0x11;
            this.pbLeft3.TabStop = false;
            this.pbLeft3.Visible = false;
            this.pbLeft4.BackColor = Color.Gray;
            this.pbLeft4.Cursor = Cursors.Hand;
            this.pbLeft4.Image = (Image) resources.GetObject("pbLeft4.Image");
            this.pbLeft4.Location = new Point(0x21, 0x74);
            this.pbLeft4.Name = "pbLeft4";
            this.pbLeft4.Size = new Size(8, 0x12);
            this.pbLeft4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLeft4.TabIndex = 0x12;
            this.pbLeft4.TabStop = false;
            this.pbLeft4.Visible = false;
            this.pbRight1.BackColor = Color.Gray;
            this.pbRight1.Cursor = Cursors.Hand;
            this.pbRight1.Image = (Image) resources.GetObject("pbRight1.Image");
            this.pbRight1.Location = new Point(80, 0x57);
            this.pbRight1.Name = "pbRight1";
            this.pbRight1.Size = new Size(8, 0x12);
            this.pbRight1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbRight1.TabIndex = 0x13;
            this.pbRight1.TabStop = false;
            this.pbRight1.Visible = false;
            this.pbRight1.Click += new EventHandler(this.pictureBox5_Click);
            this.pbRight2.BackColor = Color.Gray;
            this.pbRight2.Cursor = Cursors.Hand;
            this.pbRight2.Image = (Image) resources.GetObject("pbRight2.Image");
            this.pbRight2.Location = new Point(0x56, 0x64);
            this.pbRight2.Name = "pbRight2";
            this.pbRight2.Size = new Size(8, 0x12);
            this.pbRight2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbRight2.TabIndex = 20;
            this.pbRight2.TabStop = false;
            this.pbRight2.Visible = false;
            this.pbRight3.BackColor = Color.Gray;
            this.pbRight3.Cursor = Cursors.Hand;
            this.pbRight3.Image = (Image) resources.GetObject("pbRight3.Image");
            this.pbRight3.Location = new Point(0x5c, 110);
            this.pbRight3.Name = "pbRight3";
            this.pbRight3.Size = new Size(8, 0x12);
            this.pbRight3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbRight3.TabIndex = 0x15;
            this.pbRight3.TabStop = false;
            this.pbRight3.Visible = false;
            this.pbRight4.BackColor = Color.Gray;
            this.pbRight4.Cursor = Cursors.Hand;
            this.pbRight4.Image = (Image) resources.GetObject("pbRight4.Image");
            this.pbRight4.Location = new Point(0x62, 120);
            this.pbRight4.Name = "pbRight4";
            this.pbRight4.Size = new Size(8, 0x12);
            this.pbRight4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbRight4.TabIndex = 0x16;
            this.pbRight4.TabStop = false;
            this.pbRight4.Visible = false;
            this.pbCenter1.BackColor = Color.Gray;
            this.pbCenter1.Cursor = Cursors.Hand;
            this.pbCenter1.Image = (Image) resources.GetObject("pbCenter1.Image");
            this.pbCenter1.Location = new Point(150, 90);
            this.pbCenter1.Name = "pbCenter1";
            this.pbCenter1.Size = new Size(0x12, 0x12);
            this.pbCenter1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCenter1.TabIndex = 0x17;
            this.pbCenter1.TabStop = false;
            this.pbCenter1.Visible = false;
            this.pbCenter2.BackColor = Color.Gray;
            this.pbCenter2.Cursor = Cursors.Hand;
            this.pbCenter2.Image = (Image) resources.GetObject("pbCenter2.Image");
            this.pbCenter2.Location = new Point(0x9d, 0x63);
            this.pbCenter2.Name = "pbCenter2";
            this.pbCenter2.Size = new Size(0x12, 0x12);
            this.pbCenter2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCenter2.TabIndex = 0x18;
            this.pbCenter2.TabStop = false;
            this.pbCenter2.Visible = false;
            this.pbCenter3.BackColor = Color.Gray;
            this.pbCenter3.Cursor = Cursors.Hand;
            this.pbCenter3.Image = (Image) resources.GetObject("pbCenter3.Image");
            this.pbCenter3.Location = new Point(0x92, 0x68);
            this.pbCenter3.Name = "pbCenter3";
            this.pbCenter3.Size = new Size(0x12, 0x12);
            this.pbCenter3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCenter3.TabIndex = 0x19;
            this.pbCenter3.TabStop = false;
            this.pbCenter3.Visible = false;
            this.pbCenter4.BackColor = Color.Gray;
            this.pbCenter4.Cursor = Cursors.Hand;
            this.pbCenter4.Image = (Image) resources.GetObject("pbCenter4.Image");
            this.pbCenter4.Location = new Point(0x93, 0x73);
            this.pbCenter4.Name = "pbCenter4";
            this.pbCenter4.Size = new Size(0x12, 0x12);
            this.pbCenter4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbCenter4.TabIndex = 0x1a;
            this.pbCenter4.TabStop = false;
            this.pbCenter4.Visible = false;
            this.pbSliderBackground.BackColor = Color.Black;
            this.pbSliderBackground.BackgroundImage = (Image) resources.GetObject("pbSliderBackground.BackgroundImage");
            this.pbSliderBackground.Image = (Image) resources.GetObject("pbSliderBackground.Image");
            this.pbSliderBackground.Location = new Point(0xd3, 0x33);
            this.pbSliderBackground.Name = "pbSliderBackground";
            this.pbSliderBackground.Size = new Size(30, 0x12);
            this.pbSliderBackground.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbSliderBackground.TabIndex = 0x1b;
            this.pbSliderBackground.TabStop = false;
            this.pbBorderLeftEdge.BackColor = Color.DarkGray;
            this.pbBorderLeftEdge.BackgroundImage = (Image) resources.GetObject("pbBorderLeftEdge.BackgroundImage");
            this.pbBorderLeftEdge.Image = (Image) resources.GetObject("pbBorderLeftEdge.Image");
            this.pbBorderLeftEdge.Location = new Point(210, 0x70);
            this.pbBorderLeftEdge.Name = "pbBorderLeftEdge";
            this.pbBorderLeftEdge.Size = new Size(7, 7);
            this.pbBorderLeftEdge.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbBorderLeftEdge.TabIndex = 0x1f;
            this.pbBorderLeftEdge.TabStop = false;
            this.pbBorderRightEdge.BackColor = Color.DarkGray;
            this.pbBorderRightEdge.BackgroundImage = (Image) resources.GetObject("pbBorderRightEdge.BackgroundImage");
            this.pbBorderRightEdge.Image = (Image) resources.GetObject("pbBorderRightEdge.Image");
            this.pbBorderRightEdge.Location = new Point(0xf9, 0x70);
            this.pbBorderRightEdge.Name = "pbBorderRightEdge";
            this.pbBorderRightEdge.Size = new Size(7, 7);
            this.pbBorderRightEdge.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbBorderRightEdge.TabIndex = 0x20;
            this.pbBorderRightEdge.TabStop = false;
            this.pbBorderRightEdge.Click += new EventHandler(this.pbBorderRightEdge_Click);
            this.timerSlider.Interval = 10;
            this.timerSlider.Tick += new EventHandler(this.timerSlider_Tick);
            this.BackColor = Color.Silver;
            base.Controls.Add(this.pbBorderRightEdge);
            base.Controls.Add(this.pbBorderLeftEdge);
            base.Controls.Add(this.pbSliderBackground);
            base.Controls.Add(this.pbCenter4);
            base.Controls.Add(this.pbCenter3);
            base.Controls.Add(this.pbCenter2);
            base.Controls.Add(this.pbCenter1);
            base.Controls.Add(this.pbRight4);
            base.Controls.Add(this.pbRight3);
            base.Controls.Add(this.pbRight2);
            base.Controls.Add(this.pbRight1);
            base.Controls.Add(this.pbLeft4);
            base.Controls.Add(this.pbLeft3);
            base.Controls.Add(this.pbLeft2);
            base.Controls.Add(this.pbLeft1);
            base.Controls.Add(this.lblTimeMarker);
            base.Controls.Add(this.pbMarker0);
            base.Controls.Add(this.pbRight0);
            base.Controls.Add(this.pbLeft0);
            base.Controls.Add(this.textBox3);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.pbCenter0);
            base.Controls.Add(this.trackBar);
            base.Controls.Add(this.pbProgressBar);
            base.Name = "SliderPlus";
            base.Size = new Size(0x134, 0x9d);
            base.EnabledChanged += new EventHandler(this.SliderPlus_EnabledChanged);
            base.Resize += new EventHandler(this.SliderPlus_Resize);
            base.Load += new EventHandler(this.SliderPlus_Load);
            this.trackBar.EndInit();
            base.ResumeLayout(false);
        }


        /// <summary>
        /// Changing Size here also raises Resize, so the layout runs once from the handler and once
        /// from the explicit call below.
        /// </summary>
        private void SliderPlus_Load(object sender, EventArgs e)
        {
            // OnLoad, take desired Height of SliderPlus control to the Height of the Button...
            base.Size = new Size(base.Width, this.bmbLeft.Height);
            this.TrackBar_PositionElements();

        }

        #region InitializeButtons
        /// <summary>
        /// Each BitmapButton gets a base image and five rollover images, indexes 0 to 4, taken from
        /// the hidden picture boxes. Only the thumb receives mouse handlers. The right marker
        /// starts at the full Maximum, then the layout places the thumb from the current value, and
        /// movePositionOnTrackbar reads that pixel position back so the value and the thumb agree.
        /// </summary>
        public void InitializeButtons()
        {
            base.SuspendLayout();

            this.bmbLeft = new BitmapButton();
            this.bmbLeft.Location = new Point(this.bmbLeft.Right, 0);
            this.bmbLeft.LoadButtonImage(this.pbLeft0.Image);
            this.bmbLeft.ImageRollover[ 0 ] = this.pbLeft0.Image;
            this.bmbLeft.ImageRollover[ 1 ] = this.pbLeft1.Image;
            this.bmbLeft.ImageRollover[ 2 ] = this.pbLeft2.Image;
            this.bmbLeft.ImageRollover[ 3 ] = this.pbLeft3.Image;
            this.bmbLeft.ImageRollover[ 4 ] = this.pbLeft4.Image;
            base.Controls.Add(this.bmbLeft);
            this.bmbLeft.BringToFront();




            this.bmbRight = new BitmapButton();
            // This location is only provisional; TrackBar_PositionElements moves the right button
            // to the end of the progress bar.
            this.bmbRight.Location = new Point(this.bmbLeft.Right, 0);
            this.bmbRight.LoadButtonImage(this.pbRight0.Image);
            this.bmbRight.ImageRollover[ 0 ] = this.pbRight0.Image;
            this.bmbRight.ImageRollover[ 1 ] = this.pbRight1.Image;
            this.bmbRight.ImageRollover[ 2 ] = this.pbRight2.Image;
            this.bmbRight.ImageRollover[ 3 ] = this.pbRight3.Image;
            this.bmbRight.ImageRollover[ 4 ] = this.pbRight4.Image;
            base.Controls.Add(this.bmbRight);
            this.bmbRight.BringToFront();

            this.bmbtnCenter = new BitmapButton();
            this.bmbtnCenter.Location = new Point(this.bmbLeft.Right, 0);
            this.bmbtnCenter.LoadButtonImage(this.pbCenter0.Image);
            this.bmbtnCenter.ImageRollover[ 0 ] = this.pbCenter0.Image;
            this.bmbtnCenter.ImageRollover[ 1 ] = this.pbCenter1.Image;
            this.bmbtnCenter.ImageRollover[ 2 ] = this.pbCenter2.Image;
            this.bmbtnCenter.ImageRollover[ 3 ] = this.pbCenter3.Image;
            this.bmbtnCenter.ImageRollover[ 4 ] = this.pbCenter4.Image;
            this.bmbtnCenter.MouseMove += new MouseEventHandler(this.bmbtnCenter_MouseMove);
            this.bmbtnCenter.MouseDown += new MouseEventHandler(this.bmbtnCenter_MouseDown);
            base.Controls.Add(this.bmbtnCenter);


            this.bmbtnCenter.BringToFront();
            this.bmbtnCenter.BringToFront();
            this.bmbtnCenter.Parent = this;
            // Sending the progress bar to the back lets the three buttons draw above it.
            this.pbProgressBar.SendToBack();

            pointerRight = trackBar.Maximum;
            this.TrackBar_PositionElements();

            this.movePositionOnTrackbar();

            this.Size = new Size(this.Width, 32);
            this.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            base.ResumeLayout();
        }
        #endregion


        private void SliderPlus_Resize(object sender, EventArgs e)
        {
            this.TrackBar_PositionElements();
            // The height is pinned to the end-button image; when it differs, another Resize
            // follows, which then finds the height already equal and changes nothing.
            this.Height = this.pbLeft0.Height;
        }


        #region Timeline/TickMark Methods

        /// <summary>
        /// Lays out the control from left to right: full-height edge strips at both sides, the left
        /// button at the edge width, the progress bar after it, then the right button. The thumb X
        /// is value / Maximum * (bar width - thumb width) + bar left; with Maximum 100, value 50,
        /// bar width 200, thumb width 20 and bar left 30 it is 0.5 * 180 + 30 = 120. When value and
        /// Maximum are both 0 the float division gives NaN, Convert.ToInt32 throws, and the catch
        /// leaves the thumb and the right button where they were.
        /// </summary>
        private void TrackBar_PositionElements()
        {
            int trackbarMarkerX;
            int X_ZERO = this.pbBorderLeftEdge.Width;
            int startY = 0;
            Size barSize = new Size(this.Width - (2 * this.pbBorderLeftEdge.Width), this.Height);
            this.pbBorderLeftEdge.Size = new Size(this.pbBorderLeftEdge.Width, this.Height);
            this.pbBorderLeftEdge.Location = new Point(0, 0);

            this.pbBorderRightEdge.Size = new Size(this.pbBorderRightEdge.Width, this.Height);
            this.pbBorderRightEdge.Location = new Point(this.Width - this.pbBorderRightEdge.Width, 0);

            try
            {
                 this.bmbLeft.Location = new Point(X_ZERO, startY);

                this.pbSliderBackground.Location = new Point(0, 0);
                this.pbSliderBackground.Size = new Size(barSize.Width, this.pbSliderBackground.Height);

                this.pbProgressBar.Location = new Point(bmbLeft.Right, startY);
                // The bar fills the space between the two end buttons; its height is fixed and
                // does not follow the control height.
                pbProgressBar.Size = new Size(barSize.Width - bmbLeft.Width - bmbRight.Width, 0x14);


                trackbarMarkerX = Convert.ToInt32(((float)trackBar.Value / (float)trackBar.Maximum) * ((float)pbProgressBar.Width - (float)bmbtnCenter.Width)) + pbProgressBar.Left;
                bmbtnCenter.Location = new Point(trackbarMarkerX, pbProgressBar.Top);

                this.bmbRight.Location = new Point(this.pbProgressBar.Right, startY);

            }
            catch
            {
            }
        }

        #endregion


        /// <summary>
        /// Only the markers are reset to the full range; the current value and the thumb are left
        /// unchanged.
        /// </summary>
        public void TrackBar_Reset()
        {
            this.TrackBar_LeftMarker = this.trackBar.Minimum;
            this.TrackBar_RightMarker = this.trackBar.Maximum;
        }

        #region movePositionOnTrackbar
        /// <summary>
        /// Inverse of the layout formula: (thumb.Left - left.Right) / (right.Left - left.Right -
        /// thumb.Width) * Maximum. With left.Right 30, right.Left 230, thumb width 20 and
        /// thumb.Left 120 it gives 90 / 180 * 100 = 50. The result is clamped to Minimum..Maximum
        /// before it is stored, and the value is mirrored into the hidden textBox1.
        /// </summary>
        private void movePositionOnTrackbar()
        {
            int newTrackbarSlot = Convert.ToInt32( ((float)(this.bmbtnCenter.Left - this.bmbLeft.Right) / ((float)(this.bmbRight.Left - this.bmbLeft.Right)-(float)this.bmbtnCenter.Width)) * ((float) trackBar.Maximum)  );


            if (newTrackbarSlot < trackBar.Minimum)
            {
                trackBar.Value = trackBar.Minimum;
            }
            else if (newTrackbarSlot > trackBar.Maximum)
            {
                trackBar.Value = trackBar.Maximum;
            }
            else
            {
                trackBar.Value = newTrackbarSlot;
            }
            this.textBox1.Text = this.trackBar.Value.ToString();
        }
        #endregion



        #region TrackBar Value Property
        public int TrackBar_Value
        {
            get
            {
                return this.trackBar.Value;
            }
            // The value is clamped to Minimum..Maximum before it is stored, so out-of-range input
            // never throws. The thumb is repositioned, but Control_NewSliderValue is not raised;
            // only a drag does that.
            set
            {
                if (value <= this.trackBar.Minimum)
                {
                    this.trackBar.Value = this.trackBar.Minimum;
                }
                else if (value >= this.trackBar.Maximum)
                {
                    this.trackBar.Value = this.trackBar.Maximum;
                }
                else
                {
                    this.trackBar.Value = value;
                }
                
                this.TrackBar_PositionElements();
            }
        }

        /// <summary>
        /// Marker values are stored as given, with no check against the range or against each
        /// other.
        /// </summary>
        public int TrackBar_LeftMarker
        {
            get
            {
                return this.pointerLeft;
            }
            set
            {
                this.pointerLeft = value;
            }
        }

        public int TrackBar_RightMarker
        {
            get
            {
                return this.pointerRight;
            }
            set
            {
                this.pointerRight = value;
            }
        }

        public int TrackBar_Maximum
        {
            get
            {
                return this.trackBar.Maximum;
            }
            // Changing the range resets the right marker to the new Maximum; the thumb is not
            // moved until the next layout.
            set
            {
                this.trackBar.Maximum = value;
                this.pointerRight = this.trackBar.Maximum;
            }
        }

        public int TrackBar_Minimum
        {
            get
            {
                return this.trackBar.Minimum;
            }
            set
            {
                this.trackBar.Minimum = value;
                this.pointerLeft = this.trackBar.Minimum;
            }
        }

        #endregion

        #region bmbtnCenter_MouseDown
        /// <summary>
        /// e.X is relative to the thumb, which is why the tick handler can subtract it from a
        /// client-space cursor X.
        /// </summary>
        private void bmbtnCenter_MouseDown(object sender, MouseEventArgs e)
        {
            pbMouseDown_X = e.X;
        }

        #endregion

        #region bmbtnCenter_MouseMove
        /// <summary>
        /// A move with the left button held only arms the timer; the thumb is moved on the next
        /// tick, so several moves before a tick collapse into one update.
        /// </summary>
        private void bmbtnCenter_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.pbSliderBackground.Invalidate();
                this.timerSlider.Enabled = true;
                this.pbSliderBackground.Invalidate();
            }


        }

        #endregion


        #region MoveSliderButton
        /// <summary>
        /// Clamps the new left edge so the thumb stays between the end buttons: with left.Right 30,
        /// right.Left 230 and thumb width 20, an X of 10 becomes 30 and an X of 225 becomes 210.
        /// The value is then recomputed from the new pixel position.
        /// </summary>
        private void MoveSliderButton(int current_X)
        {
            if (current_X <= bmbLeft.Right)
            {
                this.bmbtnCenter.Location = new Point(bmbLeft.Right, this.bmbtnCenter.Top);
            }
            else if ((current_X + this.bmbtnCenter.Width) >= bmbRight.Left)
            {
                this.bmbtnCenter.Location = new Point(this.bmbRight.Left - this.bmbtnCenter.Width, this.bmbtnCenter.Top);
            }
            else
            {
                this.bmbtnCenter.Location = new Point(current_X, this.bmbtnCenter.Top);
            }


            this.pbSliderBackground.Invalidate();

            movePositionOnTrackbar();
        }
        #endregion

        #region bmbLeftMarker_MouseMove
        private void bmbLeftMarker_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Shows the text that ToolKit.HourMinuteSecond gives for timeMark on the label at x, y;
        /// bmbLeftMarker_MouseUp hides the label again.
        /// </summary>
        private void ShowTimeMarker(int timeMark, int x, int y)
        {
            this.lblTimeMarker.Text = ToolKit.HourMinuteSecond(timeMark);
            this.lblTimeMarker.Location = new Point(x, y);
            this.lblTimeMarker.Visible = true;

        }

        private void bmbLeftMarker_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblTimeMarker.Visible = false;

        }

        #endregion


        #region bmbRightMarker_MouseMove
        private void bmbRightMarker_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        #endregion




        /// <summary>
        /// Both marker press handlers write the same field, so only the last press is remembered.
        /// </summary>
        private void bmbLeftMarker_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbMouseDown_X_EdgeOffset = e.X;
  
        }


        private void bmbRightMarker_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbMouseDown_X_EdgeOffset = e.X;
        }
        #region Events
        private void bmbRight_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
        }

        private void pbBorderRightEdge_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Acts as a one-shot: it disables itself at the end, so it runs again only after another
        /// MouseMove re-arms it. The cursor is converted from screen to client coordinates before
        /// the grab offset is removed. The event fires after every move, even when the value did
        /// not change.
        /// </summary>
        private void timerSlider_Tick(object sender, EventArgs e)
        {
            Point MouseXY = Cursor.Position;
            MouseXY = this.PointToClient(MouseXY);
            int MouseX = MouseXY.X - pbMouseDown_X;

            this.MoveSliderButton(MouseX);

            if (this.onSliderChange != null)
            {
                this.onSliderChange(this.trackBar.Value);
            }
            this.timerSlider.Enabled = false;

        }



        /// <summary>
        /// Disabling sets the value to 0, which the setter clamps into the range, and repositions
        /// the thumb. Enabling again does not restore the earlier value.
        /// </summary>
        private void SliderPlus_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.bmbtnCenter.Enabled = true;
            }
            else
            {
                this.TrackBar_Value = 0;
                this.bmbtnCenter.Enabled = false;
            }

        }
        #endregion


        /// <summary>
        /// Handlers are combined into and removed from the shared delegate while holding a lock on
        /// the instance.
        /// </summary>
        public event OnSliderChangeEventHandeler Control_NewSliderValue
        {
            add
            {
                lock (this)
                {
                    this.onSliderChange = (OnSliderChangeEventHandeler)Delegate.Combine(this.onSliderChange, value);
                }
            }
            remove
            {
                lock (this)
                {
                    this.onSliderChange = (OnSliderChangeEventHandeler)Delegate.Remove(this.onSliderChange, value);
                }
            }
        }

        public enum ImageType
        {
            Disabled,
            Active,
            MouseOver,
            MouseDown
        }
    }
}
