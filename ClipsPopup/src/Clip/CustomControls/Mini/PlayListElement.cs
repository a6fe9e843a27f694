/*
 * Presents one playlist entry as a fixed 110-pixel square tile: a centred thumbnail, a sequence
 * label, a delete button, and up and down buttons that each raise an event for the owning
 * container to handle. The owner supplies a shared ThumbnailObj, and every image it forwards
 * reaches ThumbImageHasArrived. That method keeps only the image whose path and name match this
 * tile, records its duration and size, and passes the bitmap to LoadThumbImage for sizing and
 * centring. After reordering, the owner calls CheckLocation to hide the move buttons at the ends
 * of the list, and it sets ActiveFile to start or stop the playing animation driven by timer1.
 * GetItemXMLDataNode writes the entry's path, name and duration as a fragment for the owner's
 * saved playlist document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CYSADEX;
using CYSADEX.CustomControls;
using CYSADEX.Clips;
using Clip.Components;

namespace Clip.CustomControls.Mini
{
    /// <summary>
    /// Custom Control to display a thumb and paly button
    /// Fixed size of 110 is what looks the nicest for 2 lines of clips
    /// </summary>
    public class PlayListElement : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Direction passed with MoveElement; what moving up or down means in the list is decided
        /// by the event's handler.
        /// </summary>
        public enum MoveMe
        {
            Up,
            Down,
        }

        /// <summary>
        /// Size the tile forces on itself in initializeCustomControls; the Resize handler places
        /// the label and move buttons relative to the tile's current size.
        /// </summary>
        public const int C_PlayListElementWidth = 110;
        public const int C_PlayListElementHeight = 110;
        /// <summary>
        /// Bounding box that LoadThumbImage scales the thumbnail into; the height also caps the
        /// image in ThumbImageHasArrived.
        /// </summary>
        public const int C_PictureMaxWidth = 86;
        public const int C_PictureMaxHeight = 80;

        private CYSADEX.Clips.PlayListMaster playListMaster = new CYSADEX.Clips.PlayListMaster();
        /// <summary>
        /// Node names used by GetItemXMLDataNode, which writes an Item element holding FP, FN and
        /// DUR children in that order.
        /// </summary>
        const string C_ITEM_NODE = "Item";
        const string C_FILE_PATH = "FP";
        const string C_FILE_NAME = "FN";
        const string C_LEFT_MARKER = "LM";
        const string C_RIGHT_MARKER = "RM";
        const string C_DUR = "DUR";

        /// <summary>
        /// Always equal to activeFile, since the ActiveFile setter assigns both together.
        /// </summary>
        private bool highLight = false;
        private bool activeFile = false;
        /// <summary>
        /// Path and name are stored apart and joined with no separator wherever the clip is
        /// identified, so the pair forms a full path only when filePath ends with a separator.
        /// </summary>
        private string filePath = String.Empty;
        private string fileName = String.Empty;
        /// <summary>
        /// Stays -1 until ThumbImageHasArrived or the FileSize setter stores a real length; the
        /// markers likewise start at -1.
        /// </summary>
        private long fileSize = -1;
        private int leftMarker = -1;
        private int rightMarker = -1;

        /// <summary>
        /// Shared with other tiles and assigned through the ThumbObject setter.
        /// </summary>
        private CYSADEX.Clips.ThumbnailObj thumbObject;

        /// <summary>
        /// Backing delegate that Delete_Click invokes directly, so a handler must be subscribed
        /// before the delete button can be clicked.
        /// </summary>
        private OnDeletePlayListElementEventHandeler deletePlayListElement;
        public event OnDeletePlayListElementEventHandeler DeletePlayListElement
        {
            add
            {
                deletePlayListElement += value;
            }
            remove
            {
                deletePlayListElement -= value;
            }
        }

        /// <summary>
        /// Invoked with the clip's path and name joined together when the thumbnail is clicked; it
        /// must have a subscriber by then.
        /// </summary>
        private OnElementNewActivePlayerFile newElementActivePlayerFile;
        public event OnElementNewActivePlayerFile NewElementActivePlayerFile
        {
            add
            {
                this.newElementActivePlayerFile += value;
            }
            remove
            {
                this.newElementActivePlayerFile -= value;
            }
        }

        /// <summary>
        /// Invoked with this tile and a MoveMe direction from either move button; it must have a
        /// subscriber before those buttons are shown.
        /// </summary>
        private OnMoveElement moveElement;
        public event OnMoveElement MoveElement
        {
            add
            {
                this.moveElement += value;
            }
            remove
            {
                this.moveElement -= value;
            }
        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// These hidden picture boxes only hold the five resource frames for each graphic; the
        /// bitmap buttons and the timer copy their Image properties rather than showing the boxes
        /// themselves.
        /// </summary>
        private System.Windows.Forms.PictureBox pbMoveUp0;
        private System.Windows.Forms.PictureBox pbMoveUp1;
        private System.Windows.Forms.PictureBox pbMoveUp2;
        private System.Windows.Forms.PictureBox pbMoveUp3;
        private System.Windows.Forms.PictureBox pbMoveUp4;
        private System.Windows.Forms.PictureBox pbMoveDown4;
        private System.Windows.Forms.PictureBox pbMoveDown3;
        private System.Windows.Forms.PictureBox pbMoveDown2;
        private System.Windows.Forms.PictureBox pbMoveDown1;
        private System.Windows.Forms.PictureBox pbMoveDown0;
        private System.Windows.Forms.PictureBox pbDelete4;
        private System.Windows.Forms.PictureBox pbDelete3;
        private System.Windows.Forms.PictureBox pbDelete2;
        private System.Windows.Forms.PictureBox pbDelete1;
        private System.Windows.Forms.PictureBox pbDelete0;
        private System.Windows.Forms.PictureBox pbPlay4;
        private System.Windows.Forms.PictureBox pbPlay3;
        private System.Windows.Forms.PictureBox pbPlay2;
        private System.Windows.Forms.PictureBox pbPlay1;
        private System.Windows.Forms.PictureBox pbPlay0;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pbPlayAnim;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Visible buttons built from the hidden frames in initializeCustomControls; the move
        /// buttons stay hidden until CheckLocation shows them.
        /// </summary>
        private CYSADEX.CustomControls.BitmapButton bmMovUp = new BitmapButton();
        private CYSADEX.CustomControls.BitmapButton bmMoveDown = new BitmapButton();
        private CYSADEX.CustomControls.BitmapButton bmDelete = new BitmapButton();
        /// <summary>
        /// Index of the next play frame, from 0 to 4, advanced by timer1_Tick.
        /// </summary>
        private int playAnimCount = 0;

        /// <summary>
        /// Private instance used for thumbnail sizing and time formatting; the public ToolKit field
        /// is a separate instance, used here only to build XML nodes.
        /// </summary>
        private CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();

        public CYSADEX.ToolKit ToolKit = new CYSADEX.ToolKit();
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblSeqCount;
        private bool savedPlayListItem = false;
        /// <summary>
        /// Filled from the FileInfo in ThumbImageHasArrived, then written out as DUR and shown in
        /// the tooltip.
        /// </summary>
        private double duration = 0.0;     // in seconds

        /// <summary>
        /// Gets the thumb image
        /// </summary>
        public System.Drawing.Image ThumbImage
        {
            get
            {
                // Returns the bitmap last assigned by ThumbImageHasArrived or LoadThumbImage, or
                // null before any image has arrived.
                return pictureBox1.Image;
            }
        }

        /// <summary>
        /// Used to get/set installed clip Duration
        /// </summary>
        public double Duration
        {
            get
            {
                return duration;
            }
            set
            {
                duration = value;
            }
        }

        // The Thumbnail object. Given to us from the mainContainer
        // so that if many of these controls are loaded, the mainContainer will manage
        // the creation and distribution of thumb images
        public CYSADEX.Clips.ThumbnailObj ThumbObject
        {
            set
            {
                thumbObject = value;
                // The handler is attached on every assignment; the shared object forwards each
                // image to every subscribed tile, and ThumbImageHasArrived filters by file.
                thumbObject.OnReceivedImageFromThumbGen += ThumbImageHasArrived;
            }
        }

        /// <summary>
        /// Used to get/set the file length
        /// </summary>
        public long FileSize
        {
            get
            {
                return fileSize;
            }
            set
            {
                fileSize = value;
            }
        }

        /// <summary>
        /// Used to get/set the file path
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
            }
        }

        /// <summary>
        /// Used to get/set the file Name
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Used to get/set the LeftMarker first frame to display
        /// </summary>
        public int LeftMarker
        {
            get
            {
                return leftMarker;
            }
            set
            {
                leftMarker = value;
            }
        }

        /// <summary>
        /// Used to get/set the RightMarker last frame to display
        /// </summary>
        public int RightMarker
        {
            get
            {
                return rightMarker;
            }
            set
            {
                rightMarker = value;
            }
        }

        /// <summary>
        /// Used to get/set if item is an active file and may well be playing
        /// HighLight will be the same value as there can be no other reason to highlight an item!
        /// </summary>
        public bool ActiveFile
        {
            get
            {
                return activeFile;
            }
            set
            {
                activeFile = value;
                highLight = activeFile;

                // Turning on starts the frame cycle and shows pbPlayAnim; turning off stops the
                // timer and hides it, but playAnimCount keeps its value, so the next start resumes
                // from that frame.
                if (activeFile == true)
                {
                    timer1.Enabled = true;
                    pbPlayAnim.Visible = true;
                }
                else
                {
                    timer1.Enabled = false;
                    pbPlayAnim.Visible = false;
                }
            }
        }

        /// <summary>
        /// Used to get/set installed clip tabIndex
        /// </summary>
        public string Count
        {
            get
            {
                // Count is simply the label text, so any string is accepted and nothing here
                // checks that it is a number.
                return lblSeqCount.Text.ToString();
            }
            set
            {
                lblSeqCount.Text = value;
            }
        }

        /// <summary>
        /// Used to get/set installed true if we are looking at a saved playlist item
        /// It will not have saved alteration information held with it
        /// </summary>
        public bool SavedPlayListItem
        {
            get
            {
                return savedPlayListItem;
            }
            set
            {
                savedPlayListItem = value;
            }
        }

        /// <summary>
        /// Create a playListElement
        /// </summary>
        public PlayListElement()
        {
            // InitializeComponent must run first, because initializeCustomControls reads its
            // images from the picture boxes created there.
            InitializeComponent();
            initializeCustomControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns timer1 and toolTip1; child controls, including the
            // bitmap buttons, are disposed by base.Dispose through the Controls collection.
            if (disposing)
            {
                if (thumbObject != null)
                {
                    thumbObject.OnReceivedImageFromThumbGen -= ThumbImageHasArrived;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlayListElement));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbMoveUp0 = new System.Windows.Forms.PictureBox();
            this.pbMoveUp1 = new System.Windows.Forms.PictureBox();
            this.pbMoveUp2 = new System.Windows.Forms.PictureBox();
            this.pbMoveUp3 = new System.Windows.Forms.PictureBox();
            this.pbMoveUp4 = new System.Windows.Forms.PictureBox();
            this.pbMoveDown4 = new System.Windows.Forms.PictureBox();
            this.pbMoveDown3 = new System.Windows.Forms.PictureBox();
            this.pbMoveDown2 = new System.Windows.Forms.PictureBox();
            this.pbMoveDown1 = new System.Windows.Forms.PictureBox();
            this.pbMoveDown0 = new System.Windows.Forms.PictureBox();
            this.pbDelete4 = new System.Windows.Forms.PictureBox();
            this.pbDelete3 = new System.Windows.Forms.PictureBox();
            this.pbDelete2 = new System.Windows.Forms.PictureBox();
            this.pbDelete1 = new System.Windows.Forms.PictureBox();
            this.pbDelete0 = new System.Windows.Forms.PictureBox();
            this.pbPlay4 = new System.Windows.Forms.PictureBox();
            this.pbPlay3 = new System.Windows.Forms.PictureBox();
            this.pbPlay2 = new System.Windows.Forms.PictureBox();
            this.pbPlay1 = new System.Windows.Forms.PictureBox();
            this.pbPlay0 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbPlayAnim = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSeqCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBox1.Location = new System.Drawing.Point(114, 26);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(18, 13);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "";
            this.textBox1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.Location = new System.Drawing.Point(22, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(82, 62);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // pbMoveUp0
            // 
            this.pbMoveUp0.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveUp0.Image")));
            this.pbMoveUp0.Location = new System.Drawing.Point(8, 94);
            this.pbMoveUp0.Name = "pbMoveUp0";
            this.pbMoveUp0.Size = new System.Drawing.Size(16, 16);
            this.pbMoveUp0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveUp0.TabIndex = 3;
            this.pbMoveUp0.TabStop = false;
            this.pbMoveUp0.Visible = false;
            // 
            // pbMoveUp1
            // 
            this.pbMoveUp1.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveUp1.Image")));
            this.pbMoveUp1.Location = new System.Drawing.Point(18, 102);
            this.pbMoveUp1.Name = "pbMoveUp1";
            this.pbMoveUp1.Size = new System.Drawing.Size(16, 16);
            this.pbMoveUp1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveUp1.TabIndex = 4;
            this.pbMoveUp1.TabStop = false;
            this.pbMoveUp1.Visible = false;
            // 
            // pbMoveUp2
            // 
            this.pbMoveUp2.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveUp2.Image")));
            this.pbMoveUp2.Location = new System.Drawing.Point(28, 106);
            this.pbMoveUp2.Name = "pbMoveUp2";
            this.pbMoveUp2.Size = new System.Drawing.Size(16, 16);
            this.pbMoveUp2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveUp2.TabIndex = 5;
            this.pbMoveUp2.TabStop = false;
            this.pbMoveUp2.Visible = false;
            // 
            // pbMoveUp3
            // 
            this.pbMoveUp3.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveUp3.Image")));
            this.pbMoveUp3.Location = new System.Drawing.Point(28, 116);
            this.pbMoveUp3.Name = "pbMoveUp3";
            this.pbMoveUp3.Size = new System.Drawing.Size(16, 16);
            this.pbMoveUp3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveUp3.TabIndex = 6;
            this.pbMoveUp3.TabStop = false;
            this.pbMoveUp3.Visible = false;
            // 
            // pbMoveUp4
            // 
            this.pbMoveUp4.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveUp4.Image")));
            this.pbMoveUp4.Location = new System.Drawing.Point(36, 128);
            this.pbMoveUp4.Name = "pbMoveUp4";
            this.pbMoveUp4.Size = new System.Drawing.Size(16, 16);
            this.pbMoveUp4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveUp4.TabIndex = 7;
            this.pbMoveUp4.TabStop = false;
            this.pbMoveUp4.Visible = false;
            // 
            // pbMoveDown4
            // 
            this.pbMoveDown4.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveDown4.Image")));
            this.pbMoveDown4.Location = new System.Drawing.Point(70, 122);
            this.pbMoveDown4.Name = "pbMoveDown4";
            this.pbMoveDown4.Size = new System.Drawing.Size(16, 16);
            this.pbMoveDown4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveDown4.TabIndex = 12;
            this.pbMoveDown4.TabStop = false;
            this.pbMoveDown4.Visible = false;
            // 
            // pbMoveDown3
            // 
            this.pbMoveDown3.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveDown3.Image")));
            this.pbMoveDown3.Location = new System.Drawing.Point(64, 116);
            this.pbMoveDown3.Name = "pbMoveDown3";
            this.pbMoveDown3.Size = new System.Drawing.Size(16, 16);
            this.pbMoveDown3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveDown3.TabIndex = 11;
            this.pbMoveDown3.TabStop = false;
            this.pbMoveDown3.Visible = false;
            // 
            // pbMoveDown2
            // 
            this.pbMoveDown2.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveDown2.Image")));
            this.pbMoveDown2.Location = new System.Drawing.Point(60, 108);
            this.pbMoveDown2.Name = "pbMoveDown2";
            this.pbMoveDown2.Size = new System.Drawing.Size(16, 16);
            this.pbMoveDown2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveDown2.TabIndex = 10;
            this.pbMoveDown2.TabStop = false;
            this.pbMoveDown2.Visible = false;
            // 
            // pbMoveDown1
            // 
            this.pbMoveDown1.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveDown1.Image")));
            this.pbMoveDown1.Location = new System.Drawing.Point(56, 102);
            this.pbMoveDown1.Name = "pbMoveDown1";
            this.pbMoveDown1.Size = new System.Drawing.Size(16, 16);
            this.pbMoveDown1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveDown1.TabIndex = 9;
            this.pbMoveDown1.TabStop = false;
            this.pbMoveDown1.Visible = false;
            // 
            // pbMoveDown0
            // 
            this.pbMoveDown0.Image = ((System.Drawing.Image)(resources.GetObject("pbMoveDown0.Image")));
            this.pbMoveDown0.Location = new System.Drawing.Point(52, 94);
            this.pbMoveDown0.Name = "pbMoveDown0";
            this.pbMoveDown0.Size = new System.Drawing.Size(16, 16);
            this.pbMoveDown0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMoveDown0.TabIndex = 8;
            this.pbMoveDown0.TabStop = false;
            this.pbMoveDown0.Visible = false;
            // 
            // pbDelete4
            // 
            this.pbDelete4.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete4.Image")));
            this.pbDelete4.Location = new System.Drawing.Point(30, 174);
            this.pbDelete4.Name = "pbDelete4";
            this.pbDelete4.Size = new System.Drawing.Size(13, 14);
            this.pbDelete4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDelete4.TabIndex = 17;
            this.pbDelete4.TabStop = false;
            this.pbDelete4.Visible = false;
            // 
            // pbDelete3
            // 
            this.pbDelete3.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete3.Image")));
            this.pbDelete3.Location = new System.Drawing.Point(24, 166);
            this.pbDelete3.Name = "pbDelete3";
            this.pbDelete3.Size = new System.Drawing.Size(13, 14);
            this.pbDelete3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDelete3.TabIndex = 16;
            this.pbDelete3.TabStop = false;
            this.pbDelete3.Visible = false;
            // 
            // pbDelete2
            // 
            this.pbDelete2.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete2.Image")));
            this.pbDelete2.Location = new System.Drawing.Point(20, 158);
            this.pbDelete2.Name = "pbDelete2";
            this.pbDelete2.Size = new System.Drawing.Size(13, 14);
            this.pbDelete2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDelete2.TabIndex = 15;
            this.pbDelete2.TabStop = false;
            this.pbDelete2.Visible = false;
            // 
            // pbDelete1
            // 
            this.pbDelete1.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete1.Image")));
            this.pbDelete1.Location = new System.Drawing.Point(14, 152);
            this.pbDelete1.Name = "pbDelete1";
            this.pbDelete1.Size = new System.Drawing.Size(13, 14);
            this.pbDelete1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDelete1.TabIndex = 14;
            this.pbDelete1.TabStop = false;
            this.pbDelete1.Visible = false;
            // 
            // pbDelete0
            // 
            this.pbDelete0.Image = ((System.Drawing.Image)(resources.GetObject("pbDelete0.Image")));
            this.pbDelete0.Location = new System.Drawing.Point(8, 144);
            this.pbDelete0.Name = "pbDelete0";
            this.pbDelete0.Size = new System.Drawing.Size(13, 14);
            this.pbDelete0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDelete0.TabIndex = 13;
            this.pbDelete0.TabStop = false;
            this.pbDelete0.Visible = false;
            // 
            // pbPlay4
            // 
            this.pbPlay4.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay4.Image")));
            this.pbPlay4.Location = new System.Drawing.Point(90, 174);
            this.pbPlay4.Name = "pbPlay4";
            this.pbPlay4.Size = new System.Drawing.Size(22, 9);
            this.pbPlay4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlay4.TabIndex = 22;
            this.pbPlay4.TabStop = false;
            this.pbPlay4.Visible = false;
            // 
            // pbPlay3
            // 
            this.pbPlay3.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay3.Image")));
            this.pbPlay3.Location = new System.Drawing.Point(84, 166);
            this.pbPlay3.Name = "pbPlay3";
            this.pbPlay3.Size = new System.Drawing.Size(22, 9);
            this.pbPlay3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlay3.TabIndex = 21;
            this.pbPlay3.TabStop = false;
            this.pbPlay3.Visible = false;
            // 
            // pbPlay2
            // 
            this.pbPlay2.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay2.Image")));
            this.pbPlay2.Location = new System.Drawing.Point(80, 158);
            this.pbPlay2.Name = "pbPlay2";
            this.pbPlay2.Size = new System.Drawing.Size(22, 9);
            this.pbPlay2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlay2.TabIndex = 20;
            this.pbPlay2.TabStop = false;
            this.pbPlay2.Visible = false;
            // 
            // pbPlay1
            // 
            this.pbPlay1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay1.Image")));
            this.pbPlay1.Location = new System.Drawing.Point(74, 152);
            this.pbPlay1.Name = "pbPlay1";
            this.pbPlay1.Size = new System.Drawing.Size(22, 9);
            this.pbPlay1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlay1.TabIndex = 19;
            this.pbPlay1.TabStop = false;
            this.pbPlay1.Visible = false;
            // 
            // pbPlay0
            // 
            this.pbPlay0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay0.Image")));
            this.pbPlay0.Location = new System.Drawing.Point(68, 144);
            this.pbPlay0.Name = "pbPlay0";
            this.pbPlay0.Size = new System.Drawing.Size(22, 9);
            this.pbPlay0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlay0.TabIndex = 18;
            this.pbPlay0.TabStop = false;
            this.pbPlay0.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbPlayAnim
            // 
            this.pbPlayAnim.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayAnim.Image")));
            this.pbPlayAnim.Location = new System.Drawing.Point(106, 96);
            this.pbPlayAnim.Name = "pbPlayAnim";
            this.pbPlayAnim.Size = new System.Drawing.Size(22, 9);
            this.pbPlayAnim.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlayAnim.TabIndex = 24;
            this.pbPlayAnim.TabStop = false;
            // 
            // lblSeqCount
            // 
            this.lblSeqCount.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeqCount.ForeColor = System.Drawing.Color.Silver;
            this.lblSeqCount.Location = new System.Drawing.Point(58, 2);
            this.lblSeqCount.Name = "lblSeqCount";
            this.lblSeqCount.Size = new System.Drawing.Size(24, 14);
            this.lblSeqCount.TabIndex = 25;
            this.lblSeqCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PlayListElement
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblSeqCount);
            this.Controls.Add(this.pbPlayAnim);
            this.Controls.Add(this.pbPlay4);
            this.Controls.Add(this.pbPlay3);
            this.Controls.Add(this.pbPlay2);
            this.Controls.Add(this.pbPlay1);
            this.Controls.Add(this.pbPlay0);
            this.Controls.Add(this.pbDelete4);
            this.Controls.Add(this.pbDelete3);
            this.Controls.Add(this.pbDelete2);
            this.Controls.Add(this.pbDelete1);
            this.Controls.Add(this.pbDelete0);
            this.Controls.Add(this.pbMoveDown4);
            this.Controls.Add(this.pbMoveDown3);
            this.Controls.Add(this.pbMoveDown2);
            this.Controls.Add(this.pbMoveDown1);
            this.Controls.Add(this.pbMoveDown0);
            this.Controls.Add(this.pbMoveUp4);
            this.Controls.Add(this.pbMoveUp3);
            this.Controls.Add(this.pbMoveUp2);
            this.Controls.Add(this.pbMoveUp1);
            this.Controls.Add(this.pbMoveUp0);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PlayListElement";
            this.Size = new System.Drawing.Size(152, 198);
            this.Resize += new System.EventHandler(this.PlayListElement_Resize);
            this.Load += new System.EventHandler(this.PlayListElement_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayListElement_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Create custom controls and load images
        /// </summary>
        private void initializeCustomControls()
        {
            // set the base size before child controls are added
            this.Size = new System.Drawing.Size(PlayListElement.C_PlayListElementWidth, PlayListElement.C_PlayListElementHeight);

            // Setting Size just above raises Resize, which already computes the move button
            // locations from the hidden picture boxes, so these buttons keep those corner
            // positions when they are added.
            bmMovUp.LoadAllImagesStandardButton(pbMoveUp0.Image, pbMoveUp1.Image, pbMoveUp2.Image, pbMoveUp3.Image, pbMoveUp4.Image);
            bmMovUp.Visible = false;
            bmMovUp.Click += new EventHandler(moveMe_DoNow);
            base.Controls.Add(bmMovUp);
            bmMovUp.BringToFront();
            // Given the same size as the frame picture box it was built from.
            bmMovUp.Size = pbMoveUp0.Size;

            bmMoveDown.LoadAllImagesStandardButton(pbMoveDown0.Image, pbMoveDown1.Image, pbMoveDown2.Image, pbMoveDown3.Image, pbMoveDown4.Image);
            bmMoveDown.Click += new EventHandler(moveMe_DoNow);
            bmMoveDown.Visible = false;
            base.Controls.Add(bmMoveDown);
            bmMoveDown.BringToFront();

            // Delete sits in the top-left corner and is the only action button visible from the
            // start; ImageRollover supplies its five state frames.
            bmDelete.Location = new Point(3, 3);
            bmDelete.LoadButtonImage(pbDelete0.Image);
            bmDelete.ImageRollover[0] = pbDelete0.Image;
            bmDelete.ImageRollover[1] = pbDelete1.Image;
            bmDelete.ImageRollover[2] = pbDelete2.Image;
            bmDelete.ImageRollover[3] = pbDelete3.Image;
            bmDelete.ImageRollover[4] = pbDelete4.Image;
            bmDelete.Click += new EventHandler(Delete_Click);
            base.Controls.Add(bmDelete);
            bmDelete.BringToFront();
        }

        /// <summary>
        /// A thumb image has been received by the thumbObject from the thumbGenerator
        /// It has been produced in clipsplayback class method  and has arrived back through the calling class (Form1) property 
        /// procedure
        /// Must now be displayed
        /// </summary>
        /// <param name="im">The image passed from thumgenerator initiated in clipsplayback class</param>
        public void LoadThumbImage(System.Drawing.Image im)
        {
            // Layout is suspended so the size and location changes below are applied together.
            SuspendLayout();

            // textBox1 is hidden; it only keeps a copy of the name.
            textBox1.Text = this.fileName;

            // Scaled to fit within the 86 by 80 box; the returned bitmap's size becomes the
            // picture box size.
            System.Drawing.Bitmap bm = toolKit.GetSizedImageWideThumb(ref im, new System.Drawing.Size(PlayListElement.C_PictureMaxWidth, PlayListElement.C_PictureMaxHeight));

            pictureBox1.Size = bm.Size;
            pictureBox1.Image = bm;

            // centre the thumb image
            int cx = System.Convert.ToInt32((this.Width - pictureBox1.Width) / 2);
            // Integer division centres the thumbnail: in a 110 by 110 tile, an 86 by 60 bitmap
            // lands at (12, 25).
            int cy = System.Convert.ToInt32((this.Height - pictureBox1.Height) / 2);
            pictureBox1.Location = new Point(cx, cy);

            // centre the play button below the move buttons
            cx = System.Convert.ToInt32((this.Width - bmMovUp.Width) / 2);
            // The animation is pinned inside the thumbnail's bottom-right corner, 5 pixels in from
            // the right and 4 up from the bottom, and brought to front so the thumbnail cannot
            // cover it.
            pbPlayAnim.Location = new Point(
                (pictureBox1.Right - pbPlayAnim.Width - 5),     // - some tooltip tidy up
                (pictureBox1.Bottom - pbPlayAnim.Height - 4));   // - some tooltip tidy up
            pbPlayAnim.BringToFront();

            ResumeLayout();
        }

        /// <summary>
        /// Based on the control's index in the collection and its current location within that collection
        /// set the visibility of the movement buttons appropriately
        /// </summary>
        /// <param name="currentIndex">index of control in collection</param>
        /// <param name="currentListCount">size of collection</param>
        public void CheckLocation(int currentIndex, int currentListCount)
        {
            // set move button appropritely
            if (currentIndex == 0)
            {
                // The first position cannot move up, so the up button is hidden after its area is
                // invalidated for repainting.
                bmMovUp.Invalidate();
                bmMovUp.Visible = false;
            }
            else
            {
                bmMovUp.Visible = true;
            }

            // The last position cannot move down; in a one-item list (index 0, count 1) both
            // buttons end up hidden.
            if (currentIndex == (currentListCount - 1))
            {
                bmMoveDown.Invalidate();
                bmMoveDown.Visible = false;
            }
            else
            {
                bmMoveDown.Visible = true;
            }
        }

        /// <summary>
        /// Pass our Playlist ITEM node back if saving, will be placed into a document that calling
        /// object is loading up for saving
        /// </summary>
        /// <returns></returns>
        public string GetItemXMLDataNode()
        {
            // Builds the item as a plain string fragment for the caller to place inside its own
            // document, with each child node made by the public ToolKit instance.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<" + C_ITEM_NODE + ">");
            sb.Append(ToolKit.CreateNodeXML(C_FILE_PATH, FilePath));
            sb.Append(ToolKit.CreateNodeXML(C_FILE_NAME, FileName));
            // Duration holds whatever ThumbImageHasArrived or the Duration setter last stored, or
            // 0.0 if neither has run.
            sb.Append(ToolKit.CreateNodeXML(C_DUR, duration.ToString()));
            sb.Append("</" + C_ITEM_NODE + ">");

            return sb.ToString();
        }

        /// <summary>
        /// When a thumb image is requested, it is at the top of a chain of thumbobjects
        /// As a thimg is produced it arrives here , the thumb object that 
        /// forwards the image in the order of its chain but we only display those images
        /// if the item is the same as ours
        /// </summary>
        /// <param name="FI"></param>
        private void ThumbImageHasArrived(CYSADEX.Clips.FileInfo FI)
        {
            // Matching is case-insensitive on path plus name, so "Clips\" + "A.avi" matches
            // "clips\" + "a.AVI"; images for any other file are ignored.
            if (((this.filePath.ToLower() + this.fileName.ToLower()) == (FI.FilePath.ToLower() + FI.FileName.ToLower())))
            {
                CYSADEX.Clips.ThumbnailObj.ClipsCheckImageType ImageType = CYSADEX.Clips.ThumbnailObj.ClipsCheckImageType.ImageOK;
                // The forwarded image is checked and capped against the 80-pixel height limit
                // before it is displayed.
                Bitmap bm = thumbObject.ClipsCheckImage(FI.ThumbImage, PlayListElement.C_PictureMaxHeight, 70, ref ImageType);

                // LoadThumbImage below resizes the bitmap again and replaces this image and size
                // with its own result.
                pictureBox1.Size = bm.Size;
                pictureBox1.Image = bm;

                //store the values needed for memory used in calling object
                this.duration = FI.Duration;
                this.FileSize = FI.FileSize;

                LoadThumbImage(bm);
            }
        }

        /// <summary>
        /// If we wish to remove them from current playlist, only delete ourselves as interested user
        /// by user control passed to them by the calling parent via delegate/event
        /// They in turn (mainContainer) will initiate proceduures to delegate back to us via a playListDelegate
        /// within the control
        /// </summary>
        /// <param name="sender">message passed with the delegate</param>
        /// <param name="e">Other data passed from delegate</param>
        private void Delete_Click(object sender, System.EventArgs e)
        {
            // Passes this tile as the sender so the handler knows which element to remove.
            deletePlayListElement(this, e);
        }

        /// <summary>
        /// user has requested a change of file, pass back to parent
        /// who notifies all interested parties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_DoubleClick(object sender, System.EventArgs e)
        {
            // if we are interested in it
            newElementActivePlayerFile(this.filePath + this.fileName);
        }

        /// <summary>
        /// One of the move buttons has been pressed, decide which ones
        /// and delegate upwards to main windows to track etc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveMe_DoNow(object sender, EventArgs e)
        {
            // Both move buttons share this handler; the sender decides the direction, and any
            // other sender raises nothing.
            if (sender.Equals(bmMoveDown))
            {
                moveElement(this, MoveMe.Down);
            }
            else if (sender.Equals(bmMovUp))
            {
                moveElement(this, MoveMe.Up);
            }
        }

        /// <summary>
        /// Tick the timer to animate the "is-playing" graphic if this clip is currently active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Cycles through five frames: counts 0 to 3 show frames 0 to 3 and step up, and count
            // 4 shows frame 4 and wraps to 0; at the timer's default 100 ms interval, one cycle
            // takes half a second.
            if (playAnimCount == 0)
            {
                pbPlayAnim.Image = pbPlay0.Image;
                playAnimCount++;
            }
            else if (playAnimCount == 1)
            {
                pbPlayAnim.Image = pbPlay1.Image;
                playAnimCount++;
            }
            else if (playAnimCount == 2)
            {
                pbPlayAnim.Image = pbPlay2.Image;
                playAnimCount++;
            }
            else if (playAnimCount == 3)
            {
                pbPlayAnim.Image = pbPlay3.Image;
                playAnimCount++;
            }
            else if (playAnimCount >= 4)
            {
                pbPlayAnim.Image = pbPlay4.Image;
                playAnimCount = 0;
            }
        }

        /// <summary>
        /// Paint a very simple border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayListElement_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a 1-pixel rounded outline with a gray-on-background small-grid hatch, inset 3
            // pixels; in a 110-pixel tile it starts at x 3 with width 104 and corner value 3.
            ExtendedGraphics eG = new ExtendedGraphics(e.Graphics);

            Color col;
            col = Color.Gray;

            System.Drawing.Brush myBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallGrid, 
                col, this.BackColor);

            eG.DrawRoundRectangle(new System.Drawing.Pen(myBrush, 1), 3, 3, this.Width-6, this.Height-6, 3);

            // The move buttons are repainted after every tile paint so they show above the border.
            bmMoveDown.Invalidate();
            bmMovUp.Invalidate();
        }

        /// <summary>
        /// The control has resized to a standard we don't know
        /// re-layout the child controls size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayListElement_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally at y 6, (110 - 24) / 2 = 43, and then puts both move
            // buttons 6 pixels from the right edge, up at the top and down at the bottom; with
            // 16-pixel frames in a 110 tile, both get x 88, with up at y 6 and down at y 88.
            int cx = System.Convert.ToInt32((this.Width - lblSeqCount.Width) / 2f);
            lblSeqCount.Location = new Point(cx, 6);


            // move the up button into position in the top right corner
            bmMovUp.Location = new Point((this.Width - pbMoveUp0.Width - 6), (6));

            // move the down button into position in bottom right corner in line with up
            bmMoveDown.Location = new Point(bmMovUp.Left, this.Height - pbMoveDown0.Height - 6);
        }

        /// <summary>
        /// When Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayListElement_Load(object sender, EventArgs e)
        {
            // Tooltips are set once here on Load, using the duration known at that moment;
            // SetToolTips is public and can be called again later.
            SetToolTips();
        }

        /// <summary>
        /// Sets the tooltip text for the controls
        /// </summary>
        public void SetToolTips()
        {
            // Convert.ToInt32 rounds the seconds to the nearest whole number, with halves going to
            // even; for example, 90.6 becomes 91 before formatting.
            string secs = toolKit.HourMinuteSecond(System.Convert.ToInt32(duration));
            // Puts the clip name on the first line and the formatted length on the second.
            string s = String.Format("{0}\nDuration: {1}", fileName, secs);
            toolTip1.SetToolTip(pictureBox1, s);
            toolTip1.SetToolTip(bmDelete, "delete");
            toolTip1.SetToolTip(bmMovUp, "Move");
            toolTip1.SetToolTip(bmMoveDown, "Move");
        }
    }
}
