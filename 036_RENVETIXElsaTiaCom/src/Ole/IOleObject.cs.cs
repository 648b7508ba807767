/*
 * Declares the core OLE embedding interface a container uses to drive an object: connecting a
 * client site, running verbs, querying extents and status, and managing advise sinks. Its only
 * base is IUnknown, so the declaration order is the vtable order and must not change. Every method
 * uses PreserveSig, so failures arrive as HRESULT values that the caller has to check.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace RENVETIX.ElsaTia.Com.Ole
{
    [ComImport]
    [Guid("00000112-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleObject
    {
        [PreserveSig]
        HRESULT SetClientSite([In, MarshalAs(UnmanagedType.Interface)] IOleClientSite pClientSite);

        [PreserveSig]
        HRESULT GetClientSite([MarshalAs(UnmanagedType.Interface)] out IOleClientSite ppClientSite);

        [PreserveSig]
        HRESULT SetHostNames([In, MarshalAs(UnmanagedType.LPWStr)] string szContainerApp, [In, MarshalAs(UnmanagedType.LPWStr)] string szContainerObj);

        [PreserveSig]
        HRESULT Close([In] int dwSaveOption);

        /// <summary>
        /// The Com qualifier keeps this IMoniker distinct from the ComTypes IMoniker brought in by
        /// the using directive.
        /// </summary>
        [PreserveSig]
        HRESULT SetMoniker([In, MarshalAs(UnmanagedType.U4)] int dwWhichMoniker, [In, MarshalAs(UnmanagedType.Interface)] Com.IMoniker pmk);

        [PreserveSig]
        HRESULT GetMoniker([In, MarshalAs(UnmanagedType.U4)] OLEGETMONIKER dwAssign, [In, MarshalAs(UnmanagedType.U4)] OLEWHICHMK dwWhichMoniker, [MarshalAs(UnmanagedType.Interface)] out Com.IMoniker moniker);

        [PreserveSig]
        HRESULT InitFromData([In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IDataObject pDataObject, [In, MarshalAs(UnmanagedType.Bool)] bool fCreation, [In, MarshalAs(UnmanagedType.U4)] int dwReserved);

        [PreserveSig]
        HRESULT GetClipboardData([In, MarshalAs(UnmanagedType.U4)] int dwReserved, [MarshalAs(UnmanagedType.Interface)] out System.Runtime.InteropServices.ComTypes.IDataObject data);

        /// <summary>
        /// The message and parent window are raw pointers, so IntPtr.Zero can be passed when there
        /// is none. lprcPosRect is marshalled inward only.
        /// </summary>
        [PreserveSig]
        HRESULT DoVerb([In] int iVerb, [In] IntPtr lpmsg, [In, MarshalAs(UnmanagedType.Interface)] IOleClientSite pActiveSite, [In] int lindex, [In] IntPtr hwndParent, [In] COMRECT lprcPosRect);

        [PreserveSig]
        HRESULT EnumVerbs([MarshalAs(UnmanagedType.Interface)] out IEnumOLEVERB e);

        [PreserveSig]
        HRESULT Update();

        [PreserveSig]
        HRESULT IsUpToDate();

        /// <summary>
        /// The out Guid maps directly onto the native CLSID pointer.
        /// </summary>
        [PreserveSig]
        HRESULT GetUserClassID(out Guid pClsid);

        [PreserveSig]
        HRESULT GetUserType([In, MarshalAs(UnmanagedType.U4)] int dwFormOfType, [MarshalAs(UnmanagedType.LPWStr)] out string userType);

        [PreserveSig]
        HRESULT SetExtent([In, MarshalAs(UnmanagedType.U4)] DVASPECT dwDrawAspect, [In] RefSIZE pSizel);

        [PreserveSig]
        HRESULT GetExtent([In, MarshalAs(UnmanagedType.U4)] DVASPECT dwDrawAspect, [Out] RefSIZE pSizel);

        /// <summary>
        /// The cookie returned here is the value later passed to Unadvise to break this connection.
        /// </summary>
        [PreserveSig]
        HRESULT Advise([In] System.Runtime.InteropServices.ComTypes.IAdviseSink pAdvSink, out int cookie);

        [PreserveSig]
        HRESULT Unadvise([In, MarshalAs(UnmanagedType.U4)] int dwConnection);

        [PreserveSig]
        HRESULT EnumAdvise([MarshalAs(UnmanagedType.Interface)] out System.Runtime.InteropServices.ComTypes.IEnumSTATDATA e);

        /// <summary>
        /// OLEMISC flags for the requested aspect come back as an unsigned 32-bit value.
        /// </summary>
        [PreserveSig]
        HRESULT GetMiscStatus([In, MarshalAs(UnmanagedType.U4)] DVASPECT dwAspect, [MarshalAs(UnmanagedType.U4)] out OLEMISC misc);

        [PreserveSig]
        HRESULT SetColorScheme([In] LOGPALETTE pLogpal);
    }
}
