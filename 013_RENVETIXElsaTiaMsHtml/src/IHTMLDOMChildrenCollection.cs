#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The child nodes of a node (IHTMLDOMNode.childNodes). Dual interface in the vtable order of the
/// Windows SDK: length, _newEnum, item.
/// </summary>
[ComImport]
[Guid("3050F5AB-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDOMChildrenCollection
{
    int length { get; }

    object _newEnum { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

    /// <summary>
    /// The child node at the zero-based index, as IDispatch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object item([In] int index);
}
