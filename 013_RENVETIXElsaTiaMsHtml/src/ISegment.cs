#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// One segment of a selection or highlight (editing services, mshtml.idl). IUnknown-based.
/// </summary>
[ComImport]
[Guid("3050F683-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISegment
{
    /// <summary>
    /// Moves the two given markup pointers to the start and the end of the segment.
    /// </summary>
    void GetPointers([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIEnd);
}
