/*
 * Implements a COM pluggable protocol handler for the elsatia8 URL scheme and registers it with
 * the URL moniker internet session. RegisterProtocol builds one class factory and registers it
 * with the session. The session then calls CreateInstance, which makes a fresh InternetProtocol
 * object and returns the interface pointer it asked for. Each protocol method hands a lambda that
 * builds a message and a body lambda to the inherited Trace helper, and returns the HRESULT that
 * Trace gives back. Only CombineUrl and ParseUrl do real URL work, using SetResultString and
 * ReadString to move strings into and out of the caller's buffers.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;

using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.AHTML;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    /// <summary>
    /// One object serves all three interfaces. The IInternetProtocol members that also exist on
    /// IInternetProtocolRoot forward to the root versions, so both interfaces run the same code.
    /// </summary>
    internal class InternetProtocol
        : ActiveXInterface, IInternetProtocolRoot, IInternetProtocol, IInternetProtocolInfo
    {
        #region RegisterProtocol

        /// <summary>
        /// The singleton class factory returnd for the elsatia8 protocol.
        /// </summary>
        private static IClassFactory ClassFactory;

        /// <summary>
        /// Registers the 'elsatia8' protocol.
        /// </summary>
        public static void RegisterProtocol()
        {
            // The null check makes registration happen once. Later calls find the field set and
            // return without touching the session again.
            if (ClassFactory == null)
            {
                ClassFactory = new InternetProtocolClassFactory();
                IInternetSession session = GetInternetSession();
                // The factory is registered for the elsatia8 scheme with no pattern list, so it
                // is asked about every URL of that scheme. A failing HRESULT is thrown as an
                // exception.
                session.RegisterNameSpace(
                    ClassFactory, typeof(InternetProtocolClassFactory).GUID, "elsatia8", 0, null, 0)
                    .ThrowIfFailed();
            }
        }

        /// <summary>
        /// Gets the internet session.
        /// </summary>
        private static IInternetSession GetInternetSession()
        {
            IInternetSession internetSession;
            // The session comes back through the out argument. A failing HRESULT is thrown by
            // ThrowIfFailed, so the return line is only reached with a session from a successful
            // call.
            Internals.NativeMethods.CoInternetGetSession(0, out internetSession, 0).ThrowIfFailed();
            return internetSession;
        }

        #endregion

        public InternetProtocol(
            ActiveXTraceCoordinator traceCoordinator = null)
            : base(traceCoordinator)
        {
        }

        /// <summary>
        /// Maps a requested IID to the managed interface this object implements. It returns null
        /// for any IID other than the three protocol interfaces.
        /// </summary>
        protected override Type GetInterfaceType(Guid iid)
        {
            if (iid == typeof(IInternetProtocolRoot).GUID)
                return typeof(IInternetProtocolRoot);

            if (iid == typeof(IInternetProtocol).GUID)
                return typeof(IInternetProtocol);

            if (iid == typeof(IInternetProtocolInfo).GUID)
                return typeof(IInternetProtocolInfo);

            return null;
        }
        #region IInternetProtocolRoot

        HRESULT IInternetProtocolRoot.Start(
            String szUrl,
            IInternetProtocolSink protocolSink,
            IInternetBindInfo bindInfo,
            PI_FLAGS grfPI,
            IntPtr dwReserved)
        {
            return Trace(Diagnostics.Interface.IInternetProtocolRoot, "Start",
                () => string.Format("Url: {0}, Flags: {1}".NlsNeutral(), szUrl, grfPI),
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocolRoot.Continue(PROTOCOLDATA protocolData)
        {
            return Trace(Diagnostics.Interface.IInternetProtocolRoot, "Continue",
                null,
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocolRoot.Abort(HRESULT hrReason, Int32 options)
        {
            return Trace(Diagnostics.Interface.IInternetProtocolRoot, "Abort",
                () => string.Format("Reason: {0}, Options: {1}".NlsNeutral(), hrReason, options),
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocolRoot.Terminate(Int32 options)
        {
            return Trace(Diagnostics.Interface.IInternetProtocolRoot, "Terminate",
                () => string.Format("Options: {0}".NlsNeutral(), options),
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocolRoot.Suspend()
        {
            return Trace(Diagnostics.Interface.IInternetProtocolRoot, "Suspend",
                null,
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocolRoot.Resume()
        {
            return Trace(Diagnostics.Interface.IInternetProtocolRoot, "Resume",
                null,
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }
        #endregion

        #region IInternetProtocol

        /// <summary>
        /// Each IInternetProtocol method that shares a name with an IInternetProtocolRoot method
        /// casts to the root interface and calls it. Start, Continue, Abort, Terminate, Suspend and
        /// Resume therefore behave the same through either interface.
        /// </summary>
        HRESULT IInternetProtocol.Start(
            String szUrl,
            IInternetProtocolSink protocolSink,
            IInternetBindInfo bindInfo,
            PI_FLAGS grfPI,
            IntPtr dwReserved)
        {
            return ((IInternetProtocolRoot)this).Start(szUrl, protocolSink, bindInfo, grfPI, dwReserved);
        }

        HRESULT IInternetProtocol.Continue(PROTOCOLDATA protocolData)
        {
            return ((IInternetProtocolRoot)this).Continue(protocolData);
        }

        HRESULT IInternetProtocol.Abort(HRESULT hrReason, Int32 options)
        {
            return ((IInternetProtocolRoot)this).Abort(hrReason, options);
        }

        HRESULT IInternetProtocol.Terminate(Int32 options)
        {
            return ((IInternetProtocolRoot)this).Terminate(options);
        }

        HRESULT IInternetProtocol.Suspend()
        {
            return ((IInternetProtocolRoot)this).Suspend();
        }

        HRESULT IInternetProtocol.Resume()
        {
            return ((IInternetProtocolRoot)this).Resume();
        }

        HRESULT IInternetProtocol.Read(IntPtr pv, Int32 cb, out Int32 pcbRead)
        {
            return Trace(Diagnostics.Interface.IInternetProtocol, "Read",
                () => string.Format("Count: {0}".NlsNeutral(), cb),
                out pcbRead, (out int read) => 
                {
                    read = 0;
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocol.Seek(Int64 dlibMove, Int32 dwOrigin, out Int64 plibNewPosition)
        {
            return Trace(Diagnostics.Interface.IInternetProtocol, "Seek",
                () => string.Format("Move: {0}, Origin: {1}".NlsNeutral(), dlibMove, dwOrigin),
                out plibNewPosition, (out long newPosition) => 
                {
                    newPosition = 0;
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocol.LockRequest(Int32 dwOptions)
        {
            return Trace(Diagnostics.Interface.IInternetProtocol, "LockRequest",
                () => string.Format("Options: {0}".NlsNeutral(), dwOptions),
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        HRESULT IInternetProtocol.UnlockRequest()
        {
            return Trace(Diagnostics.Interface.IInternetProtocol, "UnlockRequest",
                null,
                () => 
                {
                    return HRESULT.E_NOTIMPL;
                });
        }

        #endregion

        #region IInternetProtocolInfo

        HRESULT IInternetProtocolInfo.CombineUrl(
            String pwzBaseUrl, 
            String pwzRelativeUrl, 
            CombineUrlFlags dwCombineFlags,
            IntPtr pwzResult, 
            Int32 cchResult, 
            out Int32 pcchResult, 
            Int32 dwReserved)
        {
            // Trace gets two formatters here. The second one receives the final resultSize and the
            // HRESULT, and reads resultSize characters back out of pwzResult so the written string
            // can be shown.
            return Trace(Diagnostics.Interface.IInternetProtocolInfo, "CombineUrl",
                () => string.Format("BaseUrl: {0}, RelativeUrl: {1}, Flags: {2}".NlsNeutral(),
                pwzBaseUrl, pwzRelativeUrl, dwCombineFlags),
                (resultSize, hr) => 
                {
                    string result = ReadString(pwzResult, resultSize);
                    return string.Format("Result: {0}".NlsNeutral(), result); 
                }, out pcchResult, (out int resultSize) =>
                {
                    // resultSize is set first so the out parameter already has a value when the
                    // method takes the default-action path at the end.
                    resultSize = 0;
                    // Only base URLs under the File path are rewritten. Every other base URL,
                    // including other elsatia8 addresses, is left to the browser's default
                    // combining.
                    if (Url.IsAtlasUrl(pwzBaseUrl) &&
                        pwzBaseUrl.StartsWith(Url.FileRoot, StringComparison.Ordinal))
                    {
#pragma warning disable CA1062 // Validate arguments of public methods
                        // The elsatia8 base is turned into a local path and then into a file URL,
                        // so relative links resolve against the local folder rather than the
                        // custom scheme.
                        string localPath = Url.GetPathFromFileUrl(pwzBaseUrl);
#pragma warning restore CA1062 // Validate arguments of public methods
                        // Parsing with UrlFromPath turns the local path into a file URL. That URL
                        // then becomes the base for combining in place of the elsatia8 address.
                        string baseUrl = Internals.NativeMethods.CoInternetParseUrl(
                            localPath, ParseAction.UrlFromPath, 0);
                        // The caller's combine flags are cast to the native enum by numeric value
                        // and passed through unchanged. Relative parts such as "../x" are resolved
                        // against the file URL by the native routine.
                        string result = Internals.NativeMethods.CoInternetCombineUrl(
                            baseUrl, pwzRelativeUrl, (Internals.NativeMethods.CombineUrlFlags)dwCombineFlags);
                        // The combined URL goes into the caller's buffer of cchResult characters.
                        // A buffer that is too short gets nothing copied, and S_FALSE is returned
                        // with the needed size.
                        return SetResultString(result, pwzResult, cchResult, 
                            out resultSize);
                    }
                    // INET_E_DEFAULT_ACTION tells the session to combine the URLs itself, using
                    // its default behaviour for this base URL.
                    return HRESULT.INET_E_DEFAULT_ACTION;
                });
        }

        HRESULT IInternetProtocolInfo.CompareUrl(String pwzUrl1, String pwzUrl2, Boolean dwCompareFlags)
        {
            return Trace(Diagnostics.Interface.IInternetProtocolInfo, "CompareUrl",
                () => string.Format("Url1: {0}, Url2: {1}, Flags: {2}".NlsNeutral(), pwzUrl1, pwzUrl2, 
                dwCompareFlags),
                () => 
                {
                    // Comparison is always left to the session's default handling, whatever the
                    // URLs or flags are.
                    return HRESULT.INET_E_DEFAULT_ACTION;
                });
        }

        HRESULT IInternetProtocolInfo.ParseUrl(
            String pwzUrl,
            ParseAction parseAction,
            Int32 dwParseFlags,
            IntPtr pwzResult,
            Int32 cchResult,
            out Int32 pcchResult,
            Int32 dwReserved)
        {
            return Trace(Diagnostics.Interface.IInternetProtocolInfo, "ParseUrl",
                () => string.Format("Action: {1}, Url: {0}".NlsNeutral(), pwzUrl, parseAction),
                (resultSize, hr) => 
                {
                    string result = ReadString(pwzResult, resultSize);
                    return string.Format("Result: {0}".NlsNeutral(), result); 
                }, out pcchResult, (out int resultSize) =>
                {
                    // These fixed answers make every elsatia8 address report the same scheme and
                    // domain. The security actions return one combined value, so all such
                    // addresses share a single security identity. Any other action yields null,
                    // which SetResultString turns into INET_E_DEFAULT_ACTION.
                    string result = new Func<string>(() =>
                        {
                            switch (parseAction)
                            {
                                case ParseAction.Schema:
                                    return "elsatia8";
                                case ParseAction.Domain: return "atlas.ti";
                                case ParseAction.SecurityUrl:
                                case ParseAction.SecurityDomain: return Url.SecurityId;
                                default: return null;
                            }
                        })();
                    // A worked case: Schema gives "elsatia8", which is 8 characters. With
                    // cchResult 9 or more, the string is copied and S_OK reports 8. With cchResult
                    // 8, nothing is copied and S_FALSE reports 9.
                    return SetResultString(result, pwzResult, cchResult, 
                        out resultSize);
                });
        }

        HRESULT IInternetProtocolInfo.QueryInfo(
            String pwzUrl,
            QUERYOPTION queryOption,
            Int32 dwQueryFlags,
            IntPtr pBuffer,
            Int32 cbBuffer,
            ref Int32 pcbBuf,
            Int32 dwReserved)
        {
            // The caller's pcbBuf is saved here and written back in the finally block. The caller
            // therefore always gets back the count it passed in, even if Trace throws.
            int pcbBufOld = pcbBuf;
            try
            {
                return Trace(Diagnostics.Interface.IInternetProtocolInfo, "QueryInfo",
                    () => string.Format("Url: {0}, Options: {1}".NlsNeutral(), pwzUrl, queryOption),
                    () =>
                    {
                        return HRESULT.INET_E_QUERYOPTION_UNKNOWN;
                    });
            }
            finally
            {
                pcbBuf = pcbBufOld;
            }
        }

        #endregion

        /// <summary>
        /// Writes a result string into the caller's buffer of cchResult characters. A null pointer
        /// gives E_POINTER, and a null result gives INET_E_DEFAULT_ACTION so the browser falls back
        /// to its own handling. When the buffer is too small, nothing is copied and S_FALSE reports
        /// the needed size, which includes the terminating null. For "elsatia8" (9 characters)
        /// with cchResult 8, resultSize is 10. On success the reported size leaves out the
        /// terminator, so the same string in a 10-character buffer reports 9.
        /// </summary>
        private static HRESULT SetResultString(string result, IntPtr pResult, 
        int cchResult, out int resultSize)
        {
            // The pointer check runs before the null-result check. A null buffer therefore gives
            // E_POINTER even for parse actions that would otherwise fall back to the default
            // action.
            if (pResult == IntPtr.Zero)
            {
                resultSize = 0;
                return HRESULT.E_POINTER;
            }
            else if (result == null)
            {
                resultSize = 0;
                return HRESULT.INET_E_DEFAULT_ACTION;
            }
            else if (result.Length + 1 > cchResult)
            {
                resultSize = result.Length + 1;
                return HRESULT.S_FALSE;
            }
            else
            {
                // The copy happens only after the length check has shown that the string and its
                // terminator fit in cchResult characters.
                NativeApi.CopyString(pResult, result);
                resultSize = result.Length;
                return HRESULT.S_OK;
            }
        }

        /// <summary>
        /// Returns null when size is zero or negative, or when the pointer is null. Otherwise it
        /// reads exactly size UTF-16 characters and needs no terminator, so a size of 8 reads 8
        /// characters.
        /// </summary>
        private static String ReadString(IntPtr pResult, int size)
        {
            if (size <= 0 || pResult == IntPtr.Zero)
                return null;
            return Marshal.PtrToStringUni(pResult, size);
        }

        /// <summary>
        /// The single registered factory. It makes a new InternetProtocol for each CreateInstance
        /// call and answers only for IClassFactory through GetInterfaceType.
        /// </summary>
        private class InternetProtocolClassFactory : ActiveXInterface, IClassFactory
        {
        
            public InternetProtocolClassFactory()
                : base(null)
            {
            }

            protected override Type GetInterfaceType(Guid iid)
            {
                if (iid == typeof(IClassFactory).GUID)
                    return typeof(IClassFactory);

                return null;
            }

            public HRESULT CreateInstance(IntPtr pUnkOuter, Guid riid, out IntPtr ppvObject)
            {
                return Trace(Diagnostics.Interface.IClassFactory, "CreateInstance",
                    () => string.Format("iid: {0}, outer: {1}"
                    .NlsNeutral(), 
                    Diagnostic.GetInterfaceName(riid), pUnkOuter),
                    out ppvObject, (out IntPtr ptrObject) => 
                    {
                        // The out pointer is zeroed first, so every early return hands the caller
                        // a null interface pointer.
                        ptrObject = IntPtr.Zero;
                        // Aggregation is refused. Any non-null outer unknown ends the call with
                        // CLASS_E_NOAGGREGATION before any object is created.
                        if (pUnkOuter != IntPtr.Zero)
                        {
                            return HRESULT.CLASS_E_NOAGGREGATION;
                        }

                        // typeToCreate is used only to decide whether riid is acceptable. The
                        // three protocol interfaces and IUnknown pass; any other IID gets
                        // E_NOINTERFACE before any object is built.
                        Type typeToCreate = null;
                        if (riid == typeof(IInternetProtocol).GUID)
                            typeToCreate = typeof(IInternetProtocol);
                        if (riid == typeof(IInternetProtocolInfo).GUID)
                            typeToCreate = typeof(IInternetProtocolInfo);
                        if (riid == typeof(IInternetProtocolRoot).GUID)
                            typeToCreate = typeof(IInternetProtocolRoot);

                        if (typeToCreate == null && riid != RENVETIX.ElsaTia.Com.NativeMethods.IID_IUnknown)
                        {
                            return HRESULT.E_NOINTERFACE;
                        }

                        // Each successful call makes its own protocol object, so separate requests
                        // do not share one handler instance.
                        InternetProtocol protocol = new InternetProtocol();

                        // This yields a COM IUnknown pointer for the managed object, and that
                        // pointer carries a reference owned by this method.
                        IntPtr unknownObj = pUnkOuter == IntPtr.Zero
                            ? Marshal.GetIUnknownForObject(protocol)
                            : Marshal.CreateAggregatedObject(pUnkOuter, protocol);

                        if (unknownObj == IntPtr.Zero)
                            return HRESULT.E_NOINTERFACE;

                        // QueryInterface asks the object for riid and adds a reference for
                        // ptrObject. Its integer result is wrapped as the HRESULT returned to the
                        // session.
                        var result = new HRESULT(
                            Marshal.QueryInterface(unknownObj, ref riid, out ptrObject));

                        // Releasing the temporary IUnknown drops the reference taken when the
                        // pointer was obtained. After that, the caller's ptrObject holds the only
                        // reference this call adds.
                        Marshal.Release(unknownObj);
                        return result;
                    });
            }
            

            public HRESULT LockServer(bool fLock)
            {
                return HRESULT.S_OK;
            }
        }
	}
}
