/*
 * Binds a COM-imported dual interface with two read-write properties, a BSTR alignment string and
 * a boolean noWrap, both flagged bindable and display-bind in the type library.
 */
#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

[ComImport]
[Guid("3050F200-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDivElement
{
    [DispId(-2147418040)]
    string align { [DispId(-2147418040)][TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147418040)][TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// This dispatch id is the same one IHTMLDTElement uses for its noWrap property.
    /// </summary>
    [DispId(-2147413107)]
    bool noWrap { [DispId(-2147413107)][TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] get; [DispId(-2147413107)][TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)][param: In] set; }
}
