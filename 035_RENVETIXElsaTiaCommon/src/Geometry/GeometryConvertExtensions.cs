namespace RENVETIX.ElsaTia.Common.Geometry {
    /// <summary>
    /// Converts WPF points and rectangles to the unqualified geometry types, as
    /// <see cref="PointConverter"/> and <see cref="RectConverter"/> do.
    /// </summary>
    public static class GeometryConvertExtensions {
        public static Point Convert(this System.Windows.Point point) {
            return PointConverter.Convert(point);
        }

        public static Rect Convert(this System.Windows.Rect rect) {
            return RectConverter.Convert(rect);
        }
    }
}
