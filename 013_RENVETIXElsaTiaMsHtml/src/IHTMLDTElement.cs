/*
 * Exposes one read-write boolean noWrap property through a COM-imported dual interface, with the
 * same dispatch id and binding flags as IHTMLDivElement's noWrap.
 */
#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

[ComImport]
[Guid("3050F1F3-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDTElement
{
    [DispId(-2147413107)]
    bool noWrap { [DispId(-2147413107)][TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] get; [DispId(-2147413107)][TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)][param: In] set; }
}
