using System.Drawing;
using static System.MoreMathExtensions;

namespace RENVETIX.ElsaTia.Common.Text.Shared
{
	public static class BitmapExtensions
	{
		/// <summary>
		/// Copies cropRect from the source 1:1 in pixels into a new bitmap of the same size, tagged
		/// with the given dpi.
		/// </summary>
		private static Bitmap CropImage(this Image image, Rectangle cropRect, float dpi)
		{
			var target = new Bitmap(cropRect.Width, cropRect.Height);
			target.SetResolution(dpi, dpi);
			using (Graphics graphics = Graphics.FromImage(target))
			{
				// SourceCopy writes source pixels including alpha instead of blending them over
				// the blank target.
				graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
				graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
				{
					// Flipped tiling keeps high-quality interpolation from pulling transparent
					// edge pixels into the border.
					wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
					var destRect = new Rectangle(0, 0, cropRect.Width, cropRect.Height);
					graphics.DrawImage(image, destRect, cropRect.X, cropRect.Y, cropRect.Width, cropRect.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}
			return target;
		}

		/// <summary>
		/// fixing image to dimensions with angle and dpi resolution
		/// </summary>
		/// <param name="image"></param>
		/// <param name="cropRect">area to be clipped</param>
		/// <param name="angle">rotation angle</param>
		/// <param name="dpi">destination image resolution</param>
		/// <returns></returns>
		public static Bitmap CropAndRotateImage(this Image image, Rectangle cropRect, float angle, float dpi)
		{
			// The crop always comes first; rotation then works on a bitmap whose size equals
			// cropRect.
			var result = image.CropImage( cropRect, dpi);
			if (angle.IsNotZero())
			{
				// The rotated bitmap can be larger than cropRect, sized by RequiredBounds.
				var rotated = result.ResizeImage( cropRect.Width, cropRect.Height, angle, dpi);
				// The intermediate crop is disposed only when it is replaced; otherwise it is
				// returned to the caller, who owns it.
				result.Dispose();
				result = rotated;
			}

			return result;
		}

		/// <summary>
		/// Calculate the required rectangle to fix an image with specified angle. 
		/// This will returns the area rectangle of what the image width and height to prevent clipping nor scaling
		/// </summary>
		/// <param name="angle"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public static Rectangle RequiredBounds(this float angle, int width, int height)
		{
			if (angle.IsZero())
			{
				return new Rectangle(0, 0, width, height);
			}

			var points = new[]
			{
				new PointF(0, 0),
				new PointF(width, 0),
				new PointF(0, height),
				new PointF(width, height)
			};

			// Rotates the four corners about the image centre; the bounds may have a negative
			// Left/Top. Example: 100x50 at 90 degrees gives roughly (25,-25,50,100).
			PointMath.RotatePoints(points, new PointF(width / 2f, height / 2f), angle);
			return PointMath.GetBounds(points);
		}

		/// <summary>
		/// resize semantic to image dimensions with rotation based on overall drawing canvas
		/// </summary>
		/// <param name="image"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="angle"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static Bitmap ResizeImage(this Image image, int width, int height, float angle, float dpi)
		{
			// The canvas is sized to the rotated bounds, not to width and height.
			var area = angle.RequiredBounds(width, height);

			var target = new Bitmap(area.Width, area.Height);
			target.SetResolution(dpi, dpi);

			using (var graphics = Graphics.FromImage(target))
			{
				graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
				graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
				{
					wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);

					if (angle.IsNotZero())
					{
						var matrix = new System.Drawing.Drawing2D.Matrix();
						// RotateAt uses the same centre as RequiredBounds; the translate is
						// appended after rotation so that the bounds' top-left lands at (0,0) on
						// the canvas.
						matrix.RotateAt(angle, new PointF(width / 2f, height / 2f));
						matrix.Translate(-area.Left, -area.Top, System.Drawing.Drawing2D.MatrixOrder.Append);
						graphics.Transform = matrix;
					}

					var destRect = new Rectangle(0, 0, width, height);
					// The whole source image is scaled into width x height before the transform is
					// applied.
					graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}

			return target;
		}
	}
}
