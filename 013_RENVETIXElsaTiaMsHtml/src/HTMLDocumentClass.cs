#pragma warning disable 1591, 0626 // undocumented members; extern members without attributes are bound by the runtime
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The MSHTML document coclass (CLSID_HTMLDocument). Creating an instance creates the COM
/// document object; its members are bound by the runtime to the object's IHTMLDocument2
/// interface, so only that interface's declared members are listed.
/// </summary>
[ComImport]
[Guid("25336920-03F9-11CF-8FD0-00AA00686F13")]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class HTMLDocumentClass : IHTMLDocument2
{
    [DispId(1001)]
    public virtual extern object Script { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1003)]
    public virtual extern object all { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1004)]
    public virtual extern IHTMLElement body { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1005)]
    public virtual extern IHTMLElement activeElement { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1011)]
    public virtual extern object images { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1008)]
    public virtual extern object applets { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1009)]
    public virtual extern object links { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1010)]
    public virtual extern object forms { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1007)]
    public virtual extern object anchors { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1012)]
    public virtual extern string title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1013)]
    public virtual extern object scripts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1014)]
    public virtual extern string designMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1017)]
    public virtual extern object selection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1018)]
    public virtual extern string readyState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
}
