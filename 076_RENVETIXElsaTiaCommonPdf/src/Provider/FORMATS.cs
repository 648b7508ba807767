namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Pixel formats of the engine's bitmaps; numbers match the engine's format codes.
/// </summary>
public enum FORMATS
{
    /// <summary>
    /// Four bytes a pixel: blue, green, red, alpha.
    /// </summary>
    FPDFBitmap_BGRA = 4
}
