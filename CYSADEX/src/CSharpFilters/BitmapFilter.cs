/*
 * Filters over a bitmap's pixels. Conv3x3 runs a ConvMatrix over every inner pixel: each colour
 * channel becomes the weighted sum of its 3x3 neighbourhood divided by Factor plus Offset, held to
 * 0..255; the edge pixels stay as they are. Sharpen weights the centre with nWeight and the four
 * direct neighbours with -2.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CSharpFilters
{
	public class BitmapFilter
	{
		public static bool Conv3x3(Bitmap b, ConvMatrix m)
		{
			// Avoid divide by zero errors
			if (m.Factor == 0)
				return false;

			Rectangle rect = new Rectangle(0, 0, b.Width, b.Height);
			BitmapData bmData = b.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			int stride = bmData.Stride;
			byte[] src = new byte[stride * b.Height];
			Marshal.Copy(bmData.Scan0, src, 0, src.Length);
			byte[] dst = (byte[])src.Clone();

			for (int y = 1; y < b.Height - 1; ++y)
			{
				for (int x = 1; x < b.Width - 1; ++x)
				{
					int p = y * stride + x * 4;
					// Blue, green and red; alpha stays
					for (int c = 0; c < 3; ++c)
					{
						int sum = src[p - stride - 4 + c] * m.TopLeft + src[p - stride + c] * m.TopMid + src[p - stride + 4 + c] * m.TopRight +
						          src[p - 4 + c] * m.MidLeft + src[p + c] * m.Pixel + src[p + 4 + c] * m.MidRight +
						          src[p + stride - 4 + c] * m.BottomLeft + src[p + stride + c] * m.BottomMid + src[p + stride + 4 + c] * m.BottomRight;
						int value = sum / m.Factor + m.Offset;
						dst[p + c] = (byte)Math.Min(255, Math.Max(0, value));
					}
				}
			}

			Marshal.Copy(dst, 0, bmData.Scan0, dst.Length);
			b.UnlockBits(bmData);
			return true;
		}

		public static bool Sharpen(Bitmap b, int nWeight /* default to 11*/ )
		{
			ConvMatrix m = new ConvMatrix();
			m.SetAll(0);
			m.Pixel = nWeight;
			m.TopMid = m.MidLeft = m.MidRight = m.BottomMid = -2;
			m.Factor = nWeight - 8;

			return Conv3x3(b, m);
		}
	}
}
