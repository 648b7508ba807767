/*
 * Declares a COM-imported dual interface that edits a text node's character data by offset and
 * count, marshalling every string as a BSTR; early-bound calls use vtable slots in declaration
 * order.
 */
#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// 0x1040 is FDual combined with FDispatchable, the same pair the later interfaces spell out by
/// name.
/// </summary>
[ComImport()]
[Guid("3050F809-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType((short)0x1040)]
public interface IHTMLDOMTextNode2
{
    [DispId(1004)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string substringData([In] int offset, [In] int Count);
    [DispId(1005)]
    void appendData([In][MarshalAs(UnmanagedType.BStr)] string bstrstring);
    [DispId(1006)]
    void insertData([In] int offset, [In][MarshalAs(UnmanagedType.BStr)] string bstrstring);
    [DispId(1007)]
    void deleteData([In] int offset, [In] int Count);
    [DispId(1008)]
    void replaceData([In] int offset, [In] int Count, [In][MarshalAs(UnmanagedType.BStr)] string bstrstring);
}
