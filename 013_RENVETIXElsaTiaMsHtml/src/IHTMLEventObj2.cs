#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Second view of the MSHTML event object (modifier keys, changed property, data transfer).
/// Declared as a pure dispinterface: members are reached by their DispIds (Windows SDK values), not
/// by vtable slot.
/// </summary>
[ComImport]
[Guid("3050F48B-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLEventObj2
{
    /// <summary>
    /// Name of the property that changed (onpropertychange).
    /// </summary>
    [DispId(1027)]
    string propertyName { [DispId(1027)][param: MarshalAs(UnmanagedType.BStr)] set; [DispId(1027)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1002)]
    bool altKey { [DispId(1002)] set; [DispId(1002)] get; }

    [DispId(1003)]
    bool ctrlKey { [DispId(1003)] set; [DispId(1003)] get; }

    [DispId(1004)]
    bool shiftKey { [DispId(1004)] set; [DispId(1004)] get; }

    /// <summary>
    /// The dataTransfer object of a drag-and-drop event.
    /// </summary>
    [DispId(1037)]
    object dataTransfer { [DispId(1037)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
}
