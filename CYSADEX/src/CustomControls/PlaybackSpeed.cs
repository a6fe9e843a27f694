/*
 * Shows a skinned speed slider whose value, minimum and maximum are kept in a hidden TrackBar,
 * while picture boxes and a BitmapButton supply the look. On Load the control sizes itself to the
 * background image and builds the button from the pbCenter image. The button and pbCenter share
 * the same mouse handlers. While the left button is held during a mouse move, subscribers to
 * Control_NewSliderValue receive the trackbar's current value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace CYSADEX.CustomControls
{
	public class PlaybackSpeed : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These values index the ImageRollover slots that InitializeButtons fills.
		/// </summary>
		public enum ImageType
		{
			Disabled = 0,
			Active = 1,
			MouseOver = 2,
			MouseDown = 3
		}
		/// <summary>
		/// The trackbar is never shown, since Visible is false; it only stores the value and its
		/// range, which is 0 to 100 by default.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar;
		private int pointerRight = 0, pointerLeft = 0;
		private OnSliderChangeEventHandeler onSliderChange;
		
		/// <summary>
		/// With MethodImplOptions.Synchronized, each accessor locks the instance, so concurrent
		/// subscribers can't lose each other's delegate while onSliderChange is combined.
		/// </summary>
		public event OnSliderChangeEventHandeler Control_NewSliderValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { onSliderChange += (value) ; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { onSliderChange -= (value) ; }
		}
		private System.Windows.Forms.PictureBox pbBackGround;

		private System.Windows.Forms.PictureBox pbBackImage;
		public PlaybackSpeed()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region Component Designer generated code
		/// <summary>
		/// Load runs after InitializeComponent, so pbBackImage has already autosized to its image
		/// before the control copies that size.
		/// </summary>
		private void PlaybackSpeed_Load(object sender, System.EventArgs e)
		{			
			this.pointerRight = this.trackBar.Maximum;
			this.toolTip1.SetToolTip(this.pbCenter, "Move me");
			// this next line is critical. The designer doesn't always resize
			// the control with the background image, which we have now set as pbBackImage
			// so that we can size this control to it.
			this.Size = this.pbBackImage.Size;
			InitializeButtons();
			movePositionOnTrackbar();

		}
		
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

		private System.Windows.Forms.TextBox tbDisplayData;

		#endregion
		protected BitmapButton bmbCenter = new BitmapButton();

		private const int C_PROGRESSBAR_OFFSET = 5;
		private System.Windows.Forms.PictureBox pbCenter;
		private int pbMouseDown_X, pbMouseDown_X_EdgeOffset;
		public int TrackBar_Value { get { return trackBar.Value; } 
			set 
			{
				// Clamping keeps the TrackBar from throwing on an out-of-range value: with range 0
				// to 100, setting 150 stores 100 and setting -5 stores 0.
				if (value <= trackBar.Minimum)
				{ trackBar.Value = trackBar.Minimum; }
				else if (value >= trackBar.Maximum)
				{ trackBar.Value = trackBar.Maximum; }
				else { trackBar.Value = value; }
				movePositionOnTrackbar();
			}
		}
		/// <summary>
		/// pointerRight and pointerLeft follow each new bound.
		/// </summary>
		public int TrackBar_Maximum { get { return trackBar.Maximum; } set { trackBar.Maximum = value; pointerRight = trackBar.Maximum; } }
		public int TrackBar_Minimum { get { return trackBar.Minimum; } set { trackBar.Minimum = value; pointerLeft = trackBar.Minimum; } }


		#region InitializeComponent
		private System.ComponentModel.Container components = null;
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlaybackSpeed));
			this.pbBackImage = new System.Windows.Forms.PictureBox();
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.tbDisplayData = new System.Windows.Forms.TextBox();
			this.pbCenter = new System.Windows.Forms.PictureBox();
			this.pbBackGround = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// pbBackImage
			// 
			this.pbBackImage.Image = ((System.Drawing.Image)(resources.GetObject("pbBackImage.Image")));
			this.pbBackImage.Location = new System.Drawing.Point(14, 69);
			this.pbBackImage.Name = "pbBackImage";
			this.pbBackImage.Size = new System.Drawing.Size(117, 28);
			this.pbBackImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbBackImage.TabIndex = 8;
			this.pbBackImage.TabStop = false;
			// 
			// trackBar
			// 
			this.trackBar.AutoSize = false;
			this.trackBar.BackColor = System.Drawing.Color.DimGray;
			this.trackBar.Location = new System.Drawing.Point(34, 34);
			this.trackBar.Maximum = 100;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(55, 19);
			this.trackBar.TabIndex = 0;
			this.trackBar.TickFrequency = 50;
			this.trackBar.Visible = false;
			// 
			// tbDisplayData
			// 
			this.tbDisplayData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbDisplayData.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbDisplayData.Location = new System.Drawing.Point(5, 39);
			this.tbDisplayData.Name = "tbDisplayData";
			this.tbDisplayData.Size = new System.Drawing.Size(27, 11);
			this.tbDisplayData.TabIndex = 7;
			this.tbDisplayData.Text = "";
			// 
			// pbCenter
			// 
			this.pbCenter.BackColor = System.Drawing.Color.Gray;
			this.pbCenter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbCenter.Image = ((System.Drawing.Image)(resources.GetObject("pbCenter.Image")));
			this.pbCenter.Location = new System.Drawing.Point(15, 101);
			this.pbCenter.Name = "pbCenter";
			this.pbCenter.Size = new System.Drawing.Size(24, 22);
			this.pbCenter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbCenter.TabIndex = 3;
			this.pbCenter.TabStop = false;
			this.pbCenter.Visible = false;
			this.pbCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseMove);
			this.pbCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseDown);
			// 
			// pbBackGround
			// 
			this.pbBackGround.Image = ((System.Drawing.Image)(resources.GetObject("pbBackGround.Image")));
			this.pbBackGround.Location = new System.Drawing.Point(27, 70);
			this.pbBackGround.Name = "pbBackGround";
			this.pbBackGround.Size = new System.Drawing.Size(91, 32);
			this.pbBackGround.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbBackGround.TabIndex = 8;
			this.pbBackGround.TabStop = false;
			// 
			// PlaybackSpeed
			// 
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.tbDisplayData);
			this.Controls.Add(this.pbCenter);
			this.Controls.Add(this.trackBar);
			this.Controls.Add(this.pbBackImage);
			this.Name = "PlaybackSpeed";
			this.Size = new System.Drawing.Size(205, 132);
			this.Load += new System.EventHandler(this.PlaybackSpeed_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlaybackSpeed_MouseDown);
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public void LoadButtonImages()
		{		
		}


		private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
		


		public void InitializeButtons()
		{
			this.SuspendLayout();
			// Moving the background to the origin makes the control, sized to it in Load, show the
			// whole image.
			this.pbBackImage.Location = new System.Drawing.Point(0, 0);
			bmbCenter.TabIndex = 0;
			bmbCenter.Text = "&Volume";
			bmbCenter.LoadButtonImage(this.pbCenter.Image);
			// Every slot gets the same image, so the button looks the same in every mouse state.
			bmbCenter.ImageRollover[(int)ImageType.Disabled] = this.pbCenter.Image;
			bmbCenter.ImageRollover[(int)ImageType.Active] = this.pbCenter.Image;
			bmbCenter.ImageRollover[(int)ImageType.MouseOver] = this.pbCenter.Image;
			bmbCenter.ImageRollover[(int)ImageType.MouseDown] = this.pbCenter.Image;
			bmbCenter.ImageRollover[4] = this.pbCenter.Image;


			// These are the handlers pbCenter uses, so dragging the button reports values the same
			// way.
			bmbCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseMove);
			bmbCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseDown);
			Controls.Add(bmbCenter);
			bmbCenter.BringToFront();
			this.ResumeLayout();
		}
		#region Button eventHandlers




		private void movePositionOnTrackbar()
		{
		}




		private void pbCenter_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Only left-button drags notify listeners, and they receive trackBar.Value as last set
			// through TrackBar_Value.
			if ( e.Button == MouseButtons.Left )
			{
				Point newPos = Cursor.Position;
				newPos = PointToClient(newPos);    // Convert screen to client coordinate space.
				movePositionOnTrackbar();
				if (onSliderChange != null)
				{
					onSliderChange(this.trackBar.Value);
				}
			}

			// The background repaints on every move, whether or not a button is held.
			pbBackImage.Invalidate();
		}
		#endregion

		private void pbCenter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// This records where the press landed, in the pressed control's own coordinates.
			pbMouseDown_X = e.X;
		}


		private void pbRightMarker_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pbMouseDown_X_EdgeOffset = e.X;
		}

		private void PlaybackSpeed_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		#region Properties
		#endregion
	}
}
