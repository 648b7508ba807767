namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Image orientation. Default is an alias of Normal.
    /// </summary>
    public enum BitmapOrientation
    {
        Unknown,
        Normal, // as Default
        FlipHorizontal,
        Rotate180,
        FlipVertical, //aka upside down
        Transpose,
        Rotate270, // counter-clockwise
        Transverse, //rotate occurs first
        Rotate90, // clockwise
        Default = Normal,

        /// <summary>
        /// The orientation names of the image metadata standard, which numbers the members above
        /// in the same order (1 = row 0 at the top, column 0 at the left).
        /// </summary>
        TopLeft = Normal,
        TopRight = FlipHorizontal,
        BottomRight = Rotate180,
        BottomLeft = FlipVertical,
        LeftTop = Transpose,
        RightTop = Rotate270,
        RightBottom = Transverse,
        LeftBottom = Rotate90,
    }
}
