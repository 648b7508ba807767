/*
 * Rotates arrays of points in place about a centre by an angle in degrees, then finds the integer
 * rectangle that encloses them. The bitmap helpers use this to size a canvas for a rotated image.
 * Each RotatePoints overload walks the array once and overwrites it, and GetBounds reads the array
 * afterwards, so rotation must come before bounding.
 */
using System.Drawing;

namespace RENVETIX.ElsaTia.Common.Text.Shared
{
    internal static class PointMath
    {
        #region Geometry
        /// <summary>
        /// 180 degrees gives PI and 90 gives PI/2.
        /// </summary>
        private static double DegreeToRadian(double angle) => (double)((System.Math.PI * angle) / 180.0);

        /// Rotate point from origin center point (0,0)
        private static PointF RotatePoint(PointF pnt, double degreeAngle) 
            => PointMath.RotatePoint(pnt, new PointF(0, 0), degreeAngle);
        /// Rotate point from origin

        private static PointF RotatePoint(PointF pnt, PointF origin, double degreeAngle)
        {
            // Shifts the point so the origin sits at zero, applies the standard rotation formula,
            // then shifts back. With Y growing downward as in GDI+, a positive angle turns
            // clockwise on screen: (1,0) about (0,0) by 90 gives about (0,1).
            var radianAngle = DegreeToRadian(degreeAngle);
            var retVal = new PointF();
            var x0 = pnt.X - origin.X;
            var y0 = pnt.Y - origin.Y;
            retVal.X = (float)(origin.X + System.Math.Cos(radianAngle) * x0 - System.Math.Sin(radianAngle) * y0);
            retVal.Y = (float)(origin.Y + System.Math.Sin(radianAngle) * x0 + System.Math.Cos(radianAngle) * y0);
            return retVal;
        }

        /// <summary>
        /// Writes each result back into the same slot, so the caller's array holds the rotated
        /// points.
        /// </summary>
        public static void RotatePoints(PointF[] points, double degreeAngle)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = RotatePoint(points[i], degreeAngle);
            }
        }

        public static void RotatePoints(PointF[] points, PointF origin, double degreeAngle)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = RotatePoint(points[i], origin, degreeAngle);
            }
        }

        /// <summary>
        /// Left, top, width and height are each rounded on their own: points spanning x from -20.7
        /// to 120.7 give left -21 and width Round(141.4) = 141.
        /// </summary>
        public static Rectangle GetBounds(PointF[] points)
        {
            var floatBounds = PointMath.GetBoundsF(points);
            return new Rectangle(
                (int)System.Math.Round(floatBounds.Left),
                (int)System.Math.Round(floatBounds.Top),
                (int)System.Math.Round(floatBounds.Width),
                (int)System.Math.Round(floatBounds.Height));
        }

        private static RectangleF GetBoundsF(PointF[] points)
        {
            // Min and max start from the first point, so an empty array makes the index throw, and
            // a single point gives a zero-size rectangle. The else-if is enough because a value
            // below the minimum cannot also exceed the maximum.
            float minX = points[0].X, maxX = points[0].X, minY = points[0].Y, maxY = points[0].Y;
            for (int i = 1; i < points.Length; i++)
            {
                if (points[i].X < minX)
                {
                    minX = points[i].X;
                }
                else if (points[i].X > maxX)
                {
                    maxX = points[i].X;
                }
                if (points[i].Y < minY)
                {
                    minY = points[i].Y;
                }
                else if (points[i].Y > maxY)
                {
                    maxY = points[i].Y;
                }
            }
            return new RectangleF(minX, minY, System.Math.Abs(maxX - minX), System.Math.Abs(maxY - minY));
        }
        #endregion Geometry
    }
}
