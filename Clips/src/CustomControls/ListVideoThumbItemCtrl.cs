/*
 * A Windows Forms tile for one video file that shows a scaled thumbnail, a date label, a selection
 * checkbox and three bitmap buttons, and passes user actions to its owner through events. The
 * owner sets the file properties and ThumbObject, then enables the request timer. On its first
 * tick the timer asks the thumbnail object for an image and switches itself off. When the
 * thumbnail object reports an arrival, ThumbImageHasArrived keeps only the one that matches this
 * file, stores its duration and dimensions, scales the image and calls positionAllElements before
 * showing the children. PlayInPlaceState keeps the play/pause button's image set in step with the
 * player state, and the paint handler shows the checked and playing states through border colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using CYSADEX;

using CYSADEX.Clips;

using Clip.Components;
using Clip.CustomControls.Mini;
using CYSADEX.CustomControls;

namespace Clip.CustomControls
{
    public partial class ListVideoThumbItemCtrl : System.Windows.Forms.UserControl
    {

        private const int thumbWidth = 150;
        private const int thumbHeight = 150;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Joined with filePath, with no separator added, to form the key for thumbnail matching,
        /// popup requests and drag data.
        /// </summary>
        private string fileName = "";
        private string filePath = "";
        private string fileType = "";
        private long fileSize = 0;
        /// <summary>
        /// Filled from the thumbnail info on arrival, and read by UpdateToolTips and
        /// LoadThumbImage.
        /// </summary>
        private double fileVideoDuration = 0.0;
        private System.DateTime fileModifiedDate;

        private ClipMaster.ThumbnailSize thumbSize = ClipMaster.ThumbnailSize.Medium;

        /// <summary>
        /// Change this only through PlayInPlaceState, so that bmPlayPause keeps showing the
        /// matching image set.
        /// </summary>
        private PlayInPlaceStateType playInPlaceState = PlayInPlaceStateType.InActive;

        private int indexListFile;
        private VideoThumbviewStateType videoThumbviewState = VideoThumbviewStateType.Small;
        private int spacerBorder = 5;
        private Size ThumbDimensions;

        /// <summary>
        /// These four children are created here; positionAllElements places them, and
        /// updatePlayPauseImage picks the images bmPlayPause shows.
        /// </summary>
        private EditableTextBox ETBox = new EditableTextBox();
        private BitmapButton bmPopup = new BitmapButton();
        private BitmapButton bmPopupNew = new BitmapButton();
        private BitmapButton bmPlayPause = new BitmapButton();

        /// <summary>
        /// Assigning through ThumbObject, rather than to this field directly, also subscribes to
        /// the image-arrival event.
        /// </summary>
        public ThumbnailObj thumbObject;

        public ObjectControl ObjControl;

        protected ToolKit ToolKit = new ToolKit();

        /// <summary>
        /// Text taken from the two sides of the pipe in the arrived dimensions string; they keep
        /// their earlier values if no pipe is present.
        /// </summary>
        private string fileVideoWidth = string.Empty;
        private string fileVideoHeight = string.Empty;

        private System.Windows.Forms.Label lbFileInfo;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lbFileInfo2;
        /// <summary>
        /// Hidden picture boxes that only store resource images; updatePlayPauseImage copies the
        /// play and pause ones into bmPlayPause.
        /// </summary>
        private System.Windows.Forms.PictureBox pbPlayOver;
        private System.Windows.Forms.PictureBox pbPlayOn;
        private System.Windows.Forms.PictureBox pbPauseOver;
        private System.Windows.Forms.PictureBox pbPauseOn;
        private System.Windows.Forms.PictureBox pbNewPopup0;
        private System.Windows.Forms.PictureBox pbPopupAdd0;
        private System.Windows.Forms.ToolTip toolTip1;
        private PictureBox pbNewPopup1;
        private PictureBox pbPopupAdd1;
        /// <summary>
        /// Set to a 10 ms interval and made one-shot by timerRequestThumb_Tick, which disables it
        /// after one request.
        /// </summary>
        private Timer timerRequestThumb;
        public FileCache FileCache;
        /// <summary>
        /// Displays the scaled thumbnail and carries the path, name and duration that
        /// LoadThumbImage copies onto it.
        /// </summary>
        public Clip.CustomControls.Mini.DragDropPictureBox pictureBox = new Clip.CustomControls.Mini.DragDropPictureBox();

        public enum VideoThumbviewStateType
        {
            Small,
            Large,
            ListItem
        }

        public enum PlayInPlaceStateType
        {
            InActive,
            Play,
            Pause
        }

        public event OnPopUpVideoHandler PopVideo;
        public event OnCheckedStateChange OnCheckedChange;

        public event OnPlayInPlaceEvent OnPlayInPlace;
        public event OnSelectThumbTextBoxEvent OnSelectThumbTextBox; 
        
        public event OnKillInplacePlayerHandler OnKillInplacePlayer;
        public event OpenToAttachedPopupEvent OpenToAttachedPopup;

        /// <summary>
        /// Each assignment adds a handler and never removes an earlier one, so assigning twice to
        /// the same object makes ThumbImageHasArrived run twice for each image. A null value throws
        /// when the handler is added.
        /// </summary>
        public ThumbnailObj ThumbObject
        {
            set
            {
                thumbObject = value;
                thumbObject.OnReceivedImageFromThumbGen += new OnReceivedImageFromThumbGenEvent(ThumbImageHasArrived);
            }
        }

        /// <summary>
        /// Setting a different value fires CheckedChanged, which raises OnCheckedChange and
        /// repaints the tile.
        /// </summary>
        public bool IsChecked
        {
            get { return checkBox1.Checked; }
            set
            {
                checkBox1.Checked = value;
            }
        }


        public VideoThumbviewStateType VideoThumbviewState
        {
            get { return videoThumbviewState; }
            set { videoThumbviewState = value; }
        }

        /// <summary>
        /// The setter also updates the editable text box; CheckAndLoadThumbnail(string, string)
        /// writes the field directly and skips that update.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                this.ETBox.DisplayText = this.fileName;
            }
        }
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public long FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        public double FileVideoDuration
        {
            get { return fileVideoDuration; }
            set { fileVideoDuration = value; }
        }

        /// <summary>
        /// The label shows the date in the current culture's default DateTime format.
        /// </summary>
        public System.DateTime FileModifiedDate
        {
            get { return fileModifiedDate; }
            set 
            { 
                fileModifiedDate = value;
                this.lbFileInfo2.Text = fileModifiedDate.ToString(); 
            }
        }

        public string FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }

        public ClipMaster.ThumbnailSize ThumbSize
        {
            get { return thumbSize; }
            set { thumbSize = value; }
        }
        public int IndexListFile
        {
            get { return indexListFile; }
            set { indexListFile = value; }
        }

        public EditableTextBox.TextBoxStateType TextBoxState
        {
            get { return ETBox.TextBoxState; }
            set { ETBox.TextBoxState = value; }
        }

        /// <summary>
        /// The old state is compared with the new one before it is stored. Play to Pause shows the
        /// play images, and Pause to Play shows the pause images. Leaving Play or Pause for
        /// InActive shows the play images and repaints. Going from InActive to Play or Pause shows
        /// the pause images and repaints. Setting the same value changes nothing.
        /// </summary>
        public PlayInPlaceStateType PlayInPlaceState
        {
            get { return playInPlaceState; }
            set
            {
                if (playInPlaceState == PlayInPlaceStateType.Play && value == PlayInPlaceStateType.Pause)
                {
                    updatePlayPauseImage(true);
                }
                else if (playInPlaceState == PlayInPlaceStateType.Pause && value == PlayInPlaceStateType.Play)
                {
                    updatePlayPauseImage(false);
                }

                if (playInPlaceState == PlayInPlaceStateType.Play || playInPlaceState == PlayInPlaceStateType.Pause)
                {
                    if (value == PlayInPlaceStateType.InActive)
                    {
                        updatePlayPauseImage(true);
                        Invalidate();
                    }
                }

                if (value == PlayInPlaceStateType.Play || value == PlayInPlaceStateType.Pause)
                {
                    if (playInPlaceState == PlayInPlaceStateType.InActive)
                    {
                        updatePlayPauseImage(false);
                        Invalidate();
                    }
                }
                playInPlaceState = value;
            }
        }

        public ListVideoThumbItemCtrl()
        {


            // InitializeComponent must run first, so that the designer children exist before
            // InitializeControls uses them.
            this.InitializeComponent();
            this.InitializeControls();
        }


        #region Plugging dispose
        /// <summary>
        /// Public form of Dispose(bool): when disposing is true it also releases the components
        /// container, which owns the tooltip and the timer.
        /// </summary>
        public void DisposeNow(bool disposing)
        {
            if (disposing)
            {
                if (thumbObject != null)
                {
                    thumbObject.OnReceivedImageFromThumbGen -= new OnReceivedImageFromThumbGenEvent(ThumbImageHasArrived);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (thumbObject != null)
                {
                    thumbObject.OnReceivedImageFromThumbGen -= new OnReceivedImageFromThumbGenEvent(ThumbImageHasArrived);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the hidden image-holder boxes, the labels and the checkbox, sets the timer
        /// interval, and wires the tile's Click, Resize, Load, DragEnter and MouseDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ListVideoThumbItemCtrl));
            this.pbNewPopup0 = new System.Windows.Forms.PictureBox();
            this.pbPopupAdd0 = new System.Windows.Forms.PictureBox();
            this.lbFileInfo = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lbFileInfo2 = new System.Windows.Forms.Label();
            this.pbPlayOver = new System.Windows.Forms.PictureBox();
            this.pbPlayOn = new System.Windows.Forms.PictureBox();
            this.pbPauseOver = new System.Windows.Forms.PictureBox();
            this.pbPauseOn = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbNewPopup1 = new System.Windows.Forms.PictureBox();
            this.pbPopupAdd1 = new System.Windows.Forms.PictureBox();
            this.timerRequestThumb = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pbNewPopup0
            // 
            this.pbNewPopup0.BackColor = System.Drawing.Color.Silver;
            this.pbNewPopup0.Image = ((System.Drawing.Image)(resources.GetObject("pbNewPopup0.Image")));
            this.pbNewPopup0.Location = new System.Drawing.Point(8, 88);
            this.pbNewPopup0.Name = "pbNewPopup0";
            this.pbNewPopup0.Size = new System.Drawing.Size(18, 18);
            this.pbNewPopup0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbNewPopup0.TabIndex = 58;
            this.pbNewPopup0.TabStop = false;
            this.pbNewPopup0.Visible = false;
            //             
            // pbPopupAdd0
            // 
            this.pbPopupAdd0.BackColor = System.Drawing.Color.Silver;
            this.pbPopupAdd0.Image = ((System.Drawing.Image)(resources.GetObject("pbPopupAdd0.Image")));
            this.pbPopupAdd0.Location = new System.Drawing.Point(32, 88);
            this.pbPopupAdd0.Name = "pbPopupAdd0";
            this.pbPopupAdd0.Size = new System.Drawing.Size(20, 18);
            this.pbPopupAdd0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPopupAdd0.TabIndex = 59;
            this.pbPopupAdd0.TabStop = false;
            this.pbPopupAdd0.Visible = false;
            // 
            // lbFileInfo
            // 
            this.lbFileInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbFileInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFileInfo.ForeColor = System.Drawing.Color.Silver;
            this.lbFileInfo.Location = new System.Drawing.Point(8, 48);
            this.lbFileInfo.Name = "lbFileInfo";
            this.lbFileInfo.Size = new System.Drawing.Size(128, 16);
            this.lbFileInfo.TabIndex = 82;
            this.lbFileInfo.Text = "---";
            this.lbFileInfo.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(16, 16);
            this.checkBox1.TabIndex = 83;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lbFileInfo2
            // 
            this.lbFileInfo2.BackColor = System.Drawing.Color.Transparent;
            this.lbFileInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFileInfo2.ForeColor = System.Drawing.Color.Silver;
            this.lbFileInfo2.Location = new System.Drawing.Point(16, 24);
            this.lbFileInfo2.Name = "lbFileInfo2";
            this.lbFileInfo2.Size = new System.Drawing.Size(120, 16);
            this.lbFileInfo2.TabIndex = 84;
            this.lbFileInfo2.Text = "---";
            this.lbFileInfo2.Visible = false;
            // 
            // pbPlayOver
            // 
            this.pbPlayOver.BackColor = System.Drawing.Color.Silver;
            this.pbPlayOver.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayOver.Image")));
            this.pbPlayOver.Location = new System.Drawing.Point(88, 96);
            this.pbPlayOver.Name = "pbPlayOver";
            this.pbPlayOver.Size = new System.Drawing.Size(18, 18);
            this.pbPlayOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlayOver.TabIndex = 86;
            this.pbPlayOver.TabStop = false;
            this.pbPlayOver.Visible = false;
            // 
            // pbPlayOn
            // 
            this.pbPlayOn.BackColor = System.Drawing.Color.Silver;
            this.pbPlayOn.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayOn.Image")));
            this.pbPlayOn.Location = new System.Drawing.Point(88, 72);
            this.pbPlayOn.Name = "pbPlayOn";
            this.pbPlayOn.Size = new System.Drawing.Size(18, 18);
            this.pbPlayOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPlayOn.TabIndex = 85;
            this.pbPlayOn.TabStop = false;
            this.pbPlayOn.Visible = false;
            // 
            // pbPauseOver
            // 
            this.pbPauseOver.BackColor = System.Drawing.Color.Silver;
            this.pbPauseOver.Image = ((System.Drawing.Image)(resources.GetObject("pbPauseOver.Image")));
            this.pbPauseOver.Location = new System.Drawing.Point(120, 96);
            this.pbPauseOver.Name = "pbPauseOver";
            this.pbPauseOver.Size = new System.Drawing.Size(18, 18);
            this.pbPauseOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPauseOver.TabIndex = 88;
            this.pbPauseOver.TabStop = false;
            this.pbPauseOver.Visible = false;
            // 
            // pbPauseOn
            // 
            this.pbPauseOn.BackColor = System.Drawing.Color.Silver;
            this.pbPauseOn.Image = ((System.Drawing.Image)(resources.GetObject("pbPauseOn.Image")));
            this.pbPauseOn.Location = new System.Drawing.Point(120, 72);
            this.pbPauseOn.Name = "pbPauseOn";
            this.pbPauseOn.Size = new System.Drawing.Size(18, 18);
            this.pbPauseOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPauseOn.TabIndex = 87;
            this.pbPauseOn.TabStop = false;
            this.pbPauseOn.Visible = false;
            // 
            // pbNewPopup1
            // 
            this.pbNewPopup1.BackColor = System.Drawing.Color.Silver;
            this.pbNewPopup1.Image = ((System.Drawing.Image)(resources.GetObject("pbNewPopup1.Image")));
            this.pbNewPopup1.Location = new System.Drawing.Point(8, 104);
            this.pbNewPopup1.Name = "pbNewPopup1";
            this.pbNewPopup1.Size = new System.Drawing.Size(18, 18);
            this.pbNewPopup1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbNewPopup1.TabIndex = 89;
            this.pbNewPopup1.TabStop = false;
            this.pbNewPopup1.Visible = false;
            // 
            // pbPopupAdd1
            // 
            this.pbPopupAdd1.BackColor = System.Drawing.Color.Silver;
            this.pbPopupAdd1.Image = ((System.Drawing.Image)(resources.GetObject("pbPopupAdd1.Image")));
            this.pbPopupAdd1.Location = new System.Drawing.Point(32, 104);
            this.pbPopupAdd1.Name = "pbPopupAdd1";
            this.pbPopupAdd1.Size = new System.Drawing.Size(20, 18);
            this.pbPopupAdd1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPopupAdd1.TabIndex = 90;
            this.pbPopupAdd1.TabStop = false;
            this.pbPopupAdd1.Visible = false;
            // 
            // timerRequestThumb
            // 
            this.timerRequestThumb.Interval = 10;
            this.timerRequestThumb.Tick += new System.EventHandler(this.timerRequestThumb_Tick);
            // 
            // ListVideoThumbItemCtrl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbPopupAdd1);
            this.Controls.Add(this.pbNewPopup1);
            this.Controls.Add(this.pbPauseOver);
            this.Controls.Add(this.pbPauseOn);
            this.Controls.Add(this.pbPlayOver);
            this.Controls.Add(this.pbPlayOn);
            this.Controls.Add(this.lbFileInfo2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lbFileInfo);
            this.Controls.Add(this.pbPopupAdd0);
            this.Controls.Add(this.pbNewPopup0);
            this.Name = "ListVideoThumbItemCtrl";
            this.Size = new System.Drawing.Size(152, 128);
            this.Click += new System.EventHandler(this.ListVideoThumbItemCtrl_Click);
            this.Resize += new System.EventHandler(this.ListVideoThumbItemCtrl_Resize);
            this.Load += new System.EventHandler(this.ListVideoThumbItemCtrl_Load);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListVideoThumbItemCtrl_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListVideoThumbItemCtrl_MouseDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the thumbnail picture, the name box and the three buttons below the designer
        /// children and wires them; the buttons and the picture stay hidden until LoadThumbImage.
        /// </summary>
        private void InitializeControls()
        {
            this.pictureBox.Visible = false;
            this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
            this.Controls.Add(this.pictureBox);

            this.ETBox.Location = new System.Drawing.Point(4, 110);
            this.ETBox.Size = new System.Drawing.Size(this.Width - 8, 16);
            this.ETBox.Visible = false;
            this.ETBox.OnSelectTextBox += new OnSelectTextBoxEvent(this.ETBox_OnSelectTextBox);
            this.Controls.Add(this.ETBox);

            this.bmPopupNew.LoadButtonImage(pbNewPopup0.Image);
            this.bmPopupNew.ImageRollover[0] = pbNewPopup0.Image;
            this.bmPopupNew.ImageRollover[1] = pbNewPopup0.Image;
            this.bmPopupNew.ImageRollover[2] = pbNewPopup0.Image;
            this.bmPopupNew.ImageRollover[3] = pbNewPopup1.Image;
            this.bmPopupNew.ImageRollover[4] = pbNewPopup0.Image;

            this.bmPopup.LoadButtonImage(pbPopupAdd0.Image);
            this.bmPopup.ImageRollover[0] = pbPopupAdd0.Image;
            this.bmPopup.ImageRollover[1] = pbPopupAdd0.Image;
            this.bmPopup.ImageRollover[2] = pbPopupAdd0.Image;
            this.bmPopup.ImageRollover[3] = pbPopupAdd1.Image;
            this.bmPopup.ImageRollover[4] = pbPopupAdd0.Image;

            this.updatePlayPauseImage(true);

            foreach (BitmapButton bm in new BitmapButton[] { this.bmPopupNew, this.bmPopup, this.bmPlayPause })
            {
                bm.Visible = false;
                bm.Click += new System.EventHandler(this.bmButton_Click);
                this.Controls.Add(bm);
            }
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ListVideoThumbItemCtrl_Paint);
        }

        /// <summary>
        /// Play true loads the play images, false loads the pause images. All five rollover slots
        /// get the On image except slot 3, which gets the Over image.
        /// </summary>
        private void updatePlayPauseImage(bool Play)
        {

            if (Play)
            {

                this.bmPlayPause.LoadButtonImage(pbPlayOn.Image);

                this.bmPlayPause.ImageRollover[0] = pbPlayOn.Image;
                this.bmPlayPause.ImageRollover[1] = pbPlayOn.Image;
                this.bmPlayPause.ImageRollover[2] = pbPlayOn.Image;
                this.bmPlayPause.ImageRollover[3] = pbPlayOver.Image;
                this.bmPlayPause.ImageRollover[4] = pbPlayOn.Image;
            }
            else
            {
                this.bmPlayPause.LoadButtonImage(pbPauseOn.Image);

                this.bmPlayPause.ImageRollover[0] = pbPauseOn.Image;
                this.bmPlayPause.ImageRollover[1] = pbPauseOn.Image;
                this.bmPlayPause.ImageRollover[2] = pbPauseOn.Image;
                this.bmPlayPause.ImageRollover[3] = pbPauseOver.Image;
                this.bmPlayPause.ImageRollover[4] = pbPauseOn.Image;

            }
        }

        private void ListVideoThumbItemCtrl_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Centres the thumbnail horizontally. Vertically it splits the free space between
        /// checkBox1 and ETBox after reserving the button row and a 7 px gap. For example,
        /// ETBox.Top 110, checkBox1.Bottom 16, picture height 60 and button height 18 give
        /// (110-16-60-18-7)/2 = 4.5. Convert.ToInt32 rounds that to 4, so the picture's Top is 20.
        /// </summary>
        private void positionAllElements()
        {

            pictureBox.BringToFront();

            lbFileInfo2.Size = new Size(this.Width - checkBox1.Width - 6, lbFileInfo2.Height);
            lbFileInfo2.BringToFront();

            int checkBoxOffSet = Convert.ToInt32((ETBox.Top - checkBox1.Bottom - pictureBox.Height - bmPlayPause.Height - 7) / 2f);
            pictureBox.Top = checkBox1.Bottom + checkBoxOffSet;
            pictureBox.Left = (Convert.ToInt32((ClientSize.Width - pictureBox.Width) / 2f));

            // bmPopupNew is right-aligned with the picture using bmPopup's width, and bmPopup sits
            // 2 px to its left on the same row.
            bmPopupNew.Left = pictureBox.Right - bmPopup.Width;
            bmPopupNew.Top = pictureBox.Bottom + 7;

            bmPopup.Left = bmPopupNew.Left - 2 - bmPopup.Width;
            bmPopup.Top = bmPopupNew.Top;

            bmPlayPause.Location = new Point(pictureBox.Left, pictureBox.Bottom + 7);

            lbFileInfo.Visible = false;
            Invalidate();
        }

        /// <summary>
        /// The duration is rounded to whole seconds through Int32. If anything throws before the
        /// tooltips are set, the empty catch leaves the remaining tooltips as they were.
        /// </summary>
        public void UpdateToolTips()
        {
            
            try
            {
                string tooltipString = this.pictureBox.FileName + "\nDuration: " +
                                   ToolKit.HourMinuteSecond(
                                   Convert.ToInt32(this.FileVideoDuration)) +
                                   "\nFile Size: " + ToolKit.FileSizeEasyRead(this.fileSize) +
                                   "\n-Drag to popup view :)";
                toolTip1.SetToolTip(this.pictureBox, tooltipString);
                toolTip1.SetToolTip(this.bmPopup, "Play in attached fly-out");
                toolTip1.SetToolTip(this.bmPopupNew, "Play in popup");
                toolTip1.SetToolTip(this.bmPlayPause, "Play clip in place");

                toolTip1.SetToolTip(this.ETBox, this.fileName);

            }
            catch { }
        }

        /// <summary>
        /// Scales the image to fit a box Width-40 wide; a 152 px tile gives 112. Its height is the
        /// space between checkBox1 and ETBox, minus the button row and 12 px. A null thumbImage
        /// throws at once.
        /// </summary>
        public void LoadThumbImage(Image thumbImage, bool checkImage)
        {
            int width = thumbImage.Width;
            int height = thumbImage.Height;

            // The picture stays hidden until it has been resized and repositioned, and the last
            // block shows it together with the other children.
            pictureBox.Visible = false;

            ThumbnailObj.ClipsCheckImageType CCIT = new ThumbnailObj.ClipsCheckImageType();

            int boxHeight = ((ETBox.Top - bmPlayPause.Height - checkBox1.Bottom) - 12);

            Bitmap bmpTemp = this.thumbObject.ClipsCheckImage(
                                                            thumbImage,
                                                            this.Width - 40,
                                                            boxHeight,
                                                            ref CCIT);

            pictureBox.Size = bmpTemp.Size;

            try
            {

                this.pictureBox.Image = bmpTemp;
            }
            catch
            {
            }

            // These values go onto the picture box so that it carries the file's identity together
            // with the image.
            this.pictureBox.FilePath = filePath;
            this.pictureBox.FileName = fileName;
            this.pictureBox.Duration = this.FileVideoDuration;

            // The size text is set here, but positionAllElements hides this label.
            lbFileInfo.Text = ToolKit.FileSizeEasyRead(fileSize);
            this.positionAllElements();

            bmPlayPause.Visible = true;
            bmPopupNew.Visible = true;
            this.pictureBox.Visible = true;
            this.lbFileInfo2.Visible = true;
            this.ETBox.Visible = true;
            this.checkBox1.Visible = true;
        }

        public void CheckAndLoadThumbnail()
        {
        }

        /// <summary>
        /// Only stores the path and name; timerRequestThumb_Tick later requests the thumbnail for
        /// these values.
        /// </summary>
        public void CheckAndLoadThumbnail(string filePath, string fileName)
        {
            this.filePath = filePath;
            this.fileName = fileName;
        }

        /// <summary>
        /// When enabled, the timer ticks once about 10 ms later and sends one thumbnail request.
        /// </summary>
        public void CheckAndLoadThumbnailTimerStart(bool start)
        {
            this.timerRequestThumb.Enabled = start;
        }

        /// <summary>
        /// Every tile subscribed to the same thumbnail object gets every arrival, so the joined
        /// path and name are compared without regard to case. A dimensions string such as "640|480"
        /// splits at the first pipe into width "640" and height "480". UpdateToolTips runs even
        /// when the file does not match.
        /// </summary>
        private void ThumbImageHasArrived(CYSADEX.Clips.FileInfo FI)
        {
            if ((filePath.ToLower() + fileName.ToLower()) == (FI.FilePath.ToLower() + FI.FileName.ToLower()))
            {
                int boxHeight = ((this.ETBox.Top - this.bmPlayPause.Height) - this.checkBox1.Bottom);
                fileVideoDuration = FI.Duration;

                string tempString = FI.Dimensions;

                if (tempString.IndexOf("|") > -1 && tempString.Length > 1)
                {
                    int indexPipe = tempString.IndexOf("|");
                    this.fileVideoWidth = tempString.Substring(0, indexPipe);
                    this.fileVideoHeight = tempString.Substring(indexPipe + 1,
                                                               tempString.Length - indexPipe - 1);
                }
                LoadThumbImage(FI.ThumbImage, false);
            }

            UpdateToolTips();
        }

        /// <summary>
        /// A 1x1 or 2x2 image is treated as a read-error marker. It becomes a blank maxWidth by
        /// maxHeight bitmap with a red "[X]", and CCIT is set to VideoFileNotFound or ThumbGenFailed.
        /// Otherwise a zero bound keeps the original size, and any other bounds go to
        /// GetSizedImageWideThumb.
        /// </summary>
        public Bitmap ClipsCheckImage(Image img, int maxWidth, int maxHeight, ref ThumbnailObj.ClipsCheckImageType CCIT)
        {

            Bitmap TempBitmap;
            string xMark = string.Empty;
            CCIT = ThumbnailObj.ClipsCheckImageType.ImageOK;

            if (img.Width == 2 && img.Height == 2 || img.Width == 1 && img.Height == 1)
            {
                TempBitmap = new Bitmap(maxWidth, maxHeight);

                if (img.Width == 1 && img.Height == 1)
                {
                    xMark = "[X]";
                    CCIT = ThumbnailObj.ClipsCheckImageType.VideoFileNotFound;
                }
                else if (img.Width == 2 && img.Height == 2)
                {
                    xMark = "[X]";
                    CCIT = ThumbnailObj.ClipsCheckImageType.ThumbGenFailed;
                }

                Graphics g = Graphics.FromImage(TempBitmap);

                Font f = new Font("Arial", 8.75f, FontStyle.Regular, GraphicsUnit.Point);
                g.DrawString(xMark, f, Brushes.Red, 5, 10);

                f.Dispose();
                g.Dispose();
            }
            else if (maxWidth == 0 || maxHeight == 0)
            {
                TempBitmap = this.GetSizedImageWideThumb(ref img, img.Size);
            }
            else
            {
                TempBitmap = this.GetSizedImageWideThumb(ref img, new Size(maxWidth, maxHeight));
            }

            return TempBitmap;
        }

        /// <summary>
        /// A wide image first fits the box height, and its width is clamped to the box afterwards.
        /// 320x240 into 112x70 gives 93x70. 640x240 gives 187 wide, which is clamped to 112x42. A
        /// tall image takes the full box height and a truncated, unclamped width. A square image
        /// becomes the box height wide and one pixel taller. Any exception returns null.
        /// </summary>
        public Bitmap GetSizedImageWideThumb(ref Image img, Size boxSize)
        {
            try
            {

                float aspectRatio = ((float)img.Width / (float)img.Height);
                int newWidth = 0;
                int newHeight = 0;

                if (aspectRatio > 1)
                {
                    newHeight = boxSize.Height;
                    float resize = (float)boxSize.Height / (float)img.Height;
                    newWidth = Convert.ToInt32(img.Width * resize);

                    if (newWidth > boxSize.Width)
                    {
                        newWidth = boxSize.Width;
                        resize = (float)boxSize.Width / (float)img.Width;
                        newHeight = Convert.ToInt32(img.Height * resize);
                    }

                }
                else if (aspectRatio < 1)
                {
                    newWidth = (int)(boxSize.Height * aspectRatio);
                    newHeight = boxSize.Height;
                }
                else
                {
                    newWidth = boxSize.Height;
                    newHeight = boxSize.Height + 1;
                }

                Bitmap processedImage = new Bitmap(img, new Size(newWidth, newHeight));

                return processedImage;
            }
            catch { return null; }

        }

        /// <summary>
        /// The sender decides which event is raised, and the full path passed is filePath+fileName.
        /// These events are invoked without a null check, so the owner must subscribe to them
        /// before the buttons are used.
        /// </summary>
        private void bmButton_Click(object sender, System.EventArgs e)
        {

            if (sender.Equals(this.bmPopupNew))
            {

                // The popup is requested first, and then the in-place player is told to close.
                this.PopVideo(this.filePath + this.fileName);
                this.OnKillInplacePlayer();

            }
            else if (sender.Equals(this.bmPlayPause))
            {
                this.OnPlayInPlace(this, e);

            }
            else if (sender.Equals(this.bmPopup))
            {
                this.OpenToAttachedPopup(this.filePath + this.fileName);
            }
        }

        /// <summary>
        /// Only computes local values; layout changes happen in positionAllElements when a
        /// thumbnail loads, not on resize.
        /// </summary>
        private void ListVideoThumbItemCtrl_Resize(object sender, System.EventArgs e)
        {
            int borderSpacer = this.spacerBorder;
            int PanelWidth = this.ClientSize.Width;
            int PanelHeight = this.ClientSize.Height;
            Point startPointerPosition = new Point(10, 10);
        }

        /// <summary>
        /// Any mouse button starts a copy drag, and DoDragDrop does not return until the drag ends.
        /// The data is one string that joins path and name with "&lt;|&gt;".
        /// </summary>
        private void ListVideoThumbItemCtrl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DragDropEffects dde1 =
                this.DoDragDrop(this.filePath + "<|>" + this.fileName,
                                                DragDropEffects.Copy);
        }

        /// <summary>
        /// Accepts whatever is dragged over the tile as a copy.
        /// </summary>
        private void ListVideoThumbItemCtrl_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// The repaint lets the border colour follow the new check state.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.OnCheckedChange(this, e);
            this.Invalidate();
        }

        /// <summary>
        /// The outer hatched rounded border is black when checked and light grey when not. Once the
        /// thumbnail is visible, a 3 px margin around it is outlined and then filled, blue while
        /// playing and black otherwise. Each gradient brush has the same colour at both ends, so it
        /// paints a solid colour.
        /// </summary>
        private void ListVideoThumbItemCtrl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            Color selectedColor2;
            ExtendedGraphics EG = new ExtendedGraphics(e.Graphics);


            if (checkBox1.Checked)
            {
                selectedColor2 = Color.Black;
            }
            else
            {
                selectedColor2 = Color.FromArgb(222, 222, 222);
            }

            Brush br1 = new HatchBrush(HatchStyle.SmallGrid, selectedColor2, Color.WhiteSmoke);
            Pen pen1 = new Pen(br1, 1.0f);
            EG.DrawRoundRectangle(pen1, 3, 3, this.Width - 6, this.Height - 6, 3);
            pen1.Dispose();
            br1.Dispose();



            if (pictureBox.Visible == true)
            {
                if (playInPlaceState == PlayInPlaceStateType.Play)
                {
                    selectedColor2 = Color.Blue;
                }
                else
                {
                    selectedColor2 = Color.Black;
                }

                br1 = new LinearGradientBrush(this.ClientRectangle, selectedColor2, selectedColor2, 10);
                pen1 = new Pen(br1, 1.0f);
                EG.DrawRoundRectangle(pen1, this.pictureBox.Left - 3, this.pictureBox.Top - 3,
                                                          this.pictureBox.Width + 6, this.pictureBox.Height + 6, 3);
                pen1.Dispose();
                br1.Dispose();
                br1 = new LinearGradientBrush(this.ClientRectangle, selectedColor2, selectedColor2, 10);
                EG.FillRoundRectangle(br1, this.pictureBox.Left - 3, this.pictureBox.Top - 3,
                                              this.pictureBox.Width + 6, this.pictureBox.Height + 6, 3);
                br1.Dispose();
            }
        }

        /// <summary>
        /// Forwards the selection with this tile as sender and drops the index.
        /// </summary>
        private void ETBox_OnSelectTextBox(int index, EditableTextBox.TextBoxStateType ST)
        {
            OnSelectThumbTextBox(this, ST);
        }

        /// <summary>
        /// Requests once and then disables the timer, which keeps the request one-shot.
        /// </summary>
        private void timerRequestThumb_Tick(object sender, EventArgs e)
        {
            this.thumbObject.RequestThumbnail(filePath, fileName);          
            this.timerRequestThumb.Enabled = false;
        }

        /// <summary>
        /// Raises OnCheckedChange without toggling the checkbox, so handlers see IsChecked
        /// unchanged.
        /// </summary>
        private void pictureBox_Click(object sender, EventArgs e)
        {
            this.OnCheckedChange(this, e);
        }

        /// <summary>
        /// A click on the tile itself also raises OnCheckedChange without changing the checkbox.
        /// </summary>
        private void ListVideoThumbItemCtrl_Click(object sender, EventArgs e)
        {
            this.OnCheckedChange(this, e);
        }
    }
}
