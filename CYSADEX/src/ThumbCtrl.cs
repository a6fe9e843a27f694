/*
 * Wraps one picture as a thumbnail tile. A ThumbPic shows the picture with the chosen entrance
 * effect, over a slightly larger ThumbPic of a dark frame image that fades in as a highlight. The
 * picture is loaded again on the first timer tick after construction. When the mouse enters the
 * tile, the frame is made visible and its image is passed to LoadImage again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using Timer = System.Threading.Timer;

namespace CYSADEX 
{
	/// <summary>
	/// Summary description for ThumbCtrl.
	/// </summary>
	public class ThumbCtrl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Picture layer, sized to the whole control.
		/// </summary>
		private ThumbPic tp;
		/// <summary>
		/// Frame layer, 6 pixels larger than tp and shifted 3 up and left, so it forms a 3 pixel
		/// border around the picture.
		/// </summary>
		private ThumbPic tpb;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button button1;
		private Image dataImage;
		public ThumbPic.Effects EffectSet = ThumbPic.Effects.SlideInTop;

        /* Constructor*/
		public ThumbCtrl()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(96, 144);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 16);
            this.button1.TabIndex = 0;
            this.button1.Text = "-";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // ThumbCtrl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.Controls.Add(this.button1);
            this.Name = "ThumbCtrl";
            this.Size = new System.Drawing.Size(160, 168);
            this.Load += new System.EventHandler(this.ThumbCtrl_Load);
            this.MouseEnter += new System.EventHandler(this.ThumbCtrl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ThumbCtrl_MouseLeave);
            this.ResumeLayout(false);

		}
		#endregion
		public ThumbCtrl(Image img,ThumbPic.Effects Eff)
		{
			InitializeComponent();
			dataImage = img;
			tp = new ThumbPic(img,new Size(Width,Height),true);			            
			tp.EffectSet = Eff;           			
			tp.Parent = this;

			// imageBlack is already set here, because field initializers run before the
			// constructor body.
			tpb = new ThumbPic(imageBlack,tp.Width+6,tp.Height+6);
			tpb.EffectSet = ThumbPic.Effects.FadeIn;
			tpb.Left = tp.Left-3;
			tpb.Top = tp.Top-3;
			tpb.Parent = this;			
			// timer1 fires once after 20 ms; see timer1_Tick.
			timer1.Start();
			
		}

		/* Function as below , Pl see heading */
		public void NewImage(Image img)
		{
			dataImage = img;
			tp.LoadImage(dataImage);
		}

		/* Standard Override function for painting */
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			Graphics grx = pe.Graphics;
		}
		int sX = 1;
        /// <summary>
        /// Read from disk by every ThumbCtrl when it is created; construction throws if the file
        /// can't be loaded.
        /// </summary>
        System.Drawing.Image imageBlack = System.Drawing.Image.FromFile(@"c:\black.jpg");

		/* Updates the Image variable tp use in paint*/
		public void UpdatePicture(Image img)
		{
			dataImage = img;
		}

		/* Highlites the Fadein */
		private void LineFadeIn()
		{
			// sX goes 1, 11, ... 101 over ten repaints 40 ms apart, which is about 400 ms of sleep
			// on the calling thread.
			sX = 1;
			for(int  ctr = 0;ctr <= 9;ctr++)
			{
				sX +=10;
				this.Refresh();
				Thread.Sleep(TimeSpan.FromMilliseconds(40));
			}
			this.Refresh();
		}

		/* Paint Fade In Box - Logic*/
		private void PaintFadeIn(Graphics grx)
		{
			ColorMatrix cm = new ColorMatrix();
			cm.Matrix00 = cm.Matrix11 = cm.Matrix22 = cm.Matrix44 = 1f;
			// Only the alpha entry is scaled, so sX / 100 sets the frame's opacity: an sX of 51
			// draws it at 0.51.
			cm.Matrix33 = sX/100f;
			ImageAttributes ia = new ImageAttributes();
			ia.SetColorMatrix(cm);
			try
			{ 		
				grx.DrawImage(imageBlack,
					new Rectangle(new Point(tp.Left-3,tp.Top-3),new Size(tp.Width + 6,tp.Height+6)),
					0,0,tp.Width+6,tp.Height+6,GraphicsUnit.Pixel,ia);	
			}
			catch
			{}
			
	
		}

        /* Timer Variable to consturct the thumbview*/
		private void timer1_Tick(object sender, System.EventArgs e)
		{     
			NewImage(dataImage);
			// Stopping right after the first load means this handler runs only once.
			timer1.Stop();
		}

        /* Screen Button Event*/
		private void button1_Click(object sender, System.EventArgs e)
		{
            tpb.LoadImage(imageBlack);
		}

        /* On Screen button mouse entry*/
		private void button1_MouseEnter(object sender, System.EventArgs e)
		{
		}

        /* Mouse is in the thumbnail, so give highlite effect*/
		private void ThumbCtrl_MouseEnter(object sender, System.EventArgs e)
		{
			tpb.Visible = true;
			tpb.LoadImage(imageBlack);
		}

		/// <summary>
		/// Does the same as the mouse-enter handler, for callers outside the control.
		/// </summary>
		public void doHighlite()
		{
			tpb.Visible = true;
			tpb.LoadImage(imageBlack);			
		}
		
		public void axMyMove(Point MoveTo)
		{
			Location = MoveTo;
		}

        /* Form Load stuff*/
		private void ThumbCtrl_Load(object sender, System.EventArgs e)
		{
		}

        /* Remove Highlite while mouse leaves the Ctrl*/
		private void ThumbCtrl_MouseLeave(object sender, System.EventArgs e)
		{
			tpb.Visible = false;
		}

		/* Disposing*/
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
			if( disposing )
			{
				imageBlack.Dispose();
			}
		}
		
	}

}
