using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    public class TextBlockLatinBoundingComparer : IComparer<TextBlock>
    {


        /// <summary>
        /// Null on either side compares as equal. A block compared with itself also returns 0.
        /// </summary>
        int IComparer<TextBlock>.Compare(TextBlock x, TextBlock y)
        {
            if (x == null || y == null)
            {
                return 0;
            }

            if (x.Equals(y))
            {
                return 0;
            }

            // These two values mark the points one third inside x's top edge from each end. For
            // TopLeft.X 0 and TopRight.X 90, they give 30 and 60.
            var upperlineXcenter = x.Bounding.TopRight.X - (x.Bounding.TopRight.X - x.Bounding.TopLeft.X) / 3;

            var upperlineXstart = x.Bounding.TopLeft.X + (x.Bounding.TopRight.X - x.Bounding.TopLeft.X) / 3;

            var underLineXCenter = (y.Bounding.TopRight.X - y.Bounding.TopLeft.X) / 2 + y.Bounding.TopLeft.X;
            var returnValue = 0;
            // In one column x sorts first when its top Y is not below y's. Blocks in different
            // columns are ordered left to right, and by top Y when they start at the same X.
            if (upperlineXcenter > underLineXCenter && upperlineXstart < underLineXCenter)
            {
                if (x.Bounding.Y <= y.Bounding.Y)
                {
                    returnValue = -1;
                }
                else
                {
                    returnValue = 1;
                }
            }
            else if (x.Bounding.X != y.Bounding.X)
            {
                returnValue = x.Bounding.X.CompareTo(y.Bounding.X);
            }
            else
            {
                if (x.Bounding.Y <= y.Bounding.Y)
                {
                    returnValue = -1;
                }
                else
                {
                    returnValue = 1;
                }
            }

            // Blocks with the same top Y are ordered left to right.
            if (x.Bounding.Y == y.Bounding.Y)
            {
                returnValue = x.Bounding.X.CompareTo(y.Bounding.X);
            }

            // Only blocks with the same top-left corner compare as equal.
            if (x.Bounding.X == y.Bounding.X)
            {
                if (x.Bounding.Y == y.Bounding.Y)
                {
                    returnValue = 0;
                }
            }
            return returnValue;
        }
    }
}
