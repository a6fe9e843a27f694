/*
 * Shows a snapshot as a thumbnail centred in the control while keeping the full-size image and a
 * file name for the caller. LoadThumbnailImage stores the image, asks the toolkit for a copy sized
 * to the control, fits the picture box to that copy and centres it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
	public class SnapPickThumbnail : System.Windows.Forms.UserControl
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        private System.Windows.Forms.PictureBox pictureBox1;
        private CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();
        private string fileName = string.Empty;
        private System.Drawing.Image imageFullSizeSnapShot = null;

        #region ** property and initialization **

        public Image ImageFullSizeSnapShot
        {
            get { return imageFullSizeSnapShot; }
            set { imageFullSizeSnapShot = value; }
        }

        public Image ImageThumbNail
        {
            get{return pictureBox1.Image;}
        }

        public string FileName
        {
            get{ return fileName;}
            set{ fileName = value;}
        }
        /// <summary>
        /// InitializeComponent must run first because it creates pictureBox1 and sets the 96x80
        /// size the thumbnail is fitted to.
        /// </summary>
        public SnapPickThumbnail(System.Drawing.Image thumbnailImage)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            LoadThumbnailImage(thumbnailImage);
		}

        public SnapPickThumbnail()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();            
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;            

            this.BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
            this.Controls.Add(this.pictureBox1);
            this.Name = "SnapPickThumbnail";
            this.Size = new System.Drawing.Size(96, 80);
            this.ResumeLayout(false);            
        }
        #endregion

        #region ** External used function **
        
        /// <summary>
        /// The full-size field is overwritten even with null, while the thumbnail then stays
        /// unchanged. Passing a local by ref lets the toolkit replace only that local, never the
        /// stored image or the caller's reference.
        /// </summary>
        public void LoadThumbnailImage(Image theImage)
        {
            imageFullSizeSnapShot = theImage;
            if(theImage !=null)
            {
                Image theThumb = theImage;
                theThumb = toolKit.GetSizedImageWideThumb(ref theThumb, new Size(this.Width,this.Height));
                pictureBox1.Size = theThumb.Size;
                pictureBox1.Image = theThumb;

                // Centring uses Convert.ToInt32, which rounds halves to even: a gap of 1 gives
                // offset 0, a gap of 3 gives 2. Example: a 96x60 thumb in 96x80 sits at (0, 10).
                int iX = 0;
                if(theThumb.Width != this.Width)
                {
                    iX = Convert.ToInt32(((this.Width - theThumb.Width)/2.0));
                }
                int iY = 0;
                if(theThumb.Height != this.Height)
                {
                    iY = Convert.ToInt32(((this.Height - theThumb.Height)/2.0));
                }   
           
                pictureBox1.Location = new Point(iX,iY);
            }
        }
        #endregion
	}
}
