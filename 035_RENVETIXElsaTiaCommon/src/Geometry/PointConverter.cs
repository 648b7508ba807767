/*
 * Copies X and Y between System.Windows.Point and the unqualified Point type, in either direction.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.Common.Geometry {
    public class PointConverter {
        public static Point Convert(System.Windows.Point point) {
            return new Point(point.X, point.Y);
        }

        public static System.Windows.Point Convert(Point point) {
            return new System.Windows.Point(point.X, point.Y);
        }
    }
}
