/*
 * Off-screen buffer for the skinned panes: CreateDoubleBuffer makes a bitmap of the control's
 * client size, paint code draws into g, and Render copies the bitmap onto the screen Graphics.
 */
using System;
using System.Drawing;

namespace Clip.CustomControls
{
	/// <summary>
	/// A double buffer made once per size; a zero width or height leaves it unable to buffer.
	/// </summary>
	public class DBGraphics
	{
		private Bitmap memoryBitmap = null;
		private Graphics graphics = null;

		public Graphics g
		{
			get { return graphics; }
		}

		public DBGraphics()
		{
		}

		/// <summary>
		/// Drops the old buffer and makes one of width by height; returns false when either is 0.
		/// </summary>
		public bool CreateDoubleBuffer(Graphics g, int width, int height)
		{
			if (graphics != null)
			{
				graphics.Dispose();
				graphics = null;
			}
			if (memoryBitmap != null)
			{
				memoryBitmap.Dispose();
				memoryBitmap = null;
			}
			if (width <= 0 || height <= 0)
			{
				return false;
			}
			memoryBitmap = new Bitmap(width, height, g);
			graphics = Graphics.FromImage(memoryBitmap);
			return true;
		}

		public bool CanDoubleBuffer()
		{
			return graphics != null;
		}

		/// <summary>
		/// Copies the whole buffer to the top-left of the given Graphics.
		/// </summary>
		public void Render(Graphics g)
		{
			if (memoryBitmap != null)
			{
				g.DrawImage(memoryBitmap, 0, 0);
			}
		}
	}
}
