#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The document's dispatch interface (DispHTMLDocument). Declared as a pure dispinterface, so
/// members are reached by DispId; only the script object and the ready state are declared.
/// </summary>
[ComImport]
[Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface DispHTMLDocument
{
    [DispId(1001)]
    object Script { [DispId(1001)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1018)]
    string readyState { [DispId(1018)][return: MarshalAs(UnmanagedType.BStr)] get; }
}
