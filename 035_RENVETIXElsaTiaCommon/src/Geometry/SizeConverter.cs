/*
 * Copies width and height between System.Windows.Size and the unqualified Size type, in either
 * direction.
 */
namespace RENVETIX.ElsaTia.Common.Geometry {
    public class SizeConverter {
        public static System.Windows.Size Convert(Size size) {
            return new System.Windows.Size(size.Width, size.Height);
        }

        public static Size Convert(System.Windows.Size size) {
            return new Size(size.Width, size.Height);
        }
    }
}
