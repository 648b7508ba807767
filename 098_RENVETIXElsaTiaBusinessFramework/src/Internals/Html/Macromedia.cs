/*
 * Declares managed counterparts for Windows URL security and internet session interop: a native
 * data struct, sets of integer constants for URL actions, policies, zones and feature flags, and
 * three COM interfaces bound by GUID. The enums only name integers that cross into native calls,
 * so their numeric values, not their names, must stay fixed. The interfaces are imported as
 * IUnknown-based COM interfaces whose methods hand back HRESULTs, so each caller checks the result
 * itself instead of catching exceptions.
 */
#region Using

using System;
using System.Runtime.InteropServices;
using Com = RENVETIX.ElsaTia.Com;
using MsHtml = RENVETIX.ElsaTia.MsHtml;

#endregion Using
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{



    #region Structs

    /// <summary>
    /// C# structs default to sequential layout, so the order and sizes of these four fields set the
    /// native layout; reordering them or changing an int to a long shifts every later field that
    /// native code reads.
    /// </summary>
    public struct PROTOCOLDATA
    {
        public int grfFlags;
        public int dwState;
        public IntPtr pData;
        public int cbData;

    }

    #endregion Structs

    #region Enums

    /// <summary>
    /// Values fall into blocks bounded by *_MIN and *_MAX members, so an action can be tested
    /// against its block with a range check; for example HTML_MIN 5632 to HTML_MAX 6143 holds
    /// HTML_SUBMIT_FORMS 5633 and HTML_MIXED_CONTENT 5641.
    /// </summary>
    [Flags]
    public enum UrlAction : int
    {
        ACTIVEX_CONFIRM_NOOBJECTSAFETY = 4612,
        ACTIVEX_DYNSRC_VIDEO_AND_ANIMATION = 4618,
        /// <summary>
        /// ACTIVEX_MAX 5119 sits one below SCRIPT_RUN 5120, so the ActiveX block spans 4608 to 5119
        /// even though only values up to 4619 are named.
        /// </summary>
        ACTIVEX_MAX = 5119,
        ACTIVEX_NO_WEBOC_SCRIPT = 4614,
        ACTIVEX_OVERRIDE_DATA_SAFETY = 4610,
        ACTIVEX_OVERRIDE_OBJECT_SAFETY = 4609,
        ACTIVEX_OVERRIDE_OPTIN = 4616,
        ACTIVEX_OVERRIDE_REPURPOSEDETECTION = 4615,
        ACTIVEX_OVERRIDE_SCRIPT_SAFETY = 4611,
        ACTIVEX_RUN = 4608,
        ACTIVEX_SCRIPTLET_RUN = 4617,
        ACTIVEX_TREATASUNTRUSTED = 4613,
        ACTIVEX_OVERRIDE_DOMAINLIST = 4619,
        ALLOW_ACTIVEX_FILTERING = 9986,
        ALLOW_APEVALUATION = 8961,
        ALLOW_AUDIO_VIDEO = 9985,
        ALLOW_RESTRICTEDPROTOCOLS = 8960,
        ALLOW_STRUCTURED_STORAGE_SNIFFING = 9987,
        ALLOW_XDOMAIN_SUBFRAME_RESIZE = 5128,
        AUTHENTICATE_CLIENT = 6657,
        AUTOMATIC_ACTIVEX_UI = 8705,
        AUTOMATIC_DOWNLOAD_UI = 8704,
        BEHAVIOR_RUN = 8192,
        CHANNEL_SOFTDIST_MAX = 7935,
        CHANNEL_SOFTDIST_MIN = 7680,
        CHANNEL_SOFTDIST_PERMISSIONS = 7685,
        CLIENT_CERT_PROMPT = 6660,
        COOKIES = 6658,
        COOKIES_ENABLED = 6672,
        COOKIES_SESSION = 6659,
        COOKIES_SESSION_THIRD_PARTY = 6662,
        COOKIES_THIRD_PARTY = 6661,
        CREDENTIALS_USE = 6656,
        CROSS_DOMAIN_DATA = 5126,
        DOTNET_USERCONTROLS = 8197,
        DOWNLOAD_MAX = 4607,
        DOWNLOAD_MIN = 4096,
        DOWNLOAD_SIGNED_ACTIVEX = 4097,
        DOWNLOAD_UNSIGNED_ACTIVEX = 4100,
        FEATURE_BLOCK_INPUT_PROMPTS = 8453,
        FEATURE_CROSSDOMAIN_FOCUS_CHANGE = 8455,
        FEATURE_DATA_BINDING = 8454,
        FEATURE_FORCE_ADDR_AND_STATUS = 8452,
        FEATURE_MIME_SNIFFING = 8448,
        FEATURE_SCRIPT_STATUS_BAR = 8451,
        FEATURE_WINDOW_RESTRICTIONS = 8450,
        FEATURE_ZONE_ELEVATION = 8449,
        HTML_FONT_DOWNLOAD = 5636,
        HTML_INCLUDE_FILE_PATH = 5642,
        HTML_JAVA_RUN = 5637,
        HTML_MAX = 6143,
        HTML_META_REFRESH = 5640,
        HTML_MIN = 5632,
        HTML_MIXED_CONTENT = 5641,
        HTML_SUBFRAME_NAVIGATE = 5639,
        HTML_SUBMIT_FORMS = 5633,
        HTML_SUBMIT_FORMS_FROM = 5634,
        HTML_SUBMIT_FORMS_TO = 5635,
        HTML_USERDATA_SAVE = 5638,
        INFODELIVERY_MAX = 7679,
        INFODELIVERY_NO_ADDING_CHANNELS = 7424,
        INFODELIVERY_NO_ADDING_SUBSCRIPTIONS = 7427,
        INFODELIVERY_NO_CHANNEL_LOGGING = 7430,
        INFODELIVERY_NO_EDITING_CHANNELS = 7425,
        INFODELIVERY_NO_EDITING_SUBSCRIPTIONS = 7428,
        INFODELIVERY_NO_REMOVING_CHANNELS = 7426,
        INFODELIVERY_NO_REMOVING_SUBSCRIPTIONS = 7429,
        INPRIVATE_BLOCKING = 9984,
        JAVA_MAX = 7423,
        JAVA_PERMISSIONS = 7168,
        MANAGED_SIGNED = 8193,
        MANAGED_UNSIGNED = 8196,
        LOOSE_XAML = 9218,
        LOWRIGHTS = 9472,
        NETWORK_MAX = 7167,
        SCRIPT_JAVA_USE = 5122,
        SCRIPT_MAX = 5631,
        SCRIPT_OVERRIDE_SAFETY = 5121,
        SCRIPT_PASTE = 5127,
        SCRIPT_RUN = 5120,
        SCRIPT_SAFE_ACTIVEX = 5125,
        SCRIPT_XSSFILTER = 5129,
        SHELL_ENHANCED_DRAGDROP_SECURITY = 6155,
        SHELL_EXECUTE_LOWRISK = 6152,
        SHELL_EXECUTE_MODRISK = 6151,
        SHELL_EXTENSIONSECURITY = 6156,
        SHELL_FILE_DOWNLOAD = 6147,
        SHELL_INSTALL_DTITEMS = 6144,
        SHELL_MAX = 6655,
        SHELL_MOVE_OR_COPY = 6146,
        SHELL_POPUPMGR = 6153,
        SHELL_PREVIEW = 6159,
        SHELL_REMOTEQUERY = 6158,
        SHELL_RTF_OBJECTS_LOAD = 6154,
        SHELL_SECURE_DRAGSOURCE = 6157,
        SHELL_SHELLEXECUTE = 6150,
        SHELL_VERB = 6148,
        SHELL_WEBVIEW_VERB = 6149,
        WINDOWS_BROWSER_APPLICATIONS = 9216,
        WINFX_SETUP = 9728,
        XPS_DOCUMENTS = 9217
    }

    /// <summary>
    /// Several names share a number, for example ACTIVEX_CHECK_LIST,
    /// AUTHENTICATE_CHALLENGE_RESPONSE and JAVA_HIGH are all 65536, so turning a value back into a
    /// name can give any of them; compare by number.
    /// </summary>
    [Flags]
    public enum UrlPolicy : int
    {
        ACTIVEX_CHECK_LIST = 65536,
        ALLOW = 0,
        AUTHENTICATE_CHALLENGE_RESPONSE = 65536,
        AUTHENTICATE_CLEARTEXT_OK = 0,
        AUTHENTICATE_MUTUAL_ONLY = 196608,
        BEHAVIOR_CHECK_LIST = 65536,
        CHANNEL_SOFTDIST_AUTOINSTALL = 196608,
        CHANNEL_SOFTDIST_PRECACHE = 131072,
        CHANNEL_SOFTDIST_PROHIBIT = 65536,
        CREDENTIALS_ANONYMOUS_ONLY = 196608,
        CREDENTIALS_CONDITIONAL_PROMPT = 131072,
        CREDENTIALS_MUST_PROMPT_USER = 65536,
        CREDENTIALS_SILENT_LOGON_OK = 0,
        /// <summary>
        /// ALLOW 0, QUERY 1 and DISALLOW 3 fit in the four low bits that MASK_PERMISSIONS 15
        /// selects, so a combined value such as 65536 | 3 = 65539 masked with 15 yields 3,
        /// DISALLOW.
        /// </summary>
        DISALLOW = 3,
        /// <summary>
        /// JAVA_CUSTOM is 0x800000, well above the 65536 to 196608 steps used by the other Java
        /// levels, so it cannot be confused with them by masking.
        /// </summary>
        JAVA_CUSTOM = 8388608,
        JAVA_HIGH = 65536,
        JAVA_LOW = 196608,
        JAVA_MEDIUM = 131072,
        JAVA_PROHIBIT = 0,
        MASK_PERMISSIONS = 15,
        QUERY = 1
    }



    /// <summary>
    /// Members are single bits and combine with |; None 0 is the value to pass when no option
    /// applies.
    /// </summary>
    [Flags]
    public enum MapUrlToZone : int
    {
        None = 0,
        NOSAVEDFILECHECK = 1,
        ISFILE = 2,
        ACCEPT_WILDCARD_SCHEME = 128, //0x00000080
        ENFORCERESTRICTED = 256, //0x00000100
        RESERVED = 512, //0x00000200
        REQUIRESAVEDFILECHECK = 1024, //0x00000400
        DONT_UNESCAPE = 2048, //0x00000800
        DONT_USE_CACHE = 4096, //0x00001000
        FORCE_INTRANET_FLAGS = 8192, //0x00002000
        IGNORE_ZONE_MAPPINGS = 16384, //0x00004000
    }

    /// <summary>
    /// No member has the value 0, so default(ParseAction) matches no named action and must be set
    /// explicitly before use.
    /// </summary>
    public enum ParseAction : int
    {
        Canonicalize = 1,
        Friendly = 2,
        SecurityUrl = 3,
        RootDocument = 4,
        Document = 5,
        Anchor = 6,
        Encode = 7,
        Decode = 8,
        PathFromUrl = 9,
        UrlFromPath = 10,
        Mime = 11,
        Server = 12,
        Schema = 13,
        Site = 14,
        Domain = 15,
        Location = 16,
        SecurityDomain = 17,
        Escape = 18,
        Unescape = 19,
    }

    /// <summary>
    /// Not a flag set: SZM_CREATE is 0 and SZM_DELETE is 1, so exactly one of the two is passed.
    /// </summary>
    public enum SZM_FLAGS
    {
        SZM_CREATE = 0x00000000,
        SZM_DELETE = 0x00000001,
    }

    /// <summary>
    /// Each member is a separate bit, so scopes combine, e.g. ON_THREAD | ON_PROCESS gives 3.
    /// </summary>
    [Flags]
    public enum SET_FEATURE
    {
        ON_THREAD = 0x00000001,
        ON_PROCESS = 0x00000002,
        IN_REGISTRY = 0x00000004,
        ON_THREAD_LOCALMACHINE = 0x00000008,
        ON_THREAD_INTRANET = 0x00000010,
        ON_THREAD_TRUSTED = 0x00000020,
        ON_THREAD_INTERNET = 0x00000040,
        ON_THREAD_RESTRICTED = 0x00000080,

    }

    /// <summary>
    /// Zones are numbered 0 to 4 in this order, so a value outside that range names no zone here.
    /// </summary>
    public enum UrlZone
    {
        LOCAL_MACHINE = 0,
        INTRANET = 1,
        TRUSTED = 2,
        INTERNET = 3,
        UNTRUSTED = 4
    }

    /// <summary>
    /// Bit flags combined with |, e.g. NOUI | ISFILE gives 3; DEFAULT 0 sets none of them.
    /// </summary>
    [Flags]
    public enum PUAF
    {
        DEFAULT = 0x00000000,
        NOUI = 0x00000001,
        ISFILE = 0x00000002,
        WARN_IF_DENIED = 0x00000004,
        FORCEUI_FOREGROUND = 0x00000008,
        CHECK_TIFS = 0x00000010,
        DONTCHECKBOXINDIALOG = 0x00000020,
        TRUSTED = 0x00000040,
        ACCEPT_WILDCARD_SCHEME = 0x00000080,
        ENFORCERESTRICTED = 0x00000100,
        NOSAVEDFILECHECK = 0x00000200,
        REQUIRESAVEDFILECHECK = 0x00000400,
        DONT_USE_CACHE = 0x00001000,
        RESERVED1 = 0x00002000,
        RESERVED2 = 0x00004000,
        LMZ_UNLOCKED = 0x00010000,
        LMZ_LOCKED = 0x00020000,
        DEFAULTZONEPOL = 0x00040000,
        NPL_USE_LOCKED_IF_RESTRICTED = 0x00080000,
        NOUIIFLOCKED = 0x00100000,
        // added IE8
        DRAGPROTOCOLCHECK = 0x00200000
    }

    /// <summary>
    /// Flags read back from native code rather than passed in; a result is tested with &amp;, e.g.
    /// value &amp; ISLOCKZONEPOLICY being non-zero.
    /// </summary>
    [Flags]
    public enum PUAFOUT
    {
        DEFAULT = 0x00000000,
        ISLOCKZONEPOLICY = 0x00000001,
    }

    #endregion Enums

    #region Interfaces

    /// <summary>
    /// For a ComImport interface the method order must match the native vtable order, so members
    /// may not be reordered or inserted; GetWindow returns its handle through the out parameter,
    /// and EnableModeless marshals its bool as a 4-byte Win32 BOOL.
    /// </summary>
    [ComImport(),
         InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
         Guid("79eac9ed-baf9-11ce-8c82-00aa004ba90b")
    ]
    public interface IInternetSecurityMgrSite
    {
        [PreserveSig]
        Com.HRESULT GetWindow(
            [Out]
            out IntPtr phwnd);

        [PreserveSig]
        Com.HRESULT EnableModeless(
            [In, MarshalAs(UnmanagedType.Bool)]
            bool fEnable);

    }

    /// <summary>
    /// As with any IUnknown-based import, declaration order maps to vtable slots, so moving a
    /// method here would make calls land on the wrong native function.
    /// </summary>
    [ComImport(),
         InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
         Guid("79eac9e7-baf9-11ce-8c82-00aa004ba90b")
    ]
    public interface IInternetSession
    {
        /// <summary>
        /// The Guid is marshalled as LPStruct, so native code receives a pointer to the GUID rather
        /// than a copy by value, and the strings go across as null-terminated UTF-16.
        /// </summary>
        [PreserveSig]
        Com.HRESULT RegisterNameSpace(
            [In, MarshalAs(UnmanagedType.Interface)]
            Com.Com.IClassFactory pCF,
            [In, MarshalAs(UnmanagedType.LPStruct)]
            Guid rclsid,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            String pwzProtocol,
            [In]
            int cPatterns,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            String ppwzPatterns,
            [In]
            int dwReserved);

        [PreserveSig]
        Com.HRESULT UnregisterNameSpace(
            [In, MarshalAs(UnmanagedType.Interface)]
            Com.Com.IClassFactory pCF,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            String pszProtocol);

        [PreserveSig]
        Com.HRESULT RegisterMimeFilter(
            [In, MarshalAs(UnmanagedType.Interface)]
            Com.Com.IClassFactory pCF,
            [In, MarshalAs(UnmanagedType.LPStruct)]
            Guid rclsid,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            String pwzType);

        [PreserveSig]
        Com.HRESULT UnregisterMimeFilter(
            [In, MarshalAs(UnmanagedType.Interface)]
            Com.Com.IClassFactory pCF,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            String pwzType);

        /// <summary>
        /// Both out values arrive as raw IntPtr, so the runtime does not wrap or release them;
        /// under COM rules the caller owns the returned interface pointers and must release each
        /// one it receives.
        /// </summary>
        [PreserveSig]
        Com.HRESULT CreateBinding(
            IntPtr pBC,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            String szUrl,
            IntPtr pUnkOuter,
            out IntPtr ppUnk,
            out IntPtr ppOInetProt,            
            int dwOption);

        /// <summary>
        /// The option value travels through an untyped buffer pointer whose byte length is given
        /// separately, so the caller allocates and frees the buffer.
        /// </summary>
        [PreserveSig]
        Com.HRESULT SetSessionOption(int dwOption, IntPtr pBuffer, int dwBufferLength, int dwReserved);

        /// <summary>
        /// The length comes back through the out parameter, so a caller reads it after the call
        /// rather than supplying it.
        /// </summary>
        [PreserveSig]
        Com.HRESULT GetSessionOption(
            int dwOption,
            IntPtr pBuffer,
            out int pdwBufferLength,
            int dwReserved);

    }

    /// <summary>
    /// Declaration order again matches the native vtable; Current, First, IsDone and Advance must
    /// keep these positions.
    /// </summary>
    [ComImport, Guid("3050f692-98b5-11cf-bb82-00aa00bdce0b"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISegmentListIterator
    {
        [PreserveSig]
        Com.HRESULT Current(
            [MarshalAs(UnmanagedType.Interface)]
                    out MsHtml.ISegment ppISegment);
        [PreserveSig]
        Com.HRESULT First();
        /// <summary>
        /// IsDone has no out parameter, so whether iteration has finished can only be read from the
        /// HRESULT it returns.
        /// </summary>
        [PreserveSig]
        Com.HRESULT IsDone();
        [PreserveSig]
        Com.HRESULT Advance();

    }

    #endregion Interfaces
}
