/*
 * Reports terminal-server and remote-session details for diagnostics and telemetry. Session state,
 * user and domain come from WinForms SystemInformation, the remote flag from GetSystemMetrics, and
 * the client name, protocol and address from WTSQuerySessionInformation on the current session.
 * Each WTS query returns a native buffer that is read first and then released with WTSFreeMemory.
 * When a query fails, the matching method returns an empty string.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;
using FormsSystemInformation = System.Windows.Forms.SystemInformation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation
{
    internal class TerminalServerSupport
    {
        public static string GetInfo()
        {
            // Outside a terminal server session a fixed marker is returned and no WTS calls are
            // made.
            if (!FormsSystemInformation.TerminalServerSession) return "No TS".NlsNeutral();

            return string.Format(
                "Running in terminal server, Environment: {0} Client machine: {1} Client protocol: {2}".NlsNeutral(),
                GetEnviroment(), GetClientMachineName(), GetClientProtocol());
        }

        public static string GetTelemetryInfo()
        {
            // The telemetry form leaves out the client machine name.
            if (!FormsSystemInformation.TerminalServerSession) return "None".NlsNeutral();

            return string.Format("Environment: {0} Client protocol: {1}".NlsNeutral(), GetEnviroment(),
                GetClientProtocol());
        }

        public static string GetDomainName() => FormsSystemInformation.UserDomainName;

        public static bool IsTerminalService() => FormsSystemInformation.TerminalServerSession;

        public static string GetUserName() => FormsSystemInformation.UserName;

        public static string GetSessionID() => Process.GetCurrentProcess().SessionId.ToString();

        public static string GetClientMachineName()
        {
            var buffer = System.IntPtr.Zero;
            var machineName = string.Empty;
            var bytesReturned = 0;
            if (WTSMethods.WTSQuerySessionInformation(WTSMethods.WTS_CURRENT_SERVER_HANDLE,
                    WTSMethods.WTS_CURRENT_SESSION, WTSMethods.WTS_INFO_CLASS.WTSClientName, out buffer,
                    out bytesReturned))
            {
                // bytesReturned counts bytes and UTF-16 uses two per character, so 12 bytes give 6
                // characters, which may include the trailing NUL.
                machineName = Marshal.PtrToStringUni(buffer, bytesReturned / 2);
                WTSMethods.WTSFreeMemory(buffer);
                // When a NUL is present the last character is dropped, so "PC01" plus its
                // terminator becomes "PC01".
                if (machineName.LastIndexOf('\0') != -1)
                    machineName = machineName.Substring(0, machineName.Length - 1);
            }

            return machineName;
        }

        public static string GetClientProtocol()
        {
            var buffer = System.IntPtr.Zero;
            short protocolType = -1;
            var protocol = string.Empty;
            var bytesReturned = 0;
            if (WTSMethods.WTSQuerySessionInformation(WTSMethods.WTS_CURRENT_SERVER_HANDLE,
                    WTSMethods.WTS_CURRENT_SESSION, WTSMethods.WTS_INFO_CLASS.WTSClientProtocolType, out buffer,
                    out bytesReturned))
            {
                // The protocol type is read as a 16-bit value. The values 0, 1 and 2 map to
                // Console, ICA and RDP, and any other value gives the fallback text.
                protocolType = Marshal.ReadInt16(buffer);
                switch (protocolType)
                {
                    case WTSMethods.WTS_PROTOCOL_TYPE_CONSOLE:
                        protocol = "Console".NlsNeutral();
                        break;
                    case WTSMethods.WTS_PROTOCOL_TYPE_ICA:
                        protocol = "ICA".NlsNeutral();
                        break;
                    case WTSMethods.WTS_PROTOCOL_TYPE_RDP:
                        protocol = "RDP".NlsNeutral();
                        break;
                    default:
                        protocol = "No WTS".NlsNeutral();
                        break;
                }

                WTSMethods.WTSFreeMemory(buffer);
            }

            return protocol;
        }

        public static string GetEnviroment()
        {
            // A nonzero SM_REMOTESESSION metric means the session is remote; this check does not
            // depend on the WTS queries.
            if (NativeApi.GetSystemMetrics(SystemMetricsIndex.SM_REMOTESESSION) != 0) return "Remote".NlsNeutral();

            return "Console".NlsNeutral();
        }

        public static string GetClientIPAdress(out string szAdressFamily)
        {
            var buffer = System.IntPtr.Zero;
            var bytesReturned = 0;
            var address = string.Empty;
            var clientAddress = default(WTSMethods.WTS_CLIENT_ADDRESS);
            if (WTSMethods.WTSQuerySessionInformation(WTSMethods.WTS_CURRENT_SERVER_HANDLE,
                    WTSMethods.WTS_CURRENT_SESSION, WTSMethods.WTS_INFO_CLASS.WTSClientAddress, out buffer,
                    out bytesReturned))
            {
                clientAddress =
                    (WTSMethods.WTS_CLIENT_ADDRESS)Marshal.PtrToStructure(buffer, clientAddress.GetType());
                // Bytes 2 to 5 of the address array are written as a dotted quad, so bytes 192,
                // 168, 0 and 10 give 192.168.0.10.
                address = string.Format("{0}.{1}.{2}.{3}".NlsNeutral(), clientAddress.baAddress[2],
                    clientAddress.baAddress[3], clientAddress.baAddress[4], clientAddress.baAddress[5]);
                WTSMethods.WTSFreeMemory(buffer);
            }

            // If the query fails, the struct stays default, so the family reads 0 and comes back
            // as AF_UNSPEC with an empty address. A family not named in the enum, such as 23, is
            // returned as its bare number.
            szAdressFamily = ((WTSMethods.AddressFamily)clientAddress.nAddressFamily).ToString();
            return address;
        }
    }

    internal static class WTSMethods
    {
        /// <summary>
        /// The value -1 selects the calling process's own session, and the zero server handle
        /// selects the local server.
        /// </summary>
        internal const int WTS_CURRENT_SESSION = -1;
        internal const int WTS_PROTOCOL_TYPE_CONSOLE = 0;
        internal const int WTS_PROTOCOL_TYPE_ICA = 1;
        internal const int WTS_PROTOCOL_TYPE_RDP = 2;

        internal static readonly System.IntPtr WTS_CURRENT_SERVER_HANDLE = System.IntPtr.Zero;

        [DllImport("Wtsapi32.dll", EntryPoint = "WTSQuerySessionInformation", CharSet = CharSet.Unicode)]
        internal static extern bool WTSQuerySessionInformation(System.IntPtr hServer, int sessionId,
            WTS_INFO_CLASS wtsInfoClass, out System.IntPtr ppBuffer, out int pBytesReturned);

        [DllImport("wtsapi32.dll", EntryPoint = "WTSFreeMemory", ExactSpelling = true)]
        internal static extern void WTSFreeMemory(System.IntPtr memory);

        internal enum AddressFamily
        {
            AF_UNSPEC = 0,
            AF_INET = 2,
            AF_IPX = 6,
            AF_NETBIOS = 17
        }

        internal struct WTS_CLIENT_ADDRESS
        {
            public int nAddressFamily;

            /// <summary>
            /// The address is marshalled as an inline 20-byte array, matching the fixed-size field
            /// of the native struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] baAddress;
        }

        /// <summary>
        /// Only the three info classes queried above are declared; each number selects which piece
        /// of session data is returned.
        /// </summary>
        internal enum WTS_INFO_CLASS
        {
            WTSClientName = 10,
            WTSClientAddress = 14,
            WTSClientProtocolType = 16
        }
    }
}
