/*
 * Declares managed COM interop views of MSHTML and URL moniker interfaces: a change-log reader,
 * the extended document host UI handler, and the pluggable protocol set. A protocol is started
 * with a sink and a bind-info provider, pushes progress and data into the sink, and is then read
 * from by its caller. Every interface is IUnknown-based and every method is PreserveSig, so
 * failures come back as HRESULT values instead of exceptions, and callers must check them. The
 * runtime maps methods to vtable slots by declaration order, so each method list must stay in the
 * native order.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html {
    /// <summary>
    /// The caller passes an unmanaged buffer it owns together with that buffer's size in bytes. The
    /// length of the record comes back through the out parameter.
    /// </summary>
    [ComImport, Guid("3050F649-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHTMLChangeLog {
        [PreserveSig]
        HRESULT GetNextChange([In] IntPtr pbBuffer, [In] int nBufferSize, out int pnRecordLength);
    }


    /// <summary>
    /// A ComImport interface's vtable holds only the methods it declares itself, right after the
    /// IUnknown slots. The fifteen handler methods are therefore declared again here, marked new
    /// where they hide base members, so that the native table lines up. GetOverrideKeyPath has to
    /// stay last because it follows those fifteen slots.
    /// </summary>
    [ComImport(), Guid("3050f6d0-98b5-11cf-bb82-00aa00bdce0b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler2 : IDocHostUIHandler {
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

        /// <summary>
        /// Both msg and group are passed by ref, so the native side receives pointers to the
        /// caller's structures rather than copies of them.
        /// </summary>
        [PreserveSig]
        HRESULT TranslateAccelerator([In] ref MSG msg, [In] ref Guid group, [In, MarshalAs(UnmanagedType.I4)] int nCmdID);

        [PreserveSig]
        new HRESULT GetOptionKeyPath([Out, MarshalAs(UnmanagedType.LPArray)] string[] pbstrKey, [In, MarshalAs(UnmanagedType.U4)] int dw);
        [PreserveSig]
        new HRESULT GetDropTarget([In, MarshalAs(UnmanagedType.Interface)] IOleDropTarget pDropTarget, [Out, MarshalAs(UnmanagedType.Interface)] out IOleDropTarget ppDropTarget);
        [PreserveSig]
        new HRESULT GetExternal([Out, MarshalAs(UnmanagedType.Interface)] out IDispatch ppDispatch);
        [PreserveSig]
        new HRESULT TranslateUrl([In, MarshalAs(UnmanagedType.U4)] int dwTranslate, [In, MarshalAs(UnmanagedType.LPWStr)] string strURLIn, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pstrURLOut);
        [PreserveSig]
        new HRESULT FilterDataObject(System.Runtime.InteropServices.ComTypes.IDataObject pDO, out System.Runtime.InteropServices.ComTypes.IDataObject ppDORet);

        [PreserveSig]
        new HRESULT GetOverrideKeyPath([Out, MarshalAs(UnmanagedType.LPWStr)] out string pchKey, [In, MarshalAs(UnmanagedType.U4)] int dw);
    }

    /// <summary>
    /// An implementation of this is handed to Start so the protocol can ask for bind flags and the
    /// BINDINFO structure. It can also fetch strings by type, where GetBindString fills up to cEl
    /// entries and reports how many it fetched.
    /// </summary>
    [ComImport(), Guid("79EAC9E1-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetBindInfo {
        [PreserveSig]
        HRESULT GetBindInfo([MarshalAs(UnmanagedType.I4)] out BINDF grfBINDF, [In, Out, MarshalAs(UnmanagedType.LPStruct)] ref BINDINFO pbindinfo);

        [PreserveSig]
        HRESULT GetBindString([In, MarshalAs(UnmanagedType.I4)] BINDSTRING ulStringType, [In, Out, MarshalAs(UnmanagedType.LPWStr)] ref string ppwzStr, [In] int cEl, [In, Out] ref int pcElFetched);
    }

    ///<summary>IInternetProtocolSink interface</summary>
    [ComImport(), Guid("79EAC9E5-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetProtocolSink {
        /// <summary>
        /// A protocol calls this to hand PROTOCOLDATA to its sink. The same data is later passed
        /// back into the protocol's Continue method.
        /// </summary>
        [PreserveSig]
        HRESULT Switch([In, MarshalAs(UnmanagedType.LPStruct)] PROTOCOLDATA pProtocolData);

        [PreserveSig]
        HRESULT ReportProgress([In, MarshalAs(UnmanagedType.I4)] BINDSTATUS ulStatusCode, [In, MarshalAs(UnmanagedType.LPWStr)] string szStatusText);

        /// <summary>
        /// ulProgress and ulProgressMax give the amount of data available so far and the expected
        /// total. The BSCF flags mark whether this is the first, an intermediate or the last
        /// notification.
        /// </summary>
        [PreserveSig]
        HRESULT ReportData([In, MarshalAs(UnmanagedType.I4)] BSCF grfBSCF, [In] uint ulProgress, [In] uint ulProgressMax);

        /// <summary>
        /// Reports the final outcome of the binding operation, with a numeric error and an optional
        /// result string.
        /// </summary>
        [PreserveSig]
        HRESULT ReportResult([In] HRESULT hrResult, uint dwError, [In, MarshalAs(UnmanagedType.LPWStr)] string szResult);
    }

    /// <summary>
    /// Covers the protocol's lifecycle: Start begins work on a URL, Abort and Terminate end it, and
    /// Suspend and Resume pause and continue it.
    /// </summary>
    [ComImport, Guid("79EAC9E3-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetProtocolRoot {
        [PreserveSig]
        HRESULT Start([In, MarshalAs(UnmanagedType.LPWStr)] string szUrl,
            [In, MarshalAs(UnmanagedType.Interface)] IInternetProtocolSink protocolSink,
            [In, MarshalAs(UnmanagedType.Interface)] IInternetBindInfo bindInfo,
            [In, MarshalAs(UnmanagedType.I4)] PI_FLAGS grfPI,
            IntPtr dwReserved);

        [PreserveSig]
        HRESULT Continue([In, MarshalAs(UnmanagedType.LPStruct)] PROTOCOLDATA protocolData);

        [PreserveSig]
        HRESULT Abort([In] HRESULT hrReason, [In] int options);

        [PreserveSig]
        HRESULT Terminate(int options);

        [PreserveSig]
        HRESULT Suspend();

        [PreserveSig]
        HRESULT Resume();
    }

    /// <summary>
    /// The root methods are repeated in the same order for the vtable reason given above. Read,
    /// Seek, LockRequest and UnlockRequest then fill the slots that follow them.
    /// </summary>
    [ComImport, Guid("79EAC9E4-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetProtocol : IInternetProtocolRoot {
        [PreserveSig]
        HRESULT Start([In, MarshalAs(UnmanagedType.LPWStr)] string szUrl,
            [In, MarshalAs(UnmanagedType.Interface)] IInternetProtocolSink protocolSink,
            [In, MarshalAs(UnmanagedType.Interface)] IInternetBindInfo bindInfo,
            [In, MarshalAs(UnmanagedType.I4)] PI_FLAGS grfPI,
            IntPtr dwReserved);

        [PreserveSig]
        HRESULT Continue([In, MarshalAs(UnmanagedType.LPStruct)] PROTOCOLDATA protocolData);

        [PreserveSig]
        HRESULT Abort([In] HRESULT hrReason, [In] int options);

        [PreserveSig]
        HRESULT Terminate(int options);

        [PreserveSig]
        HRESULT Suspend();

        [PreserveSig]
        HRESULT Resume();

        /// <summary>
        /// Copies up to cb bytes into the unmanaged buffer at pv and reports in pcbRead how many
        /// were actually written.
        /// </summary>
        [PreserveSig]
        HRESULT Read([In]IntPtr pv, [In] int cb, out int pcbRead);

        [PreserveSig]
        HRESULT Seek([In] Int64 dlibMove, [In] int dwOrigin, out Int64 plibNewPosition);

        /// <summary>
        /// Keeps the requested resource available so it can still be read after Terminate, until
        /// UnlockRequest releases it.
        /// </summary>
        [PreserveSig]
        HRESULT LockRequest([In] int dwOptions);

        [PreserveSig]
        HRESULT UnlockRequest();
    }
}
