/*
 * Keeps free bitmaps of one pixel format, size and DPI for reuse by tiles. GetBitmap hands out the
 * oldest pooled bitmap or creates a new one when none is left. PutBitmap takes bitmaps back, and
 * DpiChanged switches the DPI and empties the pool. The size argument only sets the list's initial
 * capacity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using RENVETIX.ElsaTia.BusinessFramework.PDF;

namespace RENVETIX.ElsaTia.BusinessFramework.PdfControls;

	public class UniformBitmapPool
	{
		public UniformBitmapPool(PixelFormat format, int width, int height, int size, double dpiX, double dpiY)
		{
			this.BitmapWidth = width;
			this.BitmapHeight = height;
			this.CacheSize = size;
			this.Format = format;
			this.DpiX = dpiX;
			this.DpiY = dpiY;
			this.Pool = new List<BitmapSource>(size);
		}

		private readonly List<BitmapSource> Pool;

		/// <summary>
		/// Sizes are given in 1/96-inch units and converted to pixels; 512 at 144 DPI becomes 768
		/// pixels.
		/// </summary>
		private static BitmapSource CreateBitmap(int width, int height, PixelFormat format, double dpiX, double dpiY)
		{
			var dpiFactorX = dpiX / 96.0;
			var dpiFactorY = dpiY / 96.0;

			var pixelWidth = (int) MathExtensions.RoundUp(width * dpiFactorX);
			var pixelHeight = (int) MathExtensions.RoundUp(height * dpiFactorY);

			return Utilities.CreateBitmap(pixelWidth, pixelHeight, format, dpiX, dpiY);
		}

		public PixelFormat Format { get; }
		private int CacheSize { get; set; }
		public int BitmapWidth { get; }
		public int BitmapHeight { get; }
		public double DpiX { get; private set; }
		public double DpiY { get; private set; }

		public BitmapSource GetBitmap()
		{
			if (this.Pool.Count == 0)
			{
				return CreateBitmap(this.BitmapWidth, this.BitmapHeight, this.Format, this.DpiX, this.DpiY);
			}

			// Takes from the front, so bitmaps are reused in the order they were returned.
			var block = this.Pool[0];
			this.Pool.RemoveAt(0);

			return block;
		}

		public void PutBitmap(BitmapSource bitmap)
		{
			// Ignores a bitmap that is already pooled, so the same bitmap can never be handed out
			// twice, and a bitmap made for another DPI.
			if (this.Pool.Contains(bitmap) || bitmap.DpiX != this.DpiX || bitmap.DpiY != this.DpiY)
			{
				return;
			}

			this.Pool.Add(bitmap);
		}

		/// <summary>
		/// Bitmaps still lent out at the old DPI are later refused by PutBitmap.
		/// </summary>
		public void DpiChanged(double dpiX, double dpiY)
		{
			this.DpiX = dpiX;
			this.DpiY = dpiY;
			this.Pool.Clear();
		}
	}
