/*
 * Builds a transform from a bitmap's orientation metadata and uses it to map a graphic quotation
 * rectangle into normalised coordinates. The matrix is computed once in the constructor, and later
 * orientation changes are not picked up.
 */
using System;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public class NormalizeGraphicQuotationHelper
	{
		private IMediaBitmapMetaData MediaBitmapMetaData;
		private BitmapOrientation Orientation => MediaBitmapMetaData.GetOrientationOrDefault();

		/// <summary>
		/// Normalised means an orientation of LeftTop or TopLeft.
		/// </summary>
		public bool GraphicIsNormalized => Orientation == BitmapOrientation.LeftTop || Orientation == BitmapOrientation.TopLeft;

		private Matrix TransformMatrix = Matrix.Identity;

		public NormalizeGraphicQuotationHelper(IMediaBitmapMetaData mediaBitmapMetaData)
		{
			Contract.RequiresNotNull(mediaBitmapMetaData, nameof(mediaBitmapMetaData));
			MediaBitmapMetaData = mediaBitmapMetaData;
			InitializeTransformMatrix();
		}

		/// <summary>
		/// Stays the identity when the bitmap has no size or its orientation is none of the three
		/// handled cases; NormalizeGraphicLocation then returns the input untouched.
		/// </summary>
		private void InitializeTransformMatrix()
		{
			TransformMatrix = Matrix.Identity;
			if (!MediaBitmapMetaData.HasBitmapSize())
			{
				return;
			}
			int width = MediaBitmapMetaData.GetOriginalPixelWidth();
			int height = MediaBitmapMetaData.GetOriginalPixelHeight();
			switch (Orientation)
			{
				// Rotation is applied before translation. With width 100 and height 50, point
				// (10,5) is rotated to (-10,-5) and then shifted to (90,45).
				case BitmapOrientation.BottomRight:
					TransformMatrix.Rotate(180);
					TransformMatrix.Translate(width, height);
					break;
				case BitmapOrientation.RightTop:
					TransformMatrix.Rotate(-270);
					TransformMatrix.Translate(height, 0);
					break;
				case BitmapOrientation.RightBottom:
					TransformMatrix.Rotate(-90);
					TransformMatrix.Translate(0, width);
					break;
			}
		}

		/// <summary>
		/// Both corners are transformed and the rectangle is rebuilt with min and abs because a
		/// rotation can swap corners. For example, BottomRight on 100x50 maps (10,5)-(30,15) to x
		/// 70, y 35, width 20, height 10. The given location is updated in place and returned.
		/// </summary>
		public GraphicLocation NormalizeGraphicLocation(GraphicLocation graphicLocation)
		{
			if (TransformMatrix == Matrix.Identity)
			{
				return graphicLocation;
			}
			var rect = graphicLocation.Rectangle;
			var topLeft = TransformMatrix.Transform(rect.TopLeft);
			var bottomRight = TransformMatrix.Transform(rect.BottomRight);
			var newRect = new Rect(Math.Min(topLeft.X, bottomRight.X),
				Math.Min(topLeft.Y, bottomRight.Y),
				Math.Abs(topLeft.X - bottomRight.X),
				Math.Abs(topLeft.Y - bottomRight.Y));
			graphicLocation.Update(new GraphicLocation(newRect));
			return graphicLocation;
		}
	}
}
