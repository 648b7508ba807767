using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html {
    /// <summary>
    /// The host's UI handler that MSHTML asks for context menus, host options, UI, accelerators
    /// and URL translation. The members are in vtable order.
    /// </summary>
    [ComImport(), Guid("bd3f23c0-d43e-11cf-893b-00aa00bdce1a"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler {
        [PreserveSig]
        HRESULT ShowContextMenu([In, MarshalAs(UnmanagedType.U4)] CONTEXT_MENU dwID, [In] RefPOINT pt, [In, MarshalAs(UnmanagedType.Interface)] object pcmdtReserved, [In, MarshalAs(UnmanagedType.Interface)] object pdispReserved);

        [PreserveSig]
        HRESULT GetHostInfo([In, Out] DOCHOSTUIINFO info);

        [PreserveSig]
        HRESULT ShowUI([In, MarshalAs(UnmanagedType.I4)] DOCHOSTUITYPE dwID, [In] IOleInPlaceActiveObject activeObject, [In] IOleCommandTarget commandTarget, [In] IOleInPlaceFrame frame, [In] IOleInPlaceUIWindow doc);

        [PreserveSig]
        HRESULT HideUI();

        [PreserveSig]
        HRESULT UpdateUI();

        [PreserveSig]
        HRESULT EnableModeless([In, MarshalAs(UnmanagedType.Bool)] bool fEnable);

        [PreserveSig]
        HRESULT OnDocWindowActivate([In, MarshalAs(UnmanagedType.Bool)] bool fActivate);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        HRESULT OnFrameWindowActivate([In, MarshalAs(UnmanagedType.Bool)] bool fActivate);

        [PreserveSig]
        HRESULT ResizeBorder([In] COMRECT rect, [In] IOleInPlaceUIWindow doc, bool fFrameWindow);

        [PreserveSig]
        HRESULT TranslateAccelerator([In] ref MSG msg, [In] ref Guid group, [In, MarshalAs(UnmanagedType.I4)] int nCmdID);

        [PreserveSig]
        HRESULT GetOptionKeyPath([Out, MarshalAs(UnmanagedType.LPArray)] string[] pbstrKey, [In, MarshalAs(UnmanagedType.U4)] int dw);

        [PreserveSig]
        HRESULT GetDropTarget([In, MarshalAs(UnmanagedType.Interface)] IOleDropTarget pDropTarget, [Out, MarshalAs(UnmanagedType.Interface)] out IOleDropTarget ppDropTarget);

        [PreserveSig]
        HRESULT GetExternal([Out, MarshalAs(UnmanagedType.Interface)] out IDispatch ppDispatch);

        [PreserveSig]
        HRESULT TranslateUrl([In, MarshalAs(UnmanagedType.U4)] int dwTranslate, [In, MarshalAs(UnmanagedType.LPWStr)] string strURLIn, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pstrURLOut);

        [PreserveSig]
        HRESULT FilterDataObject(System.Runtime.InteropServices.ComTypes.IDataObject pDO, out System.Runtime.InteropServices.ComTypes.IDataObject ppDORet);
    }

    /// <summary>
    /// The host's UI options that GetHostInfo fills in; cbSize must hold the size of the structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DOCHOSTUIINFO {
        [MarshalAs(UnmanagedType.U4)]
        public int cbSize = Marshal.SizeOf(typeof(DOCHOSTUIINFO));
        [MarshalAs(UnmanagedType.I4)]
        public DOCHOSTUIFLAG dwFlags;
        [MarshalAs(UnmanagedType.I4)]
        public DOCHOSTUIDBLCLICK dwDoubleClick;
        public IntPtr pchHostCss;
        public IntPtr pchHostNS;
    }
}
