using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Field order and sizes must match the native structure.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct FPDF_LIBRARY_CONFIG
{
    /// <summary>
    /// Version of this structure given to the engine.
    /// </summary>
    public int Version; /* "int" actually means "FPDF_DWORD" */
    /// <summary>
    /// Pointer to native data.
    /// </summary>
    public nint PUserFontPaths;
    public nint PIsolate;
    public int V8EmbedderSlot; /* "int" actually means "FPDF_DWORD" */
}
