using System;
using System.Runtime.InteropServices;

using RENVETIX.ElsaTia.Com;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
    /// <summary>
    /// The security manager that the engine asks for zones and URL action policies. The members
    /// are in vtable order.
    /// </summary>
    [ComImport, Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        [PreserveSig]
        HRESULT SetSecuritySite([In] IInternetSecurityMgrSite pSite);

        [PreserveSig]
        HRESULT GetSecuritySite([Out] out IInternetSecurityMgrSite ppSite);

        [PreserveSig]
        HRESULT MapUrlToZone([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out UrlZone pdwZone, [In] MapUrlToZone dwFlags);

        [PreserveSig]
        HRESULT GetSecurityId([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, [In] IntPtr pbSecurityId, [In, Out] ref Int32 pcbSecurityId, [In] IntPtr dwReserved);

        [PreserveSig]
        HRESULT ProcessUrlAction([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, UrlAction dwAction, IntPtr pPolicy, Int32 cbPolicy, IntPtr pContext, Int32 cbContext, PUAF dwFlags, Int32 dwReserved);

        [PreserveSig]
        HRESULT QueryCustomPolicy([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey, IntPtr ppPolicy, out Int32 pcbPolicy, IntPtr pContext, Int32 cbContext, Int32 dwReserved);

        [PreserveSig]
        HRESULT SetZoneMapping(UrlZone dwZone, [In, MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, SZM_FLAGS dwFlags);

        [PreserveSig]
        HRESULT GetZoneMappings(UrlZone dwZone, out System.Runtime.InteropServices.ComTypes.IEnumString ppenumString, Int32 dwFlags);
    }

    /// <summary>
    /// IInternetSecurityManager with ProcessUrlActionEx. A ComImport interface's vtable holds only
    /// the members it declares, so the eight base methods are repeated first, in the same order.
    /// </summary>
    [ComImport, Guid("F164EDF1-CC7C-4F0D-9A94-34222625C393"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManagerEx
    {
        [PreserveSig]
        HRESULT SetSecuritySite([In] IInternetSecurityMgrSite pSite);

        [PreserveSig]
        HRESULT GetSecuritySite([Out] out IInternetSecurityMgrSite ppSite);

        [PreserveSig]
        HRESULT MapUrlToZone([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out UrlZone pdwZone, [In] MapUrlToZone dwFlags);

        [PreserveSig]
        HRESULT GetSecurityId([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, [In] IntPtr pbSecurityId, [In, Out] ref Int32 pcbSecurityId, [In] IntPtr dwReserved);

        [PreserveSig]
        HRESULT ProcessUrlAction([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, UrlAction dwAction, IntPtr pPolicy, Int32 cbPolicy, IntPtr pContext, Int32 cbContext, PUAF dwFlags, Int32 dwReserved);

        [PreserveSig]
        HRESULT QueryCustomPolicy([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey, IntPtr ppPolicy, out Int32 pcbPolicy, IntPtr pContext, Int32 cbContext, Int32 dwReserved);

        [PreserveSig]
        HRESULT SetZoneMapping(UrlZone dwZone, [In, MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, SZM_FLAGS dwFlags);

        [PreserveSig]
        HRESULT GetZoneMappings(UrlZone dwZone, out System.Runtime.InteropServices.ComTypes.IEnumString ppenumString, Int32 dwFlags);

        [PreserveSig]
        HRESULT ProcessUrlActionEx([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, UrlAction dwAction, IntPtr pPolicy, Int32 cbPolicy, IntPtr pContext, Int32 cbContext, PUAF dwFlags, Int32 dwReserved, out PUAFOUT pdwOutFlags);
    }
}
