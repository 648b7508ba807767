/*
 * Measures how close rectangles are through their corners only. Every distance here comes from
 * GetDistance, which returns the squared Euclidean distance, so results and thresholds are in
 * squared units. MinDistance checks all corner pairs, while FastMinDistance and
 * IsDistanceSmallerThen use only the first rectangle's bottom-right corner.
 */
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    //
    // Summary:
    //    This static class intersects provided rectangles
	public static class RectangleUtilitiy
    {
        //
        // Summary:
        //        Intersects the two provided rectangles.
        //
        // Parameters:
        //    r1:
        //        The rectangle 1.
        //
        //    r2:
        //        The rectangle 2.
        //
        // Returns:
        //        True in case of the two rectangles intersect.
        public static bool IntersectRectangles(Rect r1, Rect r2)
        {
            return r1.IntersectsWith(r2);
        }
        /// <summary>
        /// Takes the smallest GetMinDistance over r1's four corners, sixteen corner pairs in all;
        /// overlapping rectangles can still give a non-zero result because edges and interiors are
        /// never measured.
        /// </summary>
        public static double MinDistance(Rect r1, Rect r2)
        {
            var minDist   = double.MaxValue;
            var distance = GetMinDistance(r1.TopLeft, r2);
            if (distance < minDist)
            {
                minDist = distance;
            }

            distance = GetMinDistance(r1.TopRight, r2);
            if (distance < minDist)
            {
                minDist = distance;
            }

            distance = GetMinDistance(r1.BottomLeft, r2);
            if (distance < minDist)
            {
                minDist = distance;
            }

            distance = GetMinDistance(r1.BottomRight, r2);
            if (distance < minDist)
            {
                minDist = distance;
            }

            return minDist;
        }

        /// <summary>
        /// True as soon as any corner of r2 lies nearer to r1's bottom-right corner than threshold,
        /// measured as squared distance: for a gap of 3 by 4, threshold must exceed 25, not 5.
        /// </summary>
        public static bool IsDistanceSmallerThen(Rect r1, Rect r2, double threshold)
        {
            return IsDistanceSmallerThen(r1.BottomRight, r2, threshold);
        }


        /// <summary>
        /// Works like MinDistance but uses only r1's bottom-right corner, so it checks four pairs
        /// instead of sixteen.
        /// </summary>
        public static double FastMinDistance(Rect r1, Rect r2)
        {
            var minDist = double.MaxValue;
            var distance = GetMinDistance(r1.BottomRight, r2);
            if (distance < minDist)
            {
                minDist = distance;
            }

            return minDist;
        }

        /// <summary>
        /// Checks the corners in a fixed order and stops at the first hit; the test is strict, so a
        /// squared distance equal to threshold does not count.
        /// </summary>
        static bool IsDistanceSmallerThen(Point p, Rect r, double threshold)
        {
            if (GetDistance(p.X, p.Y, r.BottomLeft.X, r.BottomLeft.Y) < threshold)
            {
                return true;
            }

            if (GetDistance(p.X, p.Y, r.TopLeft.X, r.TopLeft.Y) < threshold)
            {
                return true;
            }

            if (GetDistance(p.X, p.Y, r.BottomRight.X, r.BottomRight.Y) < threshold)
            {
                return true;
            }

            if (GetDistance(p.X, p.Y, r.TopRight.X, r.TopRight.Y) < threshold)
            {
                return true;
            }

            return false;
        }


        private static double GetMinDistance(Point p, Rect r)
        {
            // Starting at double.MaxValue lets any finite distance replace it.
            var minDist = double.MaxValue;
            var distanceTopLeft     = GetDistance(p.X, p.Y, r.TopLeft.X, r.TopLeft.Y);
            var distanceTopRight    = GetDistance(p.X, p.Y, r.TopRight.X, r.TopRight.Y);
            var distanceBottomLeft  = GetDistance(p.X, p.Y, r.BottomLeft.X, r.BottomLeft.Y);
            var distanceBottomRight = GetDistance(p.X, p.Y, r.BottomRight.X, r.BottomRight.Y);

            if (distanceTopLeft < minDist)
            {
                minDist = distanceTopLeft;
            }

            if (distanceTopRight < minDist)
            {
                minDist = distanceTopRight;
            }

            if (distanceBottomLeft < minDist)
            {
                minDist = distanceBottomLeft;
            }

            if (distanceBottomRight < minDist)
            {
                minDist = distanceBottomRight;
            }
            return minDist;
        }

        private static double GetDistance(double x1, double y1, double x2, double y2)
        {
            // No square root is taken: points (0,0) and (3,4) give 25.
            return (x2-x1)*(x2-x1)+(y2-y1)*(y2-y1);
        }
    }
}
