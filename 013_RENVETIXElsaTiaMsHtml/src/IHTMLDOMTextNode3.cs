/*
 * Binds a second COM text-node interface. It repeats the offset-and-count editing calls under
 * different dispatch ids and adds splitting, whole-text access and normalization, returning new
 * nodes as IHTMLDOMNode wrappers.
 */
#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

[ComImport()]
[Guid("3051073E-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType((short)0x1040)]
public interface IHTMLDOMTextNode3
{
    [DispId(1010)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string substringData([In] int offset, [In] int Count);
    [DispId(1011)]
    void insertData([In] int offset, [In][MarshalAs(UnmanagedType.BStr)] string bstrstring);
    [DispId(1012)]
    void deleteData([In] int offset, [In] int Count);
    [DispId(1013)]
    void replaceData([In] int offset, [In] int Count, [In][MarshalAs(UnmanagedType.BStr)] string bstrstring);
    /// <summary>
    /// Its dispatch id is lower than those above it; vtable slots follow declaration order, so
    /// reordering these members breaks early-bound calls even if the ids stay.
    /// </summary>
    [DispId(1009)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode splitText([In] int offset);
    [DispId(1014)]
    string wholeText { [DispId(1014)][return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(1015)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode replaceWholeText([In][MarshalAs(UnmanagedType.BStr)] string bstrText);
    [DispId(1017)]
    bool hasAttributes();
    [DispId(1019)]
    void normalize();
}
