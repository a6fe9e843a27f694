/*
 * Builds a horizontal strip of three bitmap buttons whose images come from hidden picture boxes
 * loaded from resources, and turns their clicks into playback action values for the host. The
 * constructor first runs the designer setup, which loads every image. Then initializeControls
 * copies those images into the buttons, places them left to right and resizes the control to fit.
 * All three buttons share one click handler, which picks the action by comparing the sender and
 * raises DoNewAction through a private delegate field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
    /// <summary>
    /// Acts as a compact transport bar: the host subscribes to DoNewAction and receives one
    /// PopVideoForm.ActionType value per button click. The three button fields are the shared
    /// state. They are created at field initialization, filled, wired and positioned by
    /// initializeControls, and compared against the sender in controlButton_Click. Construction
    /// order matters, because every picture box image must already be set by InitializeComponent
    /// before initializeControls reads it. The final size is computed at run time from the button
    /// widths, so the designer size of the control is only a starting value.
    /// </summary>
    public class PopupMiniPlayerControls : UserControl
    {
        /// <summary>
        /// These picture boxes are never shown (the designer sets Visible to false); they only
        /// carry resource images, numbered 0 to 4 per set, that initializeControls copies into the
        /// buttons.
        /// </summary>
        private PictureBox pbCycle4;
        private PictureBox pbCycle3;
        private PictureBox pbCycle2;
        private PictureBox pbCycle1;
        private PictureBox pbCycle0;
        private PictureBox pbPause4;
        private PictureBox pbPause3;
        private PictureBox pbPause2;
        private PictureBox pbPause1;
        private PictureBox pbPlay4;
        private PictureBox pbPlay3;
        private PictureBox pbPlay2;
        private PictureBox pbPlay1;
        private PictureBox pbPause0;
        private PictureBox pbPlay0;
        private PictureBox pbPlayListBack4;
        private PictureBox pbPlayListBack3;
        private PictureBox pbPlayListBack2;
        private PictureBox pbPlayListBack1;
        private PictureBox pbPlayListBack0;
        private PictureBox pbPlayListForward4;
        private PictureBox pbPlayListForward3;
        private PictureBox pbPlayListForward2;
        private PictureBox pbPlayListForward1;
        private PictureBox pbPlayListForward0;
        private PictureBox pbCyclePlayList4;
        private PictureBox pbCyclePlayList3;
        private PictureBox pbCyclePlayList2;
        private PictureBox pbCyclePlayList1;
        private PictureBox pbCyclePlayList0;
        private PictureBox pbPlayListBox4;
        private PictureBox pbPlayListBox3;
        private PictureBox pbPlayListBox2;
        private PictureBox pbPlayListBox1;
        private PictureBox pbPlayListBox0;
        /// <summary>
        /// Backing delegate for DoNewAction; the click handler invokes this field directly instead
        /// of going through the event.
        /// </summary>
        private OnNewActionEventHandeler _NewActionEventHandeler;
        /// <summary>
        /// Subscribers receive the action value chosen in controlButton_Click; while nobody is
        /// subscribed the backing field is null and clicks do nothing.
        /// </summary>
        public event OnNewActionEventHandeler DoNewAction
        {
            add
            {
                // Add and remove both lock on this control instance, so combining delegates from
                // several threads doesn't lose a subscription.
                lock (this)
                {
                    // Delegate combination keeps duplicates, so a handler added twice is invoked
                    // twice for each click.
                    _NewActionEventHandeler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    // Removing a handler that was never added leaves the field as it was; removing
                    // the last one sets it back to null.
                    _NewActionEventHandeler -= value;
                }
            }

        }

        /// <summary>
        /// The buttons are created with the control but get their images, position and click
        /// handler only in initializeControls.
        /// </summary>
        private CYSADEX.CustomControls.BitmapButton bmHeaderPlayPause = new CYSADEX.CustomControls.BitmapButton();
        /// <summary>
        /// The second button in the strip; its clicks raise CycleOne.
        /// </summary>
        private CYSADEX.CustomControls.BitmapButton bmHeaderCycle = new CYSADEX.CustomControls.BitmapButton();
        /// <summary>
        /// The third and last button; its clicks raise CycleList, and its width is the last one
        /// added into the control's width.
        /// </summary>
        private CYSADEX.CustomControls.BitmapButton bmHeaderCyclePlayList = new CYSADEX.CustomControls.BitmapButton();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PopupMiniPlayerControls()
        {
            // This must run first, because initializeControls reads images and the height from the
            // picture boxes it creates.
            InitializeComponent();

            // This call overwrites Size, so a host that sets Size after construction replaces the
            // fitted width and height.
            initializeControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls, which include the hidden picture boxes
            // and the three buttons added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once from the constructor. Running it again would attach a second Click handler to
        /// each button, and every click would then raise its action twice.
        /// </summary>
        private void initializeControls()
        {
            // Buttons start 3 px from the left at the top edge with 2 px between them; maxWidth
            // adds each button's width plus that gap and becomes the control's width.
            int nButtonInterval = 2;
            int startX = 3;
            int startY = 0;
            // Starting at the left margin makes the margin part of the final width. For example,
            // buttons 17, 16 and 16 px wide give 3 + (17 + 2) + (16 + 2) + (16 + 2) = 58.
            int maxWidth = startX;
            // Height comes from the first play image box, which AutoSize fits to its image, so the
            // strip is as tall as that image.
            int nHeight = pbPlay0.Height;

            this.bmHeaderPlayPause.TabIndex = 0;
            // The first play frame goes both to LoadButtonImage and to rollover slot 0, so the
            // resting image and frame 0 are the same picture.
            this.bmHeaderPlayPause.LoadButtonImage( pbPlay0.Image );
            this.bmHeaderPlayPause.ImageRollover[0] = pbPlay0.Image;
            this.bmHeaderPlayPause.ImageRollover[1] = pbPlay1.Image;
            this.bmHeaderPlayPause.ImageRollover[2] = pbPlay2.Image;
            this.bmHeaderPlayPause.ImageRollover[3] = pbPlay3.Image;
            this.bmHeaderPlayPause.ImageRollover[4] = pbPlay4.Image;
            // Slots 0 to 4 take the play frames and slots 5 to 9 take the pause frames, so this
            // one button holds the images for both states.
            this.bmHeaderPlayPause.ImageRollover[5] = pbPause0.Image;
            this.bmHeaderPlayPause.ImageRollover[6] = pbPause1.Image;
            this.bmHeaderPlayPause.ImageRollover[7] = pbPause2.Image;
            this.bmHeaderPlayPause.ImageRollover[8] = pbPause3.Image;
            this.bmHeaderPlayPause.ImageRollover[9] = pbPause4.Image;
            // The handler is attached before the button joins Controls, so it is already live by
            // the time the button can be clicked.
            this.bmHeaderPlayPause.Click += new System.EventHandler(controlButton_Click);
            // Adding the button makes this control its parent, so the Location set next is in this
            // control's client coordinates.
            this.Controls.Add(this.bmHeaderPlayPause);
            this.bmHeaderPlayPause.Location = new System.Drawing.Point(startX, startY);
            // Width is read after LoadButtonImage, so it reflects whatever size the button has
            // after that call.
            maxWidth += this.bmHeaderPlayPause.Width + nButtonInterval;

            // Follows the same steps as the play button, but fills only rollover slots 0 to 4.
            this.bmHeaderCycle.TabIndex = 0;
            this.bmHeaderCycle.LoadButtonImage( pbCycle0.Image );
            this.bmHeaderCycle.ImageRollover[0] = pbCycle0.Image;
            this.bmHeaderCycle.ImageRollover[1] = pbCycle1.Image;
            this.bmHeaderCycle.ImageRollover[2] = pbCycle2.Image;
            this.bmHeaderCycle.ImageRollover[3] = pbCycle3.Image;
            this.bmHeaderCycle.ImageRollover[4] = pbCycle4.Image;
            this.bmHeaderCycle.Click += new System.EventHandler(controlButton_Click);
            this.Controls.Add(this.bmHeaderCycle);
            // Each later button sits at the previous button's Right plus the gap, so positions
            // depend on the order of these blocks; for example, a first button 20 px wide at x 3
            // puts this one at x 25.
            this.bmHeaderCycle.Location = new System.Drawing.Point(this.bmHeaderPlayPause.Right + nButtonInterval, startY);
            maxWidth += this.bmHeaderCycle.Width + nButtonInterval;

            this.bmHeaderCyclePlayList.TabIndex = 0;
            this.bmHeaderCyclePlayList.LoadButtonImage( pbCyclePlayList0.Image );
            this.bmHeaderCyclePlayList.ImageRollover[0] = pbCyclePlayList0.Image;
            this.bmHeaderCyclePlayList.ImageRollover[1] = pbCyclePlayList1.Image;
            this.bmHeaderCyclePlayList.ImageRollover[2] = pbCyclePlayList2.Image;
            this.bmHeaderCyclePlayList.ImageRollover[3] = pbCyclePlayList3.Image;
            this.bmHeaderCyclePlayList.ImageRollover[4] = pbCyclePlayList4.Image;
            this.bmHeaderCyclePlayList.Click += new System.EventHandler(controlButton_Click);
            this.Controls.Add(this.bmHeaderCyclePlayList);
            // Placement is based on bmHeaderCycle.Right, so moving or resizing the cycle button
            // shifts this one too.
            this.bmHeaderCyclePlayList.Location = new System.Drawing.Point(this.bmHeaderCycle.Right + nButtonInterval, startY);
            // The gap is added after the last button as well, which leaves 2 px of background on
            // the right edge of the strip.
            maxWidth += this.bmHeaderCyclePlayList.Width + nButtonInterval;


            // Replaces the designer size of 280 by 136 with one sized to the three buttons.
            this.Size = new Size(maxWidth, nHeight);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PopupMiniPlayerControls));
            pbPlayListBack4 = new PictureBox();
            pbPlayListBack3 = new PictureBox();
            pbPlayListBack2 = new PictureBox();
            pbPlayListBack1 = new PictureBox();
            pbPlayListBack0 = new PictureBox();
            pbPlayListForward4 = new PictureBox();
            pbPlayListForward3 = new PictureBox();
            pbPlayListForward2 = new PictureBox();
            pbPlayListForward1 = new PictureBox();
            pbPlayListForward0 = new PictureBox();
            pbCycle4 = new PictureBox();
            pbCycle3 = new PictureBox();
            pbCycle2 = new PictureBox();
            pbCycle1 = new PictureBox();
            pbCycle0 = new PictureBox();
            pbPlayListBox4 = new PictureBox();
            pbPlayListBox3 = new PictureBox();
            pbPlayListBox2 = new PictureBox();
            pbPlayListBox1 = new PictureBox();
            pbPlayListBox0 = new PictureBox();
            pbPause4 = new PictureBox();
            pbPause3 = new PictureBox();
            pbPause2 = new PictureBox();
            pbPause1 = new PictureBox();
            pbPlay4 = new PictureBox();
            pbPlay3 = new PictureBox();
            pbPlay2 = new PictureBox();
            pbPlay1 = new PictureBox();
            pbPause0 = new PictureBox();
            pbPlay0 = new PictureBox();
            pbCyclePlayList4 = new PictureBox();
            pbCyclePlayList3 = new PictureBox();
            pbCyclePlayList2 = new PictureBox();
            pbCyclePlayList1 = new PictureBox();
            pbCyclePlayList0 = new PictureBox();
            SuspendLayout();
            // 
            // pbPlayListBack4
            // 
            pbPlayListBack4.BackColor = System.Drawing.Color.Gray;
            pbPlayListBack4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack4.Image")));
            pbPlayListBack4.Location = new System.Drawing.Point(208, 112);
            pbPlayListBack4.Name = "pbPlayListBack4";
            pbPlayListBack4.Size = new System.Drawing.Size(18, 15);
            pbPlayListBack4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBack4.TabIndex = 125;
            pbPlayListBack4.TabStop = false;
            pbPlayListBack4.Visible = false;
            // 
            // pbPlayListBack3
            // 
            pbPlayListBack3.BackColor = System.Drawing.Color.Gray;
            pbPlayListBack3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack3.Image")));
            pbPlayListBack3.Location = new System.Drawing.Point(216, 96);
            pbPlayListBack3.Name = "pbPlayListBack3";
            pbPlayListBack3.Size = new System.Drawing.Size(18, 15);
            pbPlayListBack3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBack3.TabIndex = 124;
            pbPlayListBack3.TabStop = false;
            pbPlayListBack3.Visible = false;
            // 
            // pbPlayListBack2
            // 
            pbPlayListBack2.BackColor = System.Drawing.Color.Gray;
            pbPlayListBack2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack2.Image")));
            pbPlayListBack2.Location = new System.Drawing.Point(224, 80);
            pbPlayListBack2.Name = "pbPlayListBack2";
            pbPlayListBack2.Size = new System.Drawing.Size(18, 15);
            pbPlayListBack2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBack2.TabIndex = 123;
            pbPlayListBack2.TabStop = false;
            pbPlayListBack2.Visible = false;
            // 
            // pbPlayListBack1
            // 
            pbPlayListBack1.BackColor = System.Drawing.Color.Gray;
            pbPlayListBack1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack1.Image")));
            pbPlayListBack1.Location = new System.Drawing.Point(216, 64);
            pbPlayListBack1.Name = "pbPlayListBack1";
            pbPlayListBack1.Size = new System.Drawing.Size(18, 15);
            pbPlayListBack1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBack1.TabIndex = 122;
            pbPlayListBack1.TabStop = false;
            pbPlayListBack1.Visible = false;
            // 
            // pbPlayListBack0
            // 
            pbPlayListBack0.BackColor = System.Drawing.Color.Gray;
            pbPlayListBack0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack0.Image")));
            pbPlayListBack0.Location = new System.Drawing.Point(208, 48);
            pbPlayListBack0.Name = "pbPlayListBack0";
            pbPlayListBack0.Size = new System.Drawing.Size(18, 15);
            pbPlayListBack0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBack0.TabIndex = 121;
            pbPlayListBack0.TabStop = false;
            pbPlayListBack0.Visible = false;
            // 
            // pbPlayListForward4
            // 
            pbPlayListForward4.BackColor = System.Drawing.Color.Gray;
            pbPlayListForward4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward4.Image")));
            pbPlayListForward4.Location = new System.Drawing.Point(240, 112);
            pbPlayListForward4.Name = "pbPlayListForward4";
            pbPlayListForward4.Size = new System.Drawing.Size(18, 15);
            pbPlayListForward4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListForward4.TabIndex = 115;
            pbPlayListForward4.TabStop = false;
            pbPlayListForward4.Visible = false;
            // 
            // pbPlayListForward3
            // 
            pbPlayListForward3.BackColor = System.Drawing.Color.Gray;
            pbPlayListForward3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward3.Image")));
            pbPlayListForward3.Location = new System.Drawing.Point(248, 96);
            pbPlayListForward3.Name = "pbPlayListForward3";
            pbPlayListForward3.Size = new System.Drawing.Size(18, 15);
            pbPlayListForward3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListForward3.TabIndex = 114;
            pbPlayListForward3.TabStop = false;
            pbPlayListForward3.Visible = false;
            // 
            // pbPlayListForward2
            // 
            pbPlayListForward2.BackColor = System.Drawing.Color.Gray;
            pbPlayListForward2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward2.Image")));
            pbPlayListForward2.Location = new System.Drawing.Point(256, 80);
            pbPlayListForward2.Name = "pbPlayListForward2";
            pbPlayListForward2.Size = new System.Drawing.Size(18, 15);
            pbPlayListForward2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListForward2.TabIndex = 113;
            pbPlayListForward2.TabStop = false;
            pbPlayListForward2.Visible = false;
            // 
            // pbPlayListForward1
            // 
            pbPlayListForward1.BackColor = System.Drawing.Color.Gray;
            pbPlayListForward1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward1.Image")));
            pbPlayListForward1.Location = new System.Drawing.Point(248, 64);
            pbPlayListForward1.Name = "pbPlayListForward1";
            pbPlayListForward1.Size = new System.Drawing.Size(18, 15);
            pbPlayListForward1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListForward1.TabIndex = 112;
            pbPlayListForward1.TabStop = false;
            pbPlayListForward1.Visible = false;
            // 
            // pbPlayListForward0
            // 
            pbPlayListForward0.BackColor = System.Drawing.Color.Gray;
            pbPlayListForward0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListForward0.Image")));
            pbPlayListForward0.Location = new System.Drawing.Point(240, 48);
            pbPlayListForward0.Name = "pbPlayListForward0";
            pbPlayListForward0.Size = new System.Drawing.Size(18, 15);
            pbPlayListForward0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListForward0.TabIndex = 111;
            pbPlayListForward0.TabStop = false;
            pbPlayListForward0.Visible = false;
            // 
            // pbCycle4
            // 
            pbCycle4.BackColor = System.Drawing.Color.Gray;
            pbCycle4.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle4.Image")));
            pbCycle4.Location = new System.Drawing.Point(128, 112);
            pbCycle4.Name = "pbCycle4";
            pbCycle4.Size = new System.Drawing.Size(16, 15);
            pbCycle4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCycle4.TabIndex = 105;
            pbCycle4.TabStop = false;
            pbCycle4.Visible = false;
            // 
            // pbCycle3
            // 
            pbCycle3.BackColor = System.Drawing.Color.Gray;
            pbCycle3.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle3.Image")));
            pbCycle3.Location = new System.Drawing.Point(136, 96);
            pbCycle3.Name = "pbCycle3";
            pbCycle3.Size = new System.Drawing.Size(16, 15);
            pbCycle3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCycle3.TabIndex = 104;
            pbCycle3.TabStop = false;
            pbCycle3.Visible = false;
            // 
            // pbCycle2
            // 
            pbCycle2.BackColor = System.Drawing.Color.Gray;
            pbCycle2.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle2.Image")));
            pbCycle2.Location = new System.Drawing.Point(144, 80);
            pbCycle2.Name = "pbCycle2";
            pbCycle2.Size = new System.Drawing.Size(16, 15);
            pbCycle2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCycle2.TabIndex = 103;
            pbCycle2.TabStop = false;
            pbCycle2.Visible = false;
            // 
            // pbCycle1
            // 
            pbCycle1.BackColor = System.Drawing.Color.Gray;
            pbCycle1.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle1.Image")));
            pbCycle1.Location = new System.Drawing.Point(136, 64);
            pbCycle1.Name = "pbCycle1";
            pbCycle1.Size = new System.Drawing.Size(16, 15);
            pbCycle1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCycle1.TabIndex = 102;
            pbCycle1.TabStop = false;
            pbCycle1.Visible = false;
            // 
            // pbCycle0
            // 
            pbCycle0.BackColor = System.Drawing.Color.Gray;
            pbCycle0.Image = ((System.Drawing.Image)(resources.GetObject("pbCycle0.Image")));
            pbCycle0.Location = new System.Drawing.Point(128, 48);
            pbCycle0.Name = "pbCycle0";
            pbCycle0.Size = new System.Drawing.Size(16, 15);
            pbCycle0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCycle0.TabIndex = 101;
            pbCycle0.TabStop = false;
            pbCycle0.Visible = false;
            // 
            // pbPlayListBox4
            // 
            pbPlayListBox4.BackColor = System.Drawing.Color.Gray;
            pbPlayListBox4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBox4.Image")));
            pbPlayListBox4.Location = new System.Drawing.Point(88, 112);
            pbPlayListBox4.Name = "pbPlayListBox4";
            pbPlayListBox4.Size = new System.Drawing.Size(18, 15);
            pbPlayListBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBox4.TabIndex = 100;
            pbPlayListBox4.TabStop = false;
            pbPlayListBox4.Visible = false;
            // 
            // pbPlayListBox3
            // 
            pbPlayListBox3.BackColor = System.Drawing.Color.Gray;
            pbPlayListBox3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBox3.Image")));
            pbPlayListBox3.Location = new System.Drawing.Point(96, 96);
            pbPlayListBox3.Name = "pbPlayListBox3";
            pbPlayListBox3.Size = new System.Drawing.Size(18, 15);
            pbPlayListBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBox3.TabIndex = 99;
            pbPlayListBox3.TabStop = false;
            pbPlayListBox3.Visible = false;
            // 
            // pbPlayListBox2
            // 
            pbPlayListBox2.BackColor = System.Drawing.Color.Gray;
            pbPlayListBox2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBox2.Image")));
            pbPlayListBox2.Location = new System.Drawing.Point(96, 80);
            pbPlayListBox2.Name = "pbPlayListBox2";
            pbPlayListBox2.Size = new System.Drawing.Size(18, 15);
            pbPlayListBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBox2.TabIndex = 98;
            pbPlayListBox2.TabStop = false;
            pbPlayListBox2.Visible = false;
            // 
            // pbPlayListBox1
            // 
            pbPlayListBox1.BackColor = System.Drawing.Color.Gray;
            pbPlayListBox1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBox1.Image")));
            pbPlayListBox1.Location = new System.Drawing.Point(96, 64);
            pbPlayListBox1.Name = "pbPlayListBox1";
            pbPlayListBox1.Size = new System.Drawing.Size(18, 15);
            pbPlayListBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBox1.TabIndex = 97;
            pbPlayListBox1.TabStop = false;
            pbPlayListBox1.Visible = false;
            // 
            // pbPlayListBox0
            // 
            pbPlayListBox0.BackColor = System.Drawing.Color.Gray;
            pbPlayListBox0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBox0.Image")));
            pbPlayListBox0.Location = new System.Drawing.Point(88, 48);
            pbPlayListBox0.Name = "pbPlayListBox0";
            pbPlayListBox0.Size = new System.Drawing.Size(18, 15);
            pbPlayListBox0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlayListBox0.TabIndex = 96;
            pbPlayListBox0.TabStop = false;
            pbPlayListBox0.Visible = false;
            // 
            // pbPause4
            // 
            pbPause4.BackColor = System.Drawing.Color.Gray;
            pbPause4.Image = ((System.Drawing.Image)(resources.GetObject("pbPause4.Image")));
            pbPause4.Location = new System.Drawing.Point(48, 112);
            pbPause4.Name = "pbPause4";
            pbPause4.Size = new System.Drawing.Size(17, 15);
            pbPause4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPause4.TabIndex = 95;
            pbPause4.TabStop = false;
            pbPause4.Visible = false;
            // 
            // pbPause3
            // 
            pbPause3.BackColor = System.Drawing.Color.Gray;
            pbPause3.Image = ((System.Drawing.Image)(resources.GetObject("pbPause3.Image")));
            pbPause3.Location = new System.Drawing.Point(56, 96);
            pbPause3.Name = "pbPause3";
            pbPause3.Size = new System.Drawing.Size(17, 15);
            pbPause3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPause3.TabIndex = 94;
            pbPause3.TabStop = false;
            pbPause3.Visible = false;
            // 
            // pbPause2
            // 
            pbPause2.BackColor = System.Drawing.Color.Gray;
            pbPause2.Image = ((System.Drawing.Image)(resources.GetObject("pbPause2.Image")));
            pbPause2.Location = new System.Drawing.Point(64, 80);
            pbPause2.Name = "pbPause2";
            pbPause2.Size = new System.Drawing.Size(17, 15);
            pbPause2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPause2.TabIndex = 93;
            pbPause2.TabStop = false;
            pbPause2.Visible = false;
            // 
            // pbPause1
            // 
            pbPause1.BackColor = System.Drawing.Color.Gray;
            pbPause1.Image = ((System.Drawing.Image)(resources.GetObject("pbPause1.Image")));
            pbPause1.Location = new System.Drawing.Point(56, 64);
            pbPause1.Name = "pbPause1";
            pbPause1.Size = new System.Drawing.Size(17, 15);
            pbPause1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPause1.TabIndex = 92;
            pbPause1.TabStop = false;
            pbPause1.Visible = false;
            // 
            // pbPlay4
            // 
            pbPlay4.BackColor = System.Drawing.Color.Gray;
            pbPlay4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay4.Image")));
            pbPlay4.Location = new System.Drawing.Point(8, 112);
            pbPlay4.Name = "pbPlay4";
            pbPlay4.Size = new System.Drawing.Size(17, 15);
            pbPlay4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlay4.TabIndex = 91;
            pbPlay4.TabStop = false;
            pbPlay4.Visible = false;
            // 
            // pbPlay3
            // 
            pbPlay3.BackColor = System.Drawing.Color.Gray;
            pbPlay3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay3.Image")));
            pbPlay3.Location = new System.Drawing.Point(16, 96);
            pbPlay3.Name = "pbPlay3";
            pbPlay3.Size = new System.Drawing.Size(17, 15);
            pbPlay3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlay3.TabIndex = 90;
            pbPlay3.TabStop = false;
            pbPlay3.Visible = false;
            // 
            // pbPlay2
            // 
            pbPlay2.BackColor = System.Drawing.Color.Gray;
            pbPlay2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay2.Image")));
            pbPlay2.Location = new System.Drawing.Point(24, 80);
            pbPlay2.Name = "pbPlay2";
            pbPlay2.Size = new System.Drawing.Size(17, 15);
            pbPlay2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlay2.TabIndex = 89;
            pbPlay2.TabStop = false;
            pbPlay2.Visible = false;
            // 
            // pbPlay1
            // 
            pbPlay1.BackColor = System.Drawing.Color.Gray;
            pbPlay1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay1.Image")));
            pbPlay1.Location = new System.Drawing.Point(16, 64);
            pbPlay1.Name = "pbPlay1";
            pbPlay1.Size = new System.Drawing.Size(17, 15);
            pbPlay1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlay1.TabIndex = 88;
            pbPlay1.TabStop = false;
            pbPlay1.Visible = false;
            // 
            // pbPause0
            // 
            pbPause0.BackColor = System.Drawing.Color.Gray;
            pbPause0.Image = ((System.Drawing.Image)(resources.GetObject("pbPause0.Image")));
            pbPause0.Location = new System.Drawing.Point(48, 48);
            pbPause0.Name = "pbPause0";
            pbPause0.Size = new System.Drawing.Size(17, 15);
            pbPause0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPause0.TabIndex = 87;
            pbPause0.TabStop = false;
            pbPause0.Visible = false;
            // 
            // pbPlay0
            // 
            pbPlay0.BackColor = System.Drawing.Color.Gray;
            pbPlay0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay0.Image")));
            pbPlay0.Location = new System.Drawing.Point(8, 48);
            pbPlay0.Name = "pbPlay0";
            pbPlay0.Size = new System.Drawing.Size(17, 15);
            pbPlay0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbPlay0.TabIndex = 86;
            pbPlay0.TabStop = false;
            pbPlay0.Visible = false;
            // 
            // pbCyclePlayList4
            // 
            pbCyclePlayList4.BackColor = System.Drawing.Color.Gray;
            pbCyclePlayList4.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList4.Image")));
            pbCyclePlayList4.Location = new System.Drawing.Point(168, 112);
            pbCyclePlayList4.Name = "pbCyclePlayList4";
            pbCyclePlayList4.Size = new System.Drawing.Size(16, 15);
            pbCyclePlayList4.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCyclePlayList4.TabIndex = 130;
            pbCyclePlayList4.TabStop = false;
            pbCyclePlayList4.Visible = false;
            // 
            // pbCyclePlayList3
            // 
            pbCyclePlayList3.BackColor = System.Drawing.Color.Gray;
            pbCyclePlayList3.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList3.Image")));
            pbCyclePlayList3.Location = new System.Drawing.Point(176, 96);
            pbCyclePlayList3.Name = "pbCyclePlayList3";
            pbCyclePlayList3.Size = new System.Drawing.Size(16, 15);
            pbCyclePlayList3.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCyclePlayList3.TabIndex = 129;
            pbCyclePlayList3.TabStop = false;
            pbCyclePlayList3.Visible = false;
            // 
            // pbCyclePlayList2
            // 
            pbCyclePlayList2.BackColor = System.Drawing.Color.Gray;
            pbCyclePlayList2.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList2.Image")));
            pbCyclePlayList2.Location = new System.Drawing.Point(184, 80);
            pbCyclePlayList2.Name = "pbCyclePlayList2";
            pbCyclePlayList2.Size = new System.Drawing.Size(16, 15);
            pbCyclePlayList2.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCyclePlayList2.TabIndex = 128;
            pbCyclePlayList2.TabStop = false;
            pbCyclePlayList2.Visible = false;
            // 
            // pbCyclePlayList1
            // 
            pbCyclePlayList1.BackColor = System.Drawing.Color.Gray;
            pbCyclePlayList1.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList1.Image")));
            pbCyclePlayList1.Location = new System.Drawing.Point(176, 64);
            pbCyclePlayList1.Name = "pbCyclePlayList1";
            pbCyclePlayList1.Size = new System.Drawing.Size(16, 15);
            pbCyclePlayList1.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCyclePlayList1.TabIndex = 127;
            pbCyclePlayList1.TabStop = false;
            pbCyclePlayList1.Visible = false;
            // 
            // pbCyclePlayList0
            // 
            pbCyclePlayList0.BackColor = System.Drawing.Color.Gray;
            pbCyclePlayList0.Image = ((System.Drawing.Image)(resources.GetObject("pbCyclePlayList0.Image")));
            pbCyclePlayList0.Location = new System.Drawing.Point(168, 48);
            pbCyclePlayList0.Name = "pbCyclePlayList0";
            pbCyclePlayList0.Size = new System.Drawing.Size(16, 15);
            pbCyclePlayList0.SizeMode = PictureBoxSizeMode.AutoSize;
            pbCyclePlayList0.TabIndex = 126;
            pbCyclePlayList0.TabStop = false;
            pbCyclePlayList0.Visible = false;
            // 
            // PopupMiniPlayerControls
            // 
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            Controls.Add(pbCyclePlayList4);
            Controls.Add(pbCyclePlayList3);
            Controls.Add(pbCyclePlayList2);
            Controls.Add(pbCyclePlayList1);
            Controls.Add(pbCyclePlayList0);
            Controls.Add(pbPlayListBack4);
            Controls.Add(pbPlayListBack3);
            Controls.Add(pbPlayListBack2);
            Controls.Add(pbPlayListBack1);
            Controls.Add(pbPlayListBack0);
            Controls.Add(pbPlayListForward4);
            Controls.Add(pbPlayListForward3);
            Controls.Add(pbPlayListForward2);
            Controls.Add(pbPlayListForward1);
            Controls.Add(pbPlayListForward0);
            Controls.Add(pbCycle4);
            Controls.Add(pbCycle3);
            Controls.Add(pbCycle2);
            Controls.Add(pbCycle1);
            Controls.Add(pbCycle0);
            Controls.Add(pbPlayListBox4);
            Controls.Add(pbPlayListBox3);
            Controls.Add(pbPlayListBox2);
            Controls.Add(pbPlayListBox1);
            Controls.Add(pbPlayListBox0);
            Controls.Add(pbPause4);
            Controls.Add(pbPause3);
            Controls.Add(pbPause2);
            Controls.Add(pbPause1);
            Controls.Add(pbPlay4);
            Controls.Add(pbPlay3);
            Controls.Add(pbPlay2);
            Controls.Add(pbPlay1);
            Controls.Add(pbPause0);
            Controls.Add(pbPlay0);
            Name = "PopupMiniPlayerControls";
            Size = new System.Drawing.Size(280, 136);
            ResumeLayout(false);

        }
        #endregion
       
        #region Events Handling

        private void controlButton_Click(object sender, System.EventArgs e)
        {
            // Every button's Click is wired to this handler, which compares the sender with each
            // button to choose the action value.
            if (_NewActionEventHandeler == null)
            {
                // With no subscriber the click is dropped before any comparison, and nothing is
                // kept to be raised later.
                return;
            }
            if (sender.Equals(bmHeaderPlayPause))
            {
                // The same PlayPause value is raised whichever frames the button is showing; this
                // handler keeps no playback state of its own.
                _NewActionEventHandeler.Invoke(ClipsPopup.PopVideoForm.ActionType.PlayPause);
            }
            // This check is a separate if, not chained to the play test, but a sender can equal at
            // most one button, so each click raises only one action.
            if (sender.Equals(bmHeaderCycle))
            {
                _NewActionEventHandeler.Invoke(ClipsPopup.PopVideoForm.ActionType.CycleOne);
            }
            else if (sender.Equals(bmHeaderCyclePlayList))
            {
                // A sender that matches none of the three buttons raises nothing.
                _NewActionEventHandeler.Invoke(ClipsPopup.PopVideoForm.ActionType.CycleList);
            }
        }
        #endregion
    }
}
