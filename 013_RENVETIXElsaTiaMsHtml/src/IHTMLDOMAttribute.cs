#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// An attribute node, as returned by the attribute collections. Dual interface in the vtable
/// order of the Windows SDK (mshtml.idl): nodeName, nodeValue (put, get), specified.
/// </summary>
[ComImport]
[Guid("3050F4B0-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDOMAttribute
{
    [DispId(1000)]
    string nodeName { [DispId(1000)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1002)]
    object nodeValue { [DispId(1002)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(1002)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(1001)]
    bool specified { [DispId(1001)] get; }
}
