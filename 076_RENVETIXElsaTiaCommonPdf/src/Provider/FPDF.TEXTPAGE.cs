/*
 * Wraps one native text-page handle in a sequential-layout struct.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct FPDF_TEXTPAGE
{
    public nint Handle;
}
