/*
 * A button drawn from images. ImageRollover holds ten slots: 0 to 4 are the normal set and 5 to 9
 * the set used while DualStateActive is true. Within a set slot 0 is the normal face, slots 1 and
 * 2 the pressed look, slot 3 the mouse-over look and slot 4 the disabled look. The Load methods
 * fill the slots and size the button to the face image. A text given to PaintText is drawn over
 * the image; the button's own Text is not drawn. The Paint event is raised after the image, so
 * handlers draw on top of it. Missing images fall back to the set's face, then to the face image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYSADEX.CustomControls
{
	public class BitmapButton : Button
	{
		#region Variables
		public Image[] ImageRollover = new Image[10];
		private Image buttonImage = null;
		private bool dualStateActive = false;
		private bool mouseOver = false;
		private bool mouseDown = false;
		private string paintText = null;
		private int paintTextX = 0;
		private int paintTextY = 0;
		private Color paintTextColor = Color.Black;
		#endregion

		public BitmapButton()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			this.FlatStyle = FlatStyle.Flat;
			// Subscribed first, so the image is drawn before any handler the callers add.
			base.Paint += new PaintEventHandler(BitmapButton_Paint);
		}

		#region Properties
		/// <summary>
		/// True switches painting to the second set, slots 5 to 9.
		/// </summary>
		public bool DualStateActive
		{
			get { return dualStateActive; }
			set
			{
				dualStateActive = value;
				this.Invalidate();
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sets the face image and sizes the button to it.
		/// </summary>
		public void LoadButtonImage(Image image)
		{
			buttonImage = image;
			sizeToImage(image);
			this.Invalidate();
		}

		/// <summary>
		/// Two images: face and the rest. Three: face, pressed and over, disabled. Five: slots 0 to 4.
		/// </summary>
		public void LoadAllImagesStandardButton(Image image0, Image image1)
		{
			ImageRollover[0] = image0;
			ImageRollover[1] = image1;
			ImageRollover[2] = image1;
			ImageRollover[3] = image1;
			LoadButtonImage(image0);
		}
		public void LoadAllImagesStandardButton(Image image0, Image image1, Image image2)
		{
			LoadAllImagesStandardButton(image0, image1, image1, image1, image2);
		}
		public void LoadAllImagesStandardButton(Image image0, Image image1, Image image2, Image image3, Image image4)
		{
			ImageRollover[0] = image0;
			ImageRollover[1] = image1;
			ImageRollover[2] = image2;
			ImageRollover[3] = image3;
			ImageRollover[4] = image4;
			LoadButtonImage(image0);
		}

		/// <summary>
		/// One image for every state.
		/// </summary>
		public void LoadOneImageStandardButton(Image image)
		{
			for (int i = 0; i < ImageRollover.Length; i++)
			{
				ImageRollover[i] = image;
			}
			LoadButtonImage(image);
		}

		/// <summary>
		/// Draws text over the image at x, y, replacing the text drawn before.
		/// </summary>
		public void PaintText(string text, int x, int y)
		{
			PaintText(text, x, y, Color.Black);
		}
		public void PaintText(string text, int x, int y, Color color)
		{
			paintText = text;
			paintTextX = x;
			paintTextY = y;
			paintTextColor = color;
			this.Invalidate();
		}
		#endregion

		#region Private Methods
		private void sizeToImage(Image image)
		{
			if (image != null)
			{
				this.Size = image.Size;
			}
		}

		/// <summary>
		/// The image for the current state: disabled, pressed, over or normal.
		/// </summary>
		private Image currentImage()
		{
			int slot = 0;
			if (!this.Enabled)
			{
				slot = 4;
			}
			else if (mouseDown && mouseOver)
			{
				slot = 1;
			}
			else if (mouseOver)
			{
				slot = 3;
			}
			int offset = dualStateActive ? 5 : 0;
			Image image = ImageRollover[offset + slot];
			if (image == null) { image = ImageRollover[offset]; }
			if (image == null) { image = ImageRollover[slot]; }
			if (image == null) { image = ImageRollover[0]; }
			if (image == null) { image = buttonImage; }
			return image;
		}

		private void BitmapButton_Paint(object sender, PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(this.BackColor))
			{
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
			Image image = currentImage();
			if (image != null)
			{
				e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
			}
			if (!string.IsNullOrEmpty(paintText))
			{
				using (SolidBrush brush = new SolidBrush(paintTextColor))
				{
					e.Graphics.DrawString(paintText, this.Font, brush, paintTextX, paintTextY);
				}
			}
		}
		#endregion

		#region Overrides
		protected override void OnMouseEnter(EventArgs e)
		{
			mouseOver = true;
			this.Invalidate();
			base.OnMouseEnter(e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			mouseOver = false;
			this.Invalidate();
			base.OnMouseLeave(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			mouseDown = true;
			this.Invalidate();
			base.OnMouseDown(e);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			mouseDown = false;
			this.Invalidate();
			base.OnMouseUp(e);
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
			this.Invalidate();
			base.OnEnabledChanged(e);
		}
		#endregion
	}
}
