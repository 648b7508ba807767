#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// A list of selected segments (editing services, mshtml.idl); the selection services object
/// implements it. IUnknown-based, members in the vtable order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("3050F605-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISegmentList
{
    /// <summary>
    /// Returns an ISegmentListIterator over the segments.
    /// </summary>
    void CreateIterator([MarshalAs(UnmanagedType.Interface)] out object ppIIter);

    /// <summary>
    /// Kind of the selection the list describes.
    /// </summary>
    void GetType(out _SELECTION_TYPE peType);

    void IsEmpty(out int pfEmpty);
}
