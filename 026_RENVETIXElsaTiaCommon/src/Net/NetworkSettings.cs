/*
 * Holds one process-wide proxy host and port, which Initialize sets.
 */
namespace RENVETIX.ElsaTia.Common.Net
{
    public static class NetworkSettings
    {
        public static string ProxyName { get; private set; }

        public static int ProxyPort { get; private set; }

        /// <summary>
        /// A proxy counts only when it has both a non-empty name and a non-zero port.
        /// </summary>
        public static bool HasProxy => !string.IsNullOrEmpty(ProxyName) && ProxyPort != 0;

        public static void Initialize(string proxyName, int proxyPort)
        {
            ProxyName = proxyName;
            ProxyPort = proxyPort;
        }
    }
}
