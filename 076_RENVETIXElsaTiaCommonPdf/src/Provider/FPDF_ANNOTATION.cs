namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Wrapper around pdfium <c>FPDF_ANNOTATION</c> struct.
/// </summary>
public struct FPDF_ANNOTATION
{
    /// <summary>
    /// Raw PDFium annotation handle; this struct neither owns nor releases it.
    /// </summary>
    private readonly nint handle;

    /// <summary>
    /// Initializes a new instance of the <see cref="FPDF_ANNOTATION"/> structure.
    /// </summary>
    private FPDF_ANNOTATION(nint handle)
        => this.handle = handle;

    /// <summary>
    /// Creates a new <see cref="FPDF_ANNOTATION"/> instance.
    /// </summary>
    /// <param name="handle">Handle of pdfium annotation instance</param>
    public static FPDF_ANNOTATION FromHandle(nint handle)
        => new FPDF_ANNOTATION(handle);

    /// <summary>
    /// Retrieves the underlying handle of this object.
    /// </summary>
    /// <returns>
    /// The handle of this object.
    /// </returns>
    public nint GetHandle()
        => handle;
}
