#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The MSHTML event object handed to every event of the *Events2 interfaces. Declared as a pure
/// dispinterface, so each member is reached through IDispatch by its DispId (the Windows SDK
/// DISPID_IHTMLEVENTOBJ_* values) and the members need not follow the vtable order.
/// </summary>
[ComImport]
[Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLEventObj
{
    /// <summary>
    /// The event's return value; setting false cancels the default action of the event.
    /// </summary>
    [DispId(1007)]
    object returnValue { [DispId(1007)] set; [DispId(1007)] get; }

    /// <summary>
    /// Unicode key code of the key that raised a key event.
    /// </summary>
    [DispId(1011)]
    int keyCode { [DispId(1011)] set; [DispId(1011)] get; }

    /// <summary>
    /// The event name without the "on" prefix, e.g. "keydown".
    /// </summary>
    [DispId(1013)]
    string type { [DispId(1013)][return: MarshalAs(UnmanagedType.BStr)] get; }
}
