namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Wrapper around pdfium <c>FPDF_DOCUMENT</c> struct.
/// </summary>
public struct FPDF_DOCUMENT
{
	/// <summary>
	/// Points to the <c>FPDF_DOCUMENT</c> handle.
	/// </summary>
	public nint Handle;

	/// <summary>
	/// Initializes a new instance of the <see cref="FPDF_DOCUMENT"/> structure.
	/// </summary>
	private FPDF_DOCUMENT(nint handle)
		=> Handle = handle;

	/// <summary>
	/// Creates a new <see cref="FPDF_DOCUMENT"/> instance.
	/// </summary>
	/// <param name="handle">Handle of pdfium document instance</param>
	public static FPDF_DOCUMENT FromHandle(nint handle) 
		=> new FPDF_DOCUMENT(handle);

	/// <summary>
	/// Retrieves the underlying handle of this object.
	/// </summary>
	/// <returns>
	/// The handle of this object.
	/// </returns>
	public nint GetHandle() 
		=> Handle;
}
