/*
 * Builds a header bar whose visible controls are bitmap buttons: an expand/collapse toggle, a
 * folder info strip with a view icon, and four sort buttons. The designer picture boxes are mostly
 * hidden and serve only as image sources and layout references for those buttons. The constructor
 * must run InitializeComponent before initializeCustomControls, because the buttons copy images
 * from the picture boxes. Load and Resize both rerun sizeAndPositionAll to place everything. Sort
 * clicks update one shared sortActive value, raise DoSort, and repaint the buttons so only the
 * active key shows an arrow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using CYSADEX.CustomControls;

namespace Clip.CustomControls.Mini
{
	/// <summary>
	/// Summary description for FolderSectionInfoBar.
	/// </summary>
	public class FolderSectionInfoBar : System.Windows.Forms.UserControl
	{

        private System.Windows.Forms.PictureBox pbButBackg;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private PictureBox pbIconVideo;
        private PictureBox pbIconPictures;
        private PictureBox pbIconFoldersFiles;
        private PictureBox pbIcon;
        private PictureBox pictureBox6;
        private PictureBox pbArrowUp;
        private PictureBox pbArrowDown;

        /// <summary>
        /// Nothing in this class assigns a container, so Dispose skips this and relies on base
        /// disposal, which also disposes the bitmap buttons added to Controls.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FolderSectionInfoBar()
		{
			// Must come first: initializeCustomControls reads images and sizes from the picture
			// boxes this creates.
			InitializeComponent();
		    initializeCustomControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FolderSectionInfoBar));
            this.pbButBackg = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pbArrowUp = new System.Windows.Forms.PictureBox();
            this.pbArrowDown = new System.Windows.Forms.PictureBox();
            this.pbIconVideo = new System.Windows.Forms.PictureBox();
            this.pbIconPictures = new System.Windows.Forms.PictureBox();
            this.pbIconFoldersFiles = new System.Windows.Forms.PictureBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pbButBackg
            // 
            this.pbButBackg.Image = ((System.Drawing.Image)(resources.GetObject("pbButBackg.Image")));
            this.pbButBackg.Location = new System.Drawing.Point(252, 4);
            this.pbButBackg.Name = "pbButBackg";
            this.pbButBackg.Size = new System.Drawing.Size(55, 20);
            this.pbButBackg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbButBackg.TabIndex = 2;
            this.pbButBackg.TabStop = false;
            this.pbButBackg.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(216, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(228, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(240, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(7, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(300, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(300, 24);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(25, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 7;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            // 
            // pbArrowUp
            // 
            this.pbArrowUp.Image = ((System.Drawing.Image)(resources.GetObject("pbArrowUp.Image")));
            this.pbArrowUp.Location = new System.Drawing.Point(384, 24);
            this.pbArrowUp.Name = "pbArrowUp";
            this.pbArrowUp.Size = new System.Drawing.Size(18, 12);
            this.pbArrowUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbArrowUp.TabIndex = 9;
            this.pbArrowUp.TabStop = false;
            this.pbArrowUp.Visible = false;
            // 
            // pbArrowDown
            // 
            this.pbArrowDown.Image = ((System.Drawing.Image)(resources.GetObject("pbArrowDown.Image")));
            this.pbArrowDown.Location = new System.Drawing.Point(384, 8);
            this.pbArrowDown.Name = "pbArrowDown";
            this.pbArrowDown.Size = new System.Drawing.Size(18, 12);
            this.pbArrowDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbArrowDown.TabIndex = 8;
            this.pbArrowDown.TabStop = false;
            this.pbArrowDown.Visible = false;
            // 
            // pbIconVideo
            // 
            this.pbIconVideo.Image = ((System.Drawing.Image)(resources.GetObject("pbIconVideo.Image")));
            this.pbIconVideo.Location = new System.Drawing.Point(64, 32);
            this.pbIconVideo.Name = "pbIconVideo";
            this.pbIconVideo.Size = new System.Drawing.Size(16, 16);
            this.pbIconVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconVideo.TabIndex = 10;
            this.pbIconVideo.TabStop = false;
            this.pbIconVideo.Visible = false;
            // 
            // pbIconPictures
            // 
            this.pbIconPictures.Image = ((System.Drawing.Image)(resources.GetObject("pbIconPictures.Image")));
            this.pbIconPictures.Location = new System.Drawing.Point(92, 32);
            this.pbIconPictures.Name = "pbIconPictures";
            this.pbIconPictures.Size = new System.Drawing.Size(16, 16);
            this.pbIconPictures.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconPictures.TabIndex = 11;
            this.pbIconPictures.TabStop = false;
            this.pbIconPictures.Visible = false;
            // 
            // pbIconFoldersFiles
            // 
            this.pbIconFoldersFiles.Image = ((System.Drawing.Image)(resources.GetObject("pbIconFoldersFiles.Image")));
            this.pbIconFoldersFiles.Location = new System.Drawing.Point(120, 32);
            this.pbIconFoldersFiles.Name = "pbIconFoldersFiles";
            this.pbIconFoldersFiles.Size = new System.Drawing.Size(16, 16);
            this.pbIconFoldersFiles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconFoldersFiles.TabIndex = 12;
            this.pbIconFoldersFiles.TabStop = false;
            this.pbIconFoldersFiles.Visible = false;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Gray;
            this.pbIcon.Location = new System.Drawing.Point(32, 32);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(22, 20);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 13;
            this.pbIcon.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(340, 4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(36, 23);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 14;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Visible = false;
            // 
            // FolderSectionInfoBar
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.pbIconFoldersFiles);
            this.Controls.Add(this.pbIconPictures);
            this.Controls.Add(this.pbIconVideo);
            this.Controls.Add(this.pbArrowUp);
            this.Controls.Add(this.pbArrowDown);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pbButBackg);
            this.Name = "FolderSectionInfoBar";
            this.Size = new System.Drawing.Size(468, 60);
            this.Resize += new System.EventHandler(this.FolderSectionInfoBar_Resize);
            this.Load += new System.EventHandler(this.FolderSectionInfoBar_Load);
            this.ResumeLayout(false);

        }
		#endregion


        #region CUSTOM BUTTONS
		
		/// <summary>
		/// These buttons are created with the control; their images, text, handlers and parent are
		/// assigned later in initializeCustomControls.
		/// </summary>
		private BitmapButton bmbSortName = new BitmapButton();
        private BitmapButton bmbSortType = new BitmapButton();
        private BitmapButton bmbSortSize = new BitmapButton();
        private BitmapButton bmbSortModDate = new BitmapButton();
        private BitmapButton bmbInfoOnly = new BitmapButton();
        private BitmapButton bmbCollapseOrNot = new BitmapButton();
        private bool expanded = true;
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                // The toggle's face is swapped through setUpButtonChangeImage, which adds no click
                // handler, so repeated toggles never stack subscriptions. Afterwards all five
                // rollover slots hold the same picture, unlike setUpButtonAlt, which puts
                // pictureBox6 in the last slot.
                expanded = value;
                if (expanded)
                {
                    setUpButtonChangeImage(bmbCollapseOrNot, "", pictureBox4);
                }
                else
                {
                    setUpButtonChangeImage(bmbCollapseOrNot, "", pictureBox5);
                }
            }
        }

        /// <summary>
        /// Write-only; the text is painted onto bmbInfoOnly at offset (40, 4), leaving room for
        /// pbIcon drawn over its left side.
        /// </summary>
        public string FolderInfo
        {
            set
            {
                bmbInfoOnly.PaintText(value, 40, 4, Color.Gray);
            }
        }
		
        /// <summary>
        /// Each sort key has an Asc and a Desc member; the click handler toggles within a pair and
        /// the paint handler picks the arrow from the direction.
        /// </summary>
        public enum SortActiveType { NameAsc, NameDesc, TypeAsc, TypeDesc, SizeAsc, SizeDesc, ModDateAsc, ModDateDesc };
        private SortActiveType sortActive = SortActiveType.NameAsc;
        /// <summary>
        /// Setting this raises no DoSort; only user clicks do that.
        /// </summary>
        public SortActiveType SortActive { get { return sortActive; } set { sortActive = value; Invalidate(); invalidateButtons(); } }
		
        /// <summary>
        /// While true, bmbSort_Paint returns before drawing any arrow.
        /// </summary>
        private bool clearAction = false;

        private bool barOnly = false;
        /// <summary>
        /// Hiding the sort buttons also makes sizeAndPositionAll skip placing them and size the
        /// filler strip by the bar-only formula.
        /// </summary>
        public bool BarOnly
        {
            get { return barOnly; }
            set
            {
                barOnly = value;
                if (barOnly)
                {
                    bmbSortName.Visible = false;
                    bmbSortType.Visible = false;
                    bmbSortSize.Visible = false;
                    bmbSortModDate.Visible = false;
                }
                else
                {
                    bmbSortName.Visible = true;
                    bmbSortType.Visible = true;
                    bmbSortSize.Visible = true;
                    bmbSortModDate.Visible = true;
                }
            }
        }

        public enum SortModeItemType { Video, Files, Folder };
        private ListFolderItemsCtrl.ViewType viewType = ListFolderItemsCtrl.ViewType.VideoThumbs;
        /// <summary>
        /// Write-only; each known view copies the matching hidden icon into pbIcon, and any other
        /// value leaves the current icon in place.
        /// </summary>
        public ListFolderItemsCtrl.ViewType ViewType
        {
            set
            {
                viewType = value;
                if (viewType == ListFolderItemsCtrl.ViewType.VideoThumbs)
                {
                    pbIcon.Image = pbIconVideo.Image;
                }
                if (viewType == ListFolderItemsCtrl.ViewType.FileFolderItems)
                {
                    pbIcon.Image = pbIconFoldersFiles.Image;
                }
                if (viewType == ListFolderItemsCtrl.ViewType.Images)
                {
                    pbIcon.Image = pbIconPictures.Image;
                }
            }
        }

        private int itemCount = 0;
        /// <summary>
        /// Only zero disables the collapse button; any other value, including a negative one,
        /// enables it. The explicit Invalidate redraws the button in its new enabled state.
        /// </summary>
        public int ItemCount
        {
            set
            {
                itemCount = value;
                if (itemCount == 0)
                {
                    bmbCollapseOrNot.Enabled = false;
                }
                else
                {
                    bmbCollapseOrNot.Enabled = true;
                }
                bmbCollapseOrNot.Invalidate();
            }
        }
        
		/// <summary>
		/// Layout is suspended so the five buttons can be added and the height changed with a
		/// single relayout at ResumeLayout.
		/// </summary>
		private void initializeCustomControls()
		{
			this.SuspendLayout ();

			setUpButtonAlt(bmbInfoOnly, "", pictureBox1);
            setUpButton(bmbSortName, "Name");
            setUpButton(bmbSortType, "Type");
            setUpButton(bmbSortSize, "Size");
            setUpButton(bmbSortModDate, "Date");
            setUpButtonAlt(bmbCollapseOrNot, "", pictureBox4);

            // The bar's height follows the info strip image: 20 + 4 gives 24 pixels.
            this.Size = new Size(this.Width, pictureBox1.Height + 4);

            this.ResumeLayout ();
		}

        /// <summary>
        /// buttonTop is passed as the Y coordinate of every button, so all sit 2 pixels from the
        /// top. The toggle and info strip are chained from the left edge.
        /// </summary>
        private void sizeAndPositionAll()
        {
            int gapBetweenButtons = 1;
            int buttonTop = 2;

            bmbCollapseOrNot.Location = new Point(2, buttonTop);
            bmbInfoOnly.Location = new Point(bmbCollapseOrNot.Right, buttonTop);
            pbIcon.Location = new Point(bmbInfoOnly.Left + 8, bmbInfoOnly.Top);
            // pbIcon was added by the designer before the info button existed, so it must be
            // raised or the button would cover it.
            pbIcon.BringToFront();
			
            int OffSetToRight;

            // Sort buttons are laid out right to left: Size at the right edge, then Date, Type and
            // Name, each gap 1 pixel. If each is 55 wide on a 468-wide bar, Size lands at 411,
            // Date at 355, Type at 299 and Name at 243.
            if (!barOnly)
            {
                OffSetToRight = this.Width - bmbSortName.Width - 2;
                bmbSortSize.Location = new Point(OffSetToRight, buttonTop);
                OffSetToRight = bmbSortSize.Left - gapBetweenButtons - bmbSortModDate.Width;
                bmbSortModDate.Location = new Point(OffSetToRight, buttonTop);
                OffSetToRight = bmbSortModDate.Left - gapBetweenButtons - bmbSortType.Width;
                bmbSortType.Location = new Point(OffSetToRight, buttonTop);
                OffSetToRight = bmbSortType.Left - gapBetweenButtons - bmbSortSize.Width;
                bmbSortName.Location = new Point(OffSetToRight, buttonTop);
            }

            int nextBackgWidth;
            if (!barOnly)
            {
                // Width - (Width - Name.Left) reduces to bmbSortName.Left, so the filler spans
                // from the info strip to the sort buttons, less the end cap and 2 pixels.
                nextBackgWidth = this.Width - (this.Width - bmbSortName.Left) - bmbInfoOnly.Right - pictureBox3.Width - 2;
            }
            else
            {
                nextBackgWidth = this.Width - pictureBox1.Width - pictureBox3.Width - bmbCollapseOrNot.Width - 2;
            }

            // When the gap is negative the filler keeps its old size and position, and the end cap
            // is placed directly after the info strip.
            if (nextBackgWidth >= 0)
            {
                pictureBox2.Size = new Size(nextBackgWidth, pictureBox2.Height);
                pictureBox2.Location = new Point(bmbInfoOnly.Right, bmbInfoOnly.Top);
                pictureBox3.Location = new Point(pictureBox2.Right, pictureBox2.Top);
            }
            else
            {
                pictureBox3.Location = new Point(bmbInfoOnly.Right, bmbInfoOnly.Top);
            }
        }

        /// <summary>
        /// Used for the info strip and the toggle. The first four rollover slots repeat the face
        /// image and the fifth takes pictureBox6. The control joins Controls and is brought in
        /// front of the designer picture boxes.
        /// </summary>
        private void setUpButtonAlt(BitmapButton bmButton, string buttonText, PictureBox pb)
        {
            bmButton.TabIndex = 0;
            bmButton.LoadButtonImage(pb.Image);
            bmButton.PaintText(buttonText, 20, 4);
            bmButton.ImageRollover[0] = pb.Image;
            bmButton.ImageRollover[1] = pb.Image;
            bmButton.ImageRollover[2] = pb.Image;
            bmButton.ImageRollover[3] = pb.Image;
            bmButton.ImageRollover[4] = pictureBox6.Image;
            bmButton.Click += new System.EventHandler(bmbButton_Click);
            this.Controls.Add(bmButton);
            bmButton.BringToFront();
        }

        /// <summary>
        /// Only swaps images on a button already set up; it neither adds a handler nor re-adds the
        /// control.
        /// </summary>
        private void setUpButtonChangeImage(BitmapButton bmButton, string buttonText, PictureBox pb)
        {
            bmButton.TabIndex = 0;
            bmButton.LoadButtonImage(pb.Image);
            bmButton.PaintText(buttonText, 20, 4);
            bmButton.ImageRollover[0] = pb.Image;
            bmButton.ImageRollover[1] = pb.Image;
            bmButton.ImageRollover[2] = pb.Image;
            bmButton.ImageRollover[3] = pb.Image;
            bmButton.ImageRollover[4] = pb.Image;
            bmButton.BringToFront();
        }

        /// <summary>
        /// Sort buttons share the pbButBackg face with dark gray text at (20, 2). Their Paint hook
        /// overlays the direction arrow and their clicks go to bmbSortAllTypes_Click.
        /// </summary>
        private void setUpButton(BitmapButton bmButton, string buttonText)
        {
            bmButton.TabIndex = 0;
            bmButton.LoadButtonImage(pbButBackg.Image);
            bmButton.PaintText(buttonText, 20, 2, Color.DimGray);
            bmButton.Paint += new PaintEventHandler(bmbSort_Paint);
            bmButton.ImageRollover[0] = pbButBackg.Image;
            bmButton.ImageRollover[1] = pbButBackg.Image;
            bmButton.ImageRollover[2] = pbButBackg.Image;
            bmButton.ImageRollover[3] = pbButBackg.Image;
            bmButton.ImageRollover[4] = pbButBackg.Image;
            bmButton.Click += new System.EventHandler(bmbSortAllTypes_Click);
            this.Controls.Add(bmButton);
            bmButton.BringToFront();
        }

		/// <summary>
		/// DoSort receives the new sortActive value; OnExpandClick is forwarded the sender and
		/// event args of the toggle click.
		/// </summary>
		public event OnSortActionEvent DoSort;
        public event OnExpandClickEvent OnExpandClick;

        private void invalidateButtons()
        {
            bmbSortModDate.Invalidate();
            bmbSortName.Invalidate();
            bmbSortSize.Invalidate();
            bmbSortType.Invalidate();
        }

        private void FolderSectionInfoBar_Load(object sender, System.EventArgs e)
        {
            sizeAndPositionAll();
        }

        /// <summary>
        /// bmbInfoOnly is wired here too, but only the toggle button acts. Flipping goes through
        /// the Expanded setter, so the image has already changed when OnExpandClick is raised.
        /// </summary>
        private void bmbButton_Click(object sender, System.EventArgs e)
        {
            if (sender.Equals(bmbCollapseOrNot))
            {
                if(Expanded){
                    Expanded = false;
                }else{
                    Expanded=true;
                }
                if (OnExpandClick != null)
                {
                    OnExpandClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Clicking the active key reverses its direction; clicking another key starts it
        /// ascending. For example, NameAsc then Name gives NameDesc, and then Size gives SizeAsc.
        /// </summary>
        private void bmbSortAllTypes_Click(object sender, System.EventArgs e)
        {
            if (sender.Equals(bmbSortName))
            {
                if (sortActive == SortActiveType.NameAsc || sortActive == SortActiveType.NameDesc)
                {
                    if (sortActive == SortActiveType.NameAsc)
                    {
                        sortActive = SortActiveType.NameDesc; 
                    }
                    else{
                        sortActive = SortActiveType.NameAsc;
                    }
                }
                else
                {
                    sortActive = SortActiveType.NameAsc;
                }
            }
            if (sender.Equals(bmbSortModDate))
            {
                if (sortActive == SortActiveType.ModDateAsc || sortActive == SortActiveType.ModDateDesc)
                {
                    if (sortActive == SortActiveType.ModDateAsc)
                    {
                        sortActive = SortActiveType.ModDateDesc;
                    }
                    else
                    {
                        sortActive = SortActiveType.ModDateAsc;
                    }
                }
                else
                {
                    sortActive = SortActiveType.ModDateAsc;
                }
            }
            if (sender.Equals(bmbSortSize))
            {
                if (sortActive == SortActiveType.SizeAsc || sortActive == SortActiveType.SizeDesc)
                {
                    if (sortActive == SortActiveType.SizeAsc)
                    {
                        sortActive = SortActiveType.SizeDesc;
                    }
                    else
                    {
                        sortActive = SortActiveType.SizeAsc;
                    }
                }
                else
                {
                    sortActive = SortActiveType.SizeAsc;
                }
            }
            if (sender.Equals(bmbSortType))
            {
                if (sortActive == SortActiveType.TypeAsc || sortActive == SortActiveType.TypeDesc)
                {
                    if (sortActive == SortActiveType.TypeAsc)
                    {
                        sortActive = SortActiveType.TypeDesc;
                    }
                    else
                    {
                        sortActive = SortActiveType.TypeAsc;
                    }
                }
                else
                {
                    sortActive = SortActiveType.TypeAsc;
                }
            }
			
            // Listeners are called after sortActive is updated, so they see the new order.
            if (DoSort != null)
            {
                DoSort(sortActive);
            }
            // The two invalidation passes bracket a window in which bmbSort_Paint draws no arrow.
            clearAction = true;
            invalidateButtons();

            clearAction = false;
            invalidateButtons();
        }

        private void FolderSectionInfoBar_Resize(object sender, System.EventArgs e)
        {
            sizeAndPositionAll();
        }

        /// <summary>
        /// Runs for each sort button's paint and overlays an arrow only on the button whose key is
        /// active.
        /// </summary>
        private void bmbSort_Paint(object sender, PaintEventArgs e)
        {
            if (clearAction) {
                return;
            }

            System.Drawing.Image imageToChange;
            // Every Asc value shows pbArrowDown's image and every Desc value pbArrowUp's.
            if (sortActive == SortActiveType.ModDateAsc || sortActive == SortActiveType.NameAsc || sortActive == SortActiveType.SizeAsc || sortActive == SortActiveType.TypeAsc)
            {
                imageToChange = pbArrowDown.Image;
            } 
            else
            {
                imageToChange = pbArrowUp.Image;
            }

            if (sender.Equals(bmbSortName))
            {
                if (sortActive == SortActiveType.NameAsc || sortActive == SortActiveType.NameDesc)
                {
                    // Both arrow images are drawn at (2, 4) using pbArrowDown's size, 18 by 12, so
                    // the two directions share one footprint.
                    e.Graphics.DrawImage(imageToChange, 2, 4, pbArrowDown.Width, pbArrowDown.Height);
                }
            }
            if (sender.Equals(bmbSortModDate))
            {
                if (sortActive == SortActiveType.ModDateAsc || sortActive == SortActiveType.ModDateDesc)
                {
                    e.Graphics.DrawImage(imageToChange, 2, 4, pbArrowDown.Width, pbArrowDown.Height);
                }
            }
            if (sender.Equals(bmbSortSize))
            {
                if (sortActive == SortActiveType.SizeAsc || sortActive == SortActiveType.SizeDesc)
                {
                    e.Graphics.DrawImage(imageToChange, 2, 4, pbArrowDown.Width, pbArrowDown.Height);
                }
            }
            if (sender.Equals(bmbSortType))
            {
                if (sortActive == SortActiveType.TypeAsc || sortActive == SortActiveType.TypeDesc)
                {
                    e.Graphics.DrawImage(imageToChange, 2, 4, pbArrowDown.Width, pbArrowDown.Height);
                }
            }
        }

        #endregion
    }
}
