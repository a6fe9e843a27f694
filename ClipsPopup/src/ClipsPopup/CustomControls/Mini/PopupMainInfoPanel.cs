/*
 * Shows a player state word and icon, a scrolling file name and a right-aligned text inside a
 * framed panel. The designer builds the labels and picture boxes, and initializeCustomControls
 * adds the scrolling text control. UpdateInfo turns a numeric player state into a word in
 * lblCurrentTime and an icon copied from one of three hidden picture boxes, then loads the file
 * name into the scroller. sizeAndPositionAll runs on Load and on every Resize: it lays out the
 * content row and then stretches eight edge pictures into a frame around it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CYSADEX;

namespace ClipsPopup.CustomControls.Mini
{
	public class PopupMainInfoPanel : System.Windows.Forms.UserControl
    {
        #region Designer Variable Declarations

        /// <summary>
        /// The visible state icon; the three pbInfo_ boxes below start hidden and only supply the
        /// images copied into it.
        /// </summary>
        private System.Windows.Forms.PictureBox pbPlayDisplayOne;
        private System.Windows.Forms.PictureBox pbInfo_Stop;
        private System.Windows.Forms.PictureBox pbInfo_Pause;

        /// <summary>
        /// The frame pieces go clockwise from the top-left corner: 0, 2, 4 and 6 are corners that
        /// keep their size, while 1, 3, 5 and 7 are sides stretched by sizeAndPositionAll.
        /// </summary>
        private System.Windows.Forms.PictureBox pbEdge5;
        private System.Windows.Forms.PictureBox pbEdge0;
        private System.Windows.Forms.PictureBox pbEdge2;
        private System.Windows.Forms.PictureBox pbEdge6;
        private System.Windows.Forms.PictureBox pbEdge4;
        private System.Windows.Forms.PictureBox pbEdge3;
        private System.Windows.Forms.PictureBox pbEdge7;
        private System.Windows.Forms.PictureBox pbEdge1;
        private System.Windows.Forms.PictureBox pbInfo_Play;

        /// <summary>
        /// Created in initializeCustomControls, so it is null until that method has run.
        /// </summary>
        protected ScrollingTextCtrl ctrlScrollingText;
        private Label lblCurrentTime;
        private Label lblMiddleInfo;

        #endregion

        #region Methods.Functions

        public ScrollingTextCtrl.ScrollViewType ScrollView
        {
            get { return ctrlScrollingText.ScrollView;  }
            set { ctrlScrollingText.ScrollView = value; }
        }

        /// <summary>
        /// Write-only; the text goes to lblMiddleInfo, the right-hand label of the content row.
        /// </summary>
        public string TimeCurrent
        {
            set { lblMiddleInfo.Text = value;           }
        }

        #endregion

        private ToolKit ToolKit             = new ToolKit();

        #region Constructor/Destructor

        /// <summary>
        /// Indexed by MainInfoItemType; UpdateInfo writes only the PlayerState slot.
        /// </summary>
        private String[] MainInfoList       = { "", "", "" };
        public enum MainInfoItemType
        {
            PlayerState                     = 0,
            FileName                        = 1,
            FilePath                        = 2,
        };

        /// <summary>
        /// Height is set last because changing it raises Resize, and that handler lays out
        /// ctrlScrollingText, which must already exist.
        /// </summary>
        public PopupMainInfoPanel()
		{
			InitializeComponent();
            initializeCustomControls();
            this.Height                     = 35;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose( disposing );
        }

        /// <summary>
        /// The scroller's starting size is replaced at the first layout. Content is brought to the
        /// front and the edges are sent back, so the frame draws beneath the row where they
        /// overlap.
        /// </summary>
        void initializeCustomControls()
        {
            ctrlScrollingText               = new ScrollingTextCtrl();
            this.Controls.Add(ctrlScrollingText);
            ctrlScrollingText.ScrollingTextColor1 = Color.Black;
            ctrlScrollingText.ScrollingTextColor2 = Color.Black;
            ctrlScrollingText.ScrollCount   = 4;
            Font scrollingTextFont          = new Font("Arial", 9, FontStyle.Bold);
            ctrlScrollingText.ScrollFont    = scrollingTextFont;
            ctrlScrollingText.Location      = new Point(8, 8);
            ctrlScrollingText.Name          = "ctrlScrollingText";
            ctrlScrollingText.Size          = new Size(100, this.Height);
            ctrlScrollingText.TabIndex      = 0;
            ctrlScrollingText.BringToFront();

            lblMiddleInfo.BringToFront();

            pbEdge5.SendToBack();
            pbEdge0.SendToBack();
            pbEdge2.SendToBack();
            pbEdge6.SendToBack();
            pbEdge4.SendToBack();
            pbEdge3.SendToBack();
            pbEdge7.SendToBack();
            pbEdge1.SendToBack();

        }

        #endregion Constructor/Destructor

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PopupMainInfoPanel));
            this.pbPlayDisplayOne       = new System.Windows.Forms.PictureBox();
            this.pbInfo_Stop            = new System.Windows.Forms.PictureBox();
            this.pbInfo_Pause           = new System.Windows.Forms.PictureBox();
            this.pbEdge5                = new System.Windows.Forms.PictureBox();
            this.pbEdge0                = new System.Windows.Forms.PictureBox();
            this.pbEdge2                = new System.Windows.Forms.PictureBox();
            this.pbEdge6                = new System.Windows.Forms.PictureBox();
            this.pbEdge4                = new System.Windows.Forms.PictureBox();
            this.pbEdge3                = new System.Windows.Forms.PictureBox();
            this.pbEdge7                = new System.Windows.Forms.PictureBox();
            this.pbEdge1                = new System.Windows.Forms.PictureBox();
            this.pbInfo_Play            = new System.Windows.Forms.PictureBox();
            this.lblCurrentTime         = new System.Windows.Forms.Label();
            this.lblMiddleInfo          = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbPlayDisplayOne
            // 
            this.pbPlayDisplayOne.BackColor= Color.FromArgb(215,219,191);
            this.pbPlayDisplayOne.Location = new System.Drawing.Point(2, 4);
            this.pbPlayDisplayOne.Name = "pbPlayDisplayOne";
            this.pbPlayDisplayOne.Size = new System.Drawing.Size(14, 14);
            this.pbPlayDisplayOne.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPlayDisplayOne.TabIndex = 80;
            this.pbPlayDisplayOne.TabStop = false;
            // 
            // pbInfo_Stop
            // 
            this.pbInfo_Stop.Image = ((System.Drawing.Image)(resources.GetObject("pbInfo_Stop.Image")));
            this.pbInfo_Stop.Location = new System.Drawing.Point(32, 24);
            this.pbInfo_Stop.Name = "pbInfo_Stop";
            this.pbInfo_Stop.Size = new System.Drawing.Size(14, 14);
            this.pbInfo_Stop.TabIndex = 85;
            this.pbInfo_Stop.TabStop = false;
            this.pbInfo_Stop.Visible = false;
            // 
            // pbInfo_Pause
            // 
            this.pbInfo_Pause.Image = ((System.Drawing.Image)(resources.GetObject("pbInfo_Pause.Image")));
            this.pbInfo_Pause.Location = new System.Drawing.Point(18, 24);
            this.pbInfo_Pause.Name = "pbInfo_Pause";
            this.pbInfo_Pause.Size = new System.Drawing.Size(12, 14);
            this.pbInfo_Pause.TabIndex = 84;
            this.pbInfo_Pause.TabStop = false;
            this.pbInfo_Pause.Visible = false;
            // 
            // pbEdge5
            // 
            this.pbEdge5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge5.BackgroundImage")));
            this.pbEdge5.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge5.Image")));
            this.pbEdge5.Location = new System.Drawing.Point(94, 28);
            this.pbEdge5.Name = "pbEdge5";
            this.pbEdge5.Size = new System.Drawing.Size(9, 9);
            this.pbEdge5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge5.TabIndex = 92;
            this.pbEdge5.TabStop = false;
            // 
            // pbEdge0
            // 
            this.pbEdge0.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge0.Image")));
            this.pbEdge0.Location = new System.Drawing.Point(82, 4);
            this.pbEdge0.Name = "pbEdge0";
            this.pbEdge0.Size = new System.Drawing.Size(9, 9);
            this.pbEdge0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge0.TabIndex = 88;
            this.pbEdge0.TabStop = false;
            // 
            // pbEdge2
            // 
            this.pbEdge2.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge2.Image")));
            this.pbEdge2.Location = new System.Drawing.Point(104, 4);
            this.pbEdge2.Name = "pbEdge2";
            this.pbEdge2.Size = new System.Drawing.Size(9, 9);
            this.pbEdge2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge2.TabIndex = 90;
            this.pbEdge2.TabStop = false;
            // 
            // pbEdge6
            // 
            this.pbEdge6.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge6.Image")));
            this.pbEdge6.Location = new System.Drawing.Point(82, 28);
            this.pbEdge6.Name = "pbEdge6";
            this.pbEdge6.Size = new System.Drawing.Size(9, 9);
            this.pbEdge6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge6.TabIndex = 94;
            this.pbEdge6.TabStop = false;
            // 
            // pbEdge4
            // 
            this.pbEdge4.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge4.Image")));
            this.pbEdge4.Location = new System.Drawing.Point(104, 28);
            this.pbEdge4.Name = "pbEdge4";
            this.pbEdge4.Size = new System.Drawing.Size(9, 9);
            this.pbEdge4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEdge4.TabIndex = 93;
            this.pbEdge4.TabStop = false;
            // 
            // pbEdge3
            // 
            this.pbEdge3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge3.BackgroundImage")));
            this.pbEdge3.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge3.Image")));
            this.pbEdge3.Location = new System.Drawing.Point(104, 16);
            this.pbEdge3.Name = "pbEdge3";
            this.pbEdge3.Size = new System.Drawing.Size(9, 9);
            this.pbEdge3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge3.TabIndex = 91;
            this.pbEdge3.TabStop = false;
            // 
            // pbEdge7
            // 
            this.pbEdge7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge7.BackgroundImage")));
            this.pbEdge7.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge7.Image")));
            this.pbEdge7.Location = new System.Drawing.Point(82, 16);
            this.pbEdge7.Name = "pbEdge7";
            this.pbEdge7.Size = new System.Drawing.Size(9, 9);
            this.pbEdge7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge7.TabIndex = 95;
            this.pbEdge7.TabStop = false;
            // 
            // pbEdge1
            // 
            this.pbEdge1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdge1.BackgroundImage")));
            this.pbEdge1.Image = ((System.Drawing.Image)(resources.GetObject("pbEdge1.Image")));
            this.pbEdge1.Location = new System.Drawing.Point(94, 4);
            this.pbEdge1.Name = "pbEdge1";
            this.pbEdge1.Size = new System.Drawing.Size(9, 9);
            this.pbEdge1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge1.TabIndex = 89;
            this.pbEdge1.TabStop = false;
            // 
            // pbInfo_Play
            // 
            this.pbInfo_Play.Image = ((System.Drawing.Image)(resources.GetObject("pbInfo_Play.Image")));
            this.pbInfo_Play.Location = new System.Drawing.Point(2, 24);
            this.pbInfo_Play.Name = "pbInfo_Play";
            this.pbInfo_Play.Size = new System.Drawing.Size(14, 14);
            this.pbInfo_Play.TabIndex = 96;
            this.pbInfo_Play.TabStop = false;
            this.pbInfo_Play.Visible = false;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTime.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentTime.Location = new System.Drawing.Point(18, 4);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(52, 14);
            this.lblCurrentTime.TabIndex = 99;
            // 
            // lblMiddleInfo
            // 
            this.lblMiddleInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiddleInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblMiddleInfo.Location = new System.Drawing.Point(160, 2);
            this.lblMiddleInfo.Name = "lblMiddleInfo";
            this.lblMiddleInfo.Size = new System.Drawing.Size(34, 14);
            this.lblMiddleInfo.TabIndex = 101;
            this.lblMiddleInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PopupMainInfoPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(214, 219, 191);
            this.Controls.Add(this.lblMiddleInfo);
            this.Controls.Add(this.lblCurrentTime);
            this.Controls.Add(this.pbInfo_Play);
            this.Controls.Add(this.pbEdge5);
            this.Controls.Add(this.pbEdge0);
            this.Controls.Add(this.pbEdge2);
            this.Controls.Add(this.pbEdge6);
            this.Controls.Add(this.pbEdge4);
            this.Controls.Add(this.pbEdge3);
            this.Controls.Add(this.pbEdge7);
            this.Controls.Add(this.pbEdge1);
            this.Controls.Add(this.pbInfo_Stop);
            this.Controls.Add(this.pbInfo_Pause);
            this.Controls.Add(this.pbPlayDisplayOne);
            this.Name = "PopupMainInfoPanel";
            this.Size = new System.Drawing.Size(232, 44);
            this.Resize += new System.EventHandler(this.PopupMainInfoPanel_Resize);
            this.Load += new System.EventHandler(this.PopupMainInfoPanel_Load);
            this.ResumeLayout(false);

        }
		#endregion

        #region Methods.Functions

        #region updateInfo(...)

        /// <summary>
        /// State numbers map as 0 Ready, 1 Stop, 2 Pause, 3 Play; any other value keeps the
        /// previous word and icon but still reloads the file name.
        /// </summary>
        public void UpdateInfo(string theFileName, string thisFileSize, string CycleStatus, PopVideoForm.StateOfPlaylistType StateOfPlayList, int StateOfPlayer)
        {
            switch (StateOfPlayer)
            {
                case 1:

                    MainInfoList[0] = "Stop";
                    pbPlayDisplayOne.Image = pbInfo_Stop.Image;
                    break;

                case 3:

                    MainInfoList[0] = "Play";
                    pbPlayDisplayOne.Image = pbInfo_Play.Image;
                    break;

                case 2:

                    MainInfoList[0] = "Pause";
                    pbPlayDisplayOne.Image = pbInfo_Pause.Image;
                    break;

                case 0:

                    MainInfoList[0] = "Ready";
                    pbPlayDisplayOne.Image = null;
                    // Ready also clears the right-hand text through TimeCurrent.
                    TimeCurrent = string.Empty; 
                    break;
            }

            lblCurrentTime.Text = MainInfoList[0];

            ctrlScrollingText.LoadInfoItem(theFileName);
            // Each update resets the scroll mode, replacing any value set earlier through
            // ScrollView.
            ctrlScrollingText.ScrollView    = ScrollingTextCtrl.ScrollViewType.StreamStopRestartLR;

 
        }
		#endregion

        #region sizeAndPositionAll()

        /// <summary>
        /// Lays the row out left to right, and the scroller takes the leftover width. With a width
        /// of 232 and a 9-wide corner, xDif is 214 and the scroller gets 214 - 14 - 50 - 80 - 9 =
        /// 61. The row then runs icon at 9, label at 23, scroller at 73 and lblMiddleInfo at 134.
        /// </summary>
        private void sizeAndPositionAll()
        {
            //*************************** NON-CONFIGURABLE BEGIN (NO ENTRIES BELOW PLEASE!) ***************************

            int                     topInt = pbEdge0.Height;


            this.SuspendLayout();

            int xDif                        = this.Width - (2 * pbEdge0.Width);

            pbPlayDisplayOne.Location       = new System.Drawing.Point(pbEdge0.Width, topInt);

            lblCurrentTime.Location         = new System.Drawing.Point(pbPlayDisplayOne.Right, topInt);
            // The label keeps its existing height, and that height sets the height of the whole
            // row.
            lblCurrentTime.Size             = new System.Drawing.Size(50, lblCurrentTime.Height);

            lblMiddleInfo.Size              = new System.Drawing.Size(80, lblCurrentTime.Height);

            ctrlScrollingText.Size          = new System.Drawing.Size(xDif - pbPlayDisplayOne.Width - lblCurrentTime.Width - lblMiddleInfo.Width - pbEdge0.Width, lblCurrentTime.Height);
            ctrlScrollingText.Location      = new System.Drawing.Point(lblCurrentTime.Right, topInt);

            lblMiddleInfo.Location          = new System.Drawing.Point(ctrlScrollingText.Right, topInt);

            //*************************** NON-CONFIGURABLE END ***************************


            int thisW                       = this.Width;   
            int thisH                       = this.Height;

            // Each piece is placed from the one before it, so the order matters: a side must be
            // sized before the corner after it reads its Right or Bottom.
            pbEdge0.Location                = new Point(0, 0);

            pbEdge1.Size                    = new Size(thisW - (2 * pbEdge0.Width), pbEdge1.Height);
            pbEdge1.Location                = new Point(pbEdge0.Right, pbEdge0.Top);

            pbEdge2.Location                = new Point(pbEdge1.Right, pbEdge1.Top);

            // The right side fills the height between the two corners: with a height of 35 and
            // 9-high top pieces, it is 17.
            pbEdge3.Size                    = new Size(pbEdge2.Width, thisH - (2 * pbEdge1.Height));
            pbEdge3.Location                = new Point(pbEdge2.Left, pbEdge2.Bottom);

            pbEdge4.Location                = new Point(pbEdge3.Left, pbEdge3.Bottom);

            pbEdge5.Size                    = new Size(thisW - (2 * pbEdge0.Width), pbEdge5.Height);
            // The bottom side takes its Top from the bottom-right corner, so both sit on the same
            // line.
            pbEdge5.Location                = new Point(pbEdge0.Right, pbEdge4.Top);

            pbEdge6.Location                = new Point(pbEdge0.Left, pbEdge5.Top);

            // The left side copies the right side's size, so they always match.
            pbEdge7.Size                    = pbEdge3.Size;
            pbEdge7.Location                = new Point(pbEdge0.Left, pbEdge0.Bottom);

            this.ResumeLayout();

        }
        #endregion

        #region .._Resize(...) / .._Load(...)

        /// <summary>
        /// Runs the layout whenever the size changes, including the Height set in the constructor.
        /// </summary>
        private void PopupMainInfoPanel_Resize(object sender, EventArgs e)
        {
            sizeAndPositionAll();
        }

        private void PopupMainInfoPanel_Load(object sender, EventArgs e)
        {
            sizeAndPositionAll();
        }
        #endregion

        #region showHideTextBox(...)
        /// <summary>
        /// Hiding the label widens the scroller by the label's width and moves it to the label's
        /// left edge; showing it undoes both. A later sizeAndPositionAll resets the scroller's
        /// width but leaves the label's visibility as it is.
        /// </summary>
        private void showHideTextBox(bool show)
        {
            if (!show)
            {
                this.lblCurrentTime.Visible     = false;
                this.ctrlScrollingText.Size     = new Size(ctrlScrollingText.Width + lblCurrentTime.Width, ctrlScrollingText.Height);
                this.ctrlScrollingText.Left     = lblCurrentTime.Left;
            }
            else
            {
                this.lblCurrentTime.Visible     = true;
                this.ctrlScrollingText.Size     = new Size(ctrlScrollingText.Width - lblCurrentTime.Width, ctrlScrollingText.Height);
                this.ctrlScrollingText.Left     = lblCurrentTime.Right;
            }
            // Repaints the scroller at its new bounds.
            this.ctrlScrollingText.Invalidate();
        }

        #endregion


        #endregion
    }
}
