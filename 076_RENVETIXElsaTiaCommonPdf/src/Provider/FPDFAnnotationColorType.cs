namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Color types determined by Pdfium.
/// </summary>
public enum FPDFAnnotationColorType
{
    /// <summary>
    /// Selects which colour of an annotation is read or set.
    /// </summary>
    FPDFANNOT_COLORTYPE_Color = 0,
    FPDFANNOT_COLORTYPE_InteriorColor = 1
}
