using System;
using System.Runtime.InteropServices;

using RENVETIX.ElsaTia.Com;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html {
    /// <summary>
    /// What IInternetProtocolInfo.QueryInfo is asked about a URL (urlmon's QUERYOPTION).
    /// </summary>
    public enum QUERYOPTION : int {
        QUERY_EXPIRATION_DATE = 1,
        QUERY_TIME_OF_LAST_CHANGE,
        QUERY_CONTENT_ENCODING,
        QUERY_CONTENT_TYPE,
        QUERY_REFRESH,
        QUERY_RECOMBINE,
        QUERY_CAN_NAVIGATE,
        QUERY_USES_NETWORK,
        QUERY_IS_CACHED,
        QUERY_IS_INSTALLEDENTRY,
        QUERY_IS_CACHED_OR_MAPPED,
        QUERY_USES_CACHE,
        QUERY_IS_SECURE,
        QUERY_IS_SAFE,
        QUERY_USES_HISTORYFOLDER,
        QUERY_IS_CACHED_AND_USABLE_OFFLINE
    }

    /// <summary>
    /// Lets a pluggable protocol parse, combine and compare the URLs of its scheme. The GUID and
    /// the method order must match the native interface.
    /// </summary>
    [ComImport, Guid("79EAC9EC-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetProtocolInfo {
        [PreserveSig]
        HRESULT ParseUrl([In, MarshalAs(UnmanagedType.LPWStr)] string pwzUrl, ParseAction parseAction, int dwParseFlags,
            IntPtr pwzResult, int cchResult, out int pcchResult, int dwReserved);

        [PreserveSig]
        HRESULT CombineUrl([In, MarshalAs(UnmanagedType.LPWStr)] string pwzBaseUrl, [In, MarshalAs(UnmanagedType.LPWStr)] string pwzRelativeUrl,
            CombineUrlFlags dwCombineFlags, IntPtr pwzResult, int cchResult, out int pcchResult, int dwReserved);

        [PreserveSig]
        HRESULT CompareUrl([In, MarshalAs(UnmanagedType.LPWStr)] string pwzUrl1, [In, MarshalAs(UnmanagedType.LPWStr)] string pwzUrl2,
            [MarshalAs(UnmanagedType.Bool)] bool dwCompareFlags);

        [PreserveSig]
        HRESULT QueryInfo([In, MarshalAs(UnmanagedType.LPWStr)] string pwzUrl, QUERYOPTION queryOption, int dwQueryFlags,
            IntPtr pBuffer, int cbBuffer, ref int pcbBuf, int dwReserved);
    }
}
