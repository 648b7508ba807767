/*
 * Converts between System.Windows.Rect and the unqualified Rect type, singly, as nullable values
 * and as arrays, copying position and size.
 */
namespace RENVETIX.ElsaTia.Common.Geometry {
    public class RectConverter {
        public static System.Windows.Rect Convert(Rect rect) {
            // System.Windows.Rect's constructor throws ArgumentException for a negative width or
            // height.
            return new System.Windows.Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static Rect Convert(System.Windows.Rect rect) {
            return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Never returns null: a null input becomes the empty rectangle at 0,0 with size 0 by 0.
        /// </summary>
        public static System.Windows.Rect? Convert(Rect? rect) {
            var xp = rect?.X ?? default;
            var yp = rect?.Y ?? default;
            var xs = rect?.Width ?? default;
            var ys = rect?.Height ?? default;
            return new System.Windows.Rect(xp, yp, xs, ys);
        }

        /// <summary>
        /// The array must not be null; order and length are kept element by element.
        /// </summary>
        public static System.Windows.Rect[] Convert(Rect[] rect) {
            var result = new System.Windows.Rect[rect.Length];
            int index = 0;
            foreach(var r in rect) {
                result[index] = Convert(r);
                index++;
            }
            return result;
        }

        public static Rect[] Convert(System.Windows.Rect[] rect) {
            var result = new Rect[rect.Length];
            int index = 0;
            foreach(var r in rect) {
                result[index] = Convert(r);
                index++;
            }
            return result;
        }
    }
}
