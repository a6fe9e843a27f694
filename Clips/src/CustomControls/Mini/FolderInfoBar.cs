/*
 * Shows the open folder above the thumbnails: its name in bold with its location after it on the
 * first line, and two lines of counts (video clips, other files and folders) on the second.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
	/// <summary>
	/// Painted by hand; the owner sets the four texts and calls Invalidate.
	/// </summary>
	public class FolderInfoBar : System.Windows.Forms.UserControl
	{
		private string displayTextFolderName = string.Empty;
		private string displayTextFolderLocation = string.Empty;
		private string displayTextFolderInfo1 = string.Empty;
		private string displayTextFolderInfo2 = string.Empty;

		public FolderInfoBar()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Paint += new PaintEventHandler(this.FolderInfoBar_Paint);
		}

		public string DisplayTextFolderName
		{
			get { return displayTextFolderName; }
			set { displayTextFolderName = value; Invalidate(); }
		}

		public string DisplayTextFolderLocation
		{
			get { return displayTextFolderLocation; }
			set { displayTextFolderLocation = value; Invalidate(); }
		}

		public string DisplayTextFolderInfo1
		{
			get { return displayTextFolderInfo1; }
			set { displayTextFolderInfo1 = value; Invalidate(); }
		}

		public string DisplayTextFolderInfo2
		{
			get { return displayTextFolderInfo2; }
			set { displayTextFolderInfo2 = value; Invalidate(); }
		}

		/// <summary>
		/// The name is drawn bold, the location follows it in grey; the counts share the second
		/// line. Text that does not fit is cut with an ellipsis.
		/// </summary>
		private void FolderInfoBar_Paint(object sender, PaintEventArgs e)
		{
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			sf.Trimming = StringTrimming.EllipsisCharacter;
			int lineHeight = this.Font.Height;

			using (Font boldFont = new Font(this.Font, FontStyle.Bold))
			{
				SizeF nameSize = e.Graphics.MeasureString(displayTextFolderName, boldFont);
				e.Graphics.DrawString(displayTextFolderName, boldFont, Brushes.Black, new RectangleF(0, 0, this.Width, lineHeight), sf);
				float locationLeft = Math.Min(nameSize.Width + 4, this.Width);
				e.Graphics.DrawString(displayTextFolderLocation, this.Font, Brushes.Gray, new RectangleF(locationLeft, 0, this.Width - locationLeft, lineHeight), sf);
			}
			e.Graphics.DrawString((displayTextFolderInfo1 + "  " + displayTextFolderInfo2).Trim(), this.Font, Brushes.DimGray, new RectangleF(0, lineHeight + 2, this.Width, lineHeight), sf);
		}
	}
}
