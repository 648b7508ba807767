namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// How the colour table of a BITMAPINFO is read (DIB_xxx), Windows SDK values.
/// </summary>
public enum DibUsage
{
    /// <summary>
    /// The colour table holds literal RGB values.
    /// </summary>
    DIB_RGB_COLORS = 0,
}
