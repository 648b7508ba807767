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
        Default = Normal
    }
}
