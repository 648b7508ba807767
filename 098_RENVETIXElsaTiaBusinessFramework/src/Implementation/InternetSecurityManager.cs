/*
 * Implements a COM Internet security manager that an embedded HTML browser calls to learn URL
 * zones, security ids and URL-action policies. Each interface call is routed through the base
 * class's Trace helper, which gets formatters for the call and its result plus the lambda that
 * does the work. URLs are trusted if AHTML.Url recognises them, if they are file URLs under
 * LibraryLocation, or if they are about:blank. Trusted URLs get the TRUSTED zone and ALLOW for a
 * few script actions, while other answers return INET_E_DEFAULT_ACTION so the default handling
 * decides. CreateDefaultManager loads a separate manager through its COM class factory.
 */
using System.Diagnostics;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    using RENVETIX.ElsaTia.Com;
    using RENVETIX.ElsaTia.Com.Com;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;
    using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html;

    using System;
    using System.Text;
    using System.Runtime.InteropServices;

    using Diagnostics = RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;



    public class InternetSecurityManager : ActiveXInterface, IInternetSecurityManager, IInternetSecurityManagerEx
    {
        /// <summary>
        /// The public parameterless constructor passes no trace coordinator to the base class.
        /// </summary>
        public InternetSecurityManager()
            : this(null)
        {
        }

        internal InternetSecurityManager(Diagnostics.ActiveXTraceCoordinator traceCoordinator)
            : base(traceCoordinator)
        {
        }

        /// <summary>
        /// The service id equals the GUID of the interface type, so a lookup by either value finds
        /// this manager.
        /// </summary>
        public static readonly Guid SID_SInternetSecurityManager =
            typeof(IInternetSecurityManager).GUID;

        public static readonly Guid SID_SInternetSecurityManagerEx =
            typeof(IInternetSecurityManagerEx).GUID;

        /// <summary>
        /// Maps a requested IID to its managed interface type. Only the two security manager
        /// interfaces resolve, and any other IID yields null.
        /// </summary>
        protected override Type GetInterfaceType(Guid iid)
        {
            if (iid == typeof(IInternetSecurityManager).GUID)
                return typeof(IInternetSecurityManager);
            if (iid == typeof(IInternetSecurityManagerEx).GUID)
                return typeof(IInternetSecurityManagerEx);

            return null;
        }

        #region Implementation of IInternetSecurityManager

        HRESULT IInternetSecurityManager.GetSecurityId(string pwszUrl, IntPtr pbSecurityId, ref Int32 pcbSecurityId, IntPtr dwReserved)
        {
            // A ref parameter cannot be captured by a lambda, so the size is copied here. The
            // finally block writes it back, so the caller sees the updated size even if Trace
            // throws.
            var securityIdSize = pcbSecurityId;
            try
            {
                return Trace(Diagnostics.Interface.IInternetSecurityManager, "GetSecurityId",
                    () => String.Format("Url: {0}, Sec.Id: {1}".NlsNeutral(), pwszUrl, PrintSecurityId(pbSecurityId, securityIdSize)),
                    hr => String.Format("Sec.Id: {0}".NlsNeutral(), PrintSecurityId(pbSecurityId, securityIdSize)),
                    () =>
                    {
                        // The buffer must be strictly larger than the id. For example, a 10-byte
                        // id needs pcbSecurityId of at least 11, and an equal size falls through
                        // to the default action.
                        if (AtlasSecurityId.Length < securityIdSize && pbSecurityId != IntPtr.Zero)
                        {
                            Marshal.Copy(AtlasSecurityId, 0, pbSecurityId, AtlasSecurityId.Length);
                            // The size reported back is the id's length, not the buffer's
                            // capacity.
                            securityIdSize = AtlasSecurityId.Length;
                            return HRESULT.S_OK;
                        }
                        // When the buffer is too small or the pointer is null, the size is
                        // returned unchanged.
                        return HRESULT.INET_E_DEFAULT_ACTION;
                    }
                );
            }
            finally
            {
                pcbSecurityId = securityIdSize;
            }
        }

        /// <summary>
        /// Formats a raw security id for trace output. Returns null for an empty size or a null
        /// pointer.
        /// </summary>
        public static string PrintSecurityId(IntPtr pbSecurityId, int pcbSecurityId)
        {
            if (pcbSecurityId <= 0 || pbSecurityId == IntPtr.Zero)
                return null;

            // Reads at most 50 bytes as ANSI text. Longer ids are cut off and get an ellipsis
            // below.
            var size = MathExtensions.AtMost(pcbSecurityId, 50);
            var id = Marshal.PtrToStringAnsi(pbSecurityId, size);

            var builder = new StringBuilder(size + 7);
            foreach (var c in id)
            {
                // Characters 0 to 9 become a backslash plus their decimal code, so a tab (9)
                // prints as \9. Other control characters and anything above '~' print as '?'.
                if (c <= '\x09')
                    builder.Append('\\' + ((byte)c).ToString());
                else if (c < '\x20')
                    builder.Append('?');
                else if (c > '\x7E')
                    builder.Append('?');
                else
                    builder.Append(c);
            }

            if (pcbSecurityId > 50)
                builder.Append("...".NlsNeutral());

            return builder.ToString();
        }

        HRESULT IInternetSecurityManager.GetSecuritySite(out IInternetSecurityMgrSite ppSite)
        {
            // No site is kept. The out value is null and the call leaves the decision to the
            // default action.
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "GetSecuritySite", (Func<string>)null, out ppSite,
                (out IInternetSecurityMgrSite site) =>
                {
                    site = null;
                    return DefaultAction();
                }
            );
        }

        HRESULT IInternetSecurityManager.GetZoneMappings(UrlZone dwZone, out System.Runtime.InteropServices.ComTypes.IEnumString ppenumString, int dwFlags)
        {
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "GetZoneMappings",
                () => String.Format("Zone: {0}, Flags: {1}".NlsNeutral(), dwZone, dwFlags), out ppenumString,
                (out System.Runtime.InteropServices.ComTypes.IEnumString strings) =>
                {
                    strings = null;
                    return DefaultAction();
                }
            );
        }

        /// <summary>
        /// The format string prints the flags before the URL, even though the URL is passed first.
        /// </summary>
        HRESULT IInternetSecurityManager.MapUrlToZone(string pwszUrl, out UrlZone pdwZone, MapUrlToZone dwFlags)
        {
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "MapUrlToZone",
                () => String.Format("MapToZone: {1}, Url: {0}".NlsNeutral(), pwszUrl, dwFlags),
                (result, hr) => String.Format("Zone: {0}".NlsNeutral(), result), out pdwZone,
                (out UrlZone zone) =>
                {
                    // A trusted URL ends the call with S_OK and the TRUSTED zone. Otherwise the
                    // out value is UNTRUSTED, but the returned INET_E_DEFAULT_ACTION tells the
                    // caller to work out the zone itself.
                    if (IsAtlasTrustedUrl(pwszUrl))
                    {
                        zone = UrlZone.TRUSTED;
                        return HRESULT.S_OK;
                    }
                    zone = UrlZone.UNTRUSTED;
                    return DefaultAction();
                }
            );
        }

        HRESULT IInternetSecurityManager.ProcessUrlAction(string pwszUrl, UrlAction dwAction, IntPtr pPolicy, int cbPolicy, IntPtr pContext, int cbContext, PUAF dwFlags, int dwReserved)
        {
            // The policy buffer is read before and after the work lambda, so the trace shows both
            // the incoming and the written policy.
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "ProcessUrlAction",
                () => String.Format("Action: {1}, Policy: {2}, Url: {0}".NlsNeutral(), pwszUrl, dwAction, ReadPolicy(pPolicy, cbPolicy)),
                hr => String.Format("Policy: {0}".NlsNeutral(), ReadPolicy(pPolicy, cbPolicy)),
                () =>
                {
                    var policy = GetUrlActionPolicy(pwszUrl, dwAction, dwFlags);
                    return UsePolicy(pPolicy, cbPolicy, policy);
                }
            );
        }

        HRESULT IInternetSecurityManager.QueryCustomPolicy(string pwszUrl, ref Guid guidKey, IntPtr ppPolicy, out int pcbPolicy, IntPtr pContext, int cbContext, int dwReserved)
        {
            // The ref Guid is copied because the trace lambda cannot capture a ref parameter.
            var key = guidKey;
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "QueryCustomPolicy",
                () => String.Format("Url: {0}, Key: {1}".NlsNeutral(), pwszUrl, key), out pcbPolicy,
                (out int policy) =>
                {
                    policy = 0;
                    return DefaultAction();
                }
            );
        }

        /// <summary>
        /// The given site is ignored; only the call is traced.
        /// </summary>
        HRESULT IInternetSecurityManager.SetSecuritySite(IInternetSecurityMgrSite pSite)
        {
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "SetSecuritySite", (Func<string>)null,
                () => DefaultAction()
            );
        }

        /// <summary>
        /// Zone mappings are not stored; only the call is traced.
        /// </summary>
        HRESULT IInternetSecurityManager.SetZoneMapping(UrlZone dwZone, string lpszPattern, SZM_FLAGS dwFlags)
        {
            return Trace(Diagnostics.Interface.IInternetSecurityManager, "SetZoneMapping",
                () => String.Format("Zone: {0}, Pattern: {1}, Flags: {2}".NlsNeutral(), dwZone, lpszPattern, dwFlags),
                () => DefaultAction()
            );
        }

        private HRESULT DefaultAction()
        {
            return HRESULT.INET_E_DEFAULT_ACTION;
        }

        #endregion

        #region Implementation of IInternetSecurityManagerEx

        /// <summary>
        /// The Ex methods forward through the base interface, so their traces are tagged as
        /// IInternetSecurityManager calls.
        /// </summary>
        HRESULT IInternetSecurityManagerEx.SetSecuritySite(IInternetSecurityMgrSite pSite)
        {
            return (this as IInternetSecurityManager).SetSecuritySite(pSite);
        }

        HRESULT IInternetSecurityManagerEx.GetSecuritySite(out IInternetSecurityMgrSite ppSite)
        {
            return (this as IInternetSecurityManager).GetSecuritySite(out ppSite);
        }

        HRESULT IInternetSecurityManagerEx.MapUrlToZone(string pwszUrl, out UrlZone pdwZone, MapUrlToZone dwFlags)
        {
            return (this as IInternetSecurityManager).MapUrlToZone(pwszUrl, out pdwZone, dwFlags);
        }

        HRESULT IInternetSecurityManagerEx.GetSecurityId(string pwszUrl, IntPtr pbSecurityId, ref Int32 pcbSecurityId, IntPtr dwReserved)
        {
            return (this as IInternetSecurityManager).GetSecurityId(pwszUrl, pbSecurityId, ref pcbSecurityId, dwReserved);
        }

        HRESULT IInternetSecurityManagerEx.ProcessUrlAction(string pwszUrl, UrlAction dwAction, IntPtr pPolicy, Int32 cbPolicy, IntPtr pContext, Int32 cbContext, PUAF dwFlags, Int32 dwReserved)
        {
            return (this as IInternetSecurityManager).ProcessUrlAction(pwszUrl, dwAction,
                pPolicy, cbPolicy, pContext, cbContext, dwFlags, dwReserved);
        }

        HRESULT IInternetSecurityManagerEx.QueryCustomPolicy(string pwszUrl, ref Guid guidKey, IntPtr ppPolicy, out Int32 pcbPolicy, IntPtr pContext, Int32 cbContext, Int32 dwReserved)
        {
            return (this as IInternetSecurityManager).QueryCustomPolicy(pwszUrl, ref guidKey, ppPolicy, out pcbPolicy, pContext, cbContext, dwReserved);
        }

        HRESULT IInternetSecurityManagerEx.SetZoneMapping(UrlZone dwZone, string lpszPattern, SZM_FLAGS dwFlags)
        {
            return (this as IInternetSecurityManager).SetZoneMapping(dwZone, lpszPattern, dwFlags);
        }

        HRESULT IInternetSecurityManagerEx.GetZoneMappings(UrlZone dwZone, out System.Runtime.InteropServices.ComTypes.IEnumString ppenumString, Int32 dwFlags)
        {
            return (this as IInternetSecurityManager).GetZoneMappings(dwZone, out ppenumString, dwFlags);
        }

        HRESULT IInternetSecurityManagerEx.ProcessUrlActionEx(string pwszUrl, UrlAction dwAction, IntPtr pPolicy, Int32 cbPolicy, IntPtr pContext, Int32 cbContext, PUAF dwFlags, Int32 dwReserved, out PUAFOUT pdwOutFlags)
        {
            return Trace(Diagnostics.Interface.IInternetSecurityManagerEx, "ProcessUrlActionEx",
                () => String.Format("Action: {1}, Policy: {2}, Url: {0}".NlsNeutral(), pwszUrl, dwAction, ReadPolicy(pPolicy, cbPolicy)),
                (flags, hr) => String.Format("Policy: {0}, Flags: {1}".NlsNeutral(), ReadPolicy(pPolicy, cbPolicy), flags), out pdwOutFlags,
                (out PUAFOUT outFlags) =>
                {
                    // No output flags are ever set beyond DEFAULT. The policy logic is the same as
                    // in ProcessUrlAction.
                    outFlags = PUAFOUT.DEFAULT;
                    var policy = GetUrlActionPolicy(pwszUrl, dwAction, dwFlags);
                    return UsePolicy(pPolicy, cbPolicy, policy);
                }
            );
        }

        #endregion

        /// <summary>
        /// Only script running, data binding and the XSS filter action can be decided here, and
        /// only as ALLOW for a trusted URL. Every other case returns null, which makes UsePolicy
        /// answer with the default action.
        /// </summary>
        private UrlPolicy? GetUrlActionPolicy(string url, UrlAction action, PUAF flags)
        {
            switch (action)
            {
                case UrlAction.SCRIPT_RUN:
                case UrlAction.FEATURE_DATA_BINDING:
                case UrlAction.SCRIPT_XSSFILTER:
                    if (IsAtlasTrustedUrl(url))
                        return UrlPolicy.ALLOW;
                    break;
            }
            return null;
        }

        private HRESULT UsePolicy(IntPtr/*PBYTE*/ pPolicy, int cbPolicy, UrlPolicy? policy)
        {
            // The policy is a 32-bit value, so it needs a buffer of at least 4 bytes. With
            // cbPolicy of 2, even a trusted URL gets the default action.
            if (policy.HasValue && cbPolicy >= 4 && pPolicy != IntPtr.Zero)
            {
                Marshal.WriteInt32(pPolicy, (int)policy.Value); // pPolicy is Out
                return HRESULT.S_OK;
            }
            return DefaultAction();
        }

        private static UrlPolicy? ReadPolicy(IntPtr/*PBYTE*/ pPolicy, int cbPolicy)
        {
            // Used only to build trace text. A short or null buffer yields null instead of reading
            // out of range.
            if (cbPolicy < 4 || pPolicy == IntPtr.Zero)
                return null;
            return (UrlPolicy)Marshal.ReadInt32(pPolicy); // pPolicy is In
        }

        /// <summary>
        /// This value is static, so every instance shares the same library folder. A null or empty
        /// value turns off trust for file URLs.
        /// </summary>
        public static string LibraryLocation { get; set; }

        private bool IsAtlasTrustedUrl(string url)
        {
            if (AHTML.Url.IsAtlasUrl(url))
                return true;

            if (url != null && url.StartsWith("file://".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
            {
                // CoInternetParseUrl turns the file URL into a local path, which may be null if
                // parsing fails.
                var path = Internals.NativeMethods.CoInternetParseUrl(url, ParseAction.PathFromUrl, 0);
                // Both paths are made absolute and the folder is closed with a separator, so only
                // files inside the folder match. Case is ignored.
                var library = LibraryLocation;
                if (path != null && !String.IsNullOrEmpty(library)
                    && IsPathUnderFolder(path, library))
                    return true;
            }

            // Only the exact text about:blank matches, ignoring case; any fragment or query breaks
            // the match.
            if (url != null && url.Equals("about:blank".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }

        /// <summary>
        /// True when the absolute form of path lies inside the absolute form of folder. A path
        /// that cannot be resolved is not inside.
        /// </summary>
        private static bool IsPathUnderFolder(string path, string folder)
        {
            try
            {
                var fullPath = System.IO.Path.GetFullPath(path);
                // A folder of C:\Lib or C:\Lib\ becomes C:\Lib\. C:\Lib\a.html then matches, but
                // C:\Library\a.html does not.
                var root = System.IO.Path.GetFullPath(folder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                    + System.IO.Path.DirectorySeparatorChar;
                return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // GetFullPath throws on malformed or unsupported paths, and such a path counts as
                // outside the folder.
                return false;
            }
        }

        /// <summary>
        /// Built once from AHTML.Url.SecurityId with ASCII encoding, so any non-ASCII character in
        /// it becomes '?'.
        /// </summary>
        private static readonly byte[] AtlasSecurityId = Encoding.ASCII.GetBytes(AHTML.Url.SecurityId);

        /// <summary>
        /// Asks COM for the class factory of a fixed class id, in process, then creates an instance
        /// for the IInternetSecurityManager IID. Any failing HRESULT is thrown through
        /// ThrowIfFailed.
        /// </summary>
        public static IInternetSecurityManager CreateDefaultManager()
        {
            var clsid = new Guid(0x7B8A2D94, 0x0AC9, 0x11D1, 0x89, 0x6C, 0x00, 0xC0, 0x4F, 0xB6, 0xBF, 0xC4);
            var iid = typeof(IClassFactory).GUID;

            HRESULT hr;
            IClassFactory classFactory;

            hr = RENVETIX.ElsaTia.Com.NativeMethods.CoGetClassObject(ref clsid, CLSCTX.INPROC_SERVER, IntPtr.Zero, ref iid, out classFactory);
            hr.ThrowIfFailed();

            IntPtr unk;
            hr = classFactory.CreateInstance(IntPtr.Zero, typeof(IInternetSecurityManager).GUID, out unk);

            try
            {
                hr.ThrowIfFailed();

                // A success code with a null pointer still counts as failure and raises
                // InvalidOperationException.
                if (hr.Succeeded && unk != IntPtr.Zero)
                    return (IInternetSecurityManager)Marshal.GetObjectForIUnknown(unk);

                throw new InvalidOperationException();
            }
            finally
            {
                // Releases the raw reference from CreateInstance on every path, including a throw.
                // GetObjectForIUnknown holds its own reference, so the returned wrapper stays
                // valid.
                if (unk != IntPtr.Zero)
                    Marshal.Release(unk);
            }
        }
    }
}
