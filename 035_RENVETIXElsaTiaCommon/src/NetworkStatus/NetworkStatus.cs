/*
 * Answers whether the machine has an active network interface and whether a URL is reachable
 * through HttpHeadRequestIsReachable, running the latter on a thread-pool task so the caller can
 * await it.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Net;

namespace RENVETIX.ElsaTia.Common.NetworkStatus
{
    public static class NetworkStatus
    {
        public static async Task<bool> IsHttpGetPossible ( string url )
        {
            return await Task.Run ( ( Func<bool> ) ( () =>
            {
                if ( string.IsNullOrWhiteSpace ( url ) )
                {
                    return false;
                }

                // The local interface check runs first, so no request is attempted without an
                // active interface.
                if ( !IsNetWorkAvailable() )
                {
                    return false;
                }

                try
                {
                    return new Uri ( url ).HttpHeadRequestIsReachable();
                }
                catch
                {
                    // Any exception, including a malformed URL rejected by the Uri constructor,
                    // yields false.
                    return false;
                }
            } ) );
        }
        public static bool IsNetWorkAvailable ()
        {
            if ( NetworkInterface.GetIsNetworkAvailable() )
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach ( NetworkInterface ni in interfaces )
                {
                    // Only interfaces that are up and are neither tunnels nor loopback count.
                    if ( ( ni.OperationalStatus == OperationalStatus.Up ) && ( ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel ) && ( ni.NetworkInterfaceType != NetworkInterfaceType.Loopback ) )
                    {
                        IPv4InterfaceStatistics statistics = ni.GetIPv4Statistics();

                        // An interface also needs IPv4 traffic in both directions, so one that has
                        // not both sent and received does not count.
                        if ( ( statistics.BytesReceived > 0 ) && ( statistics.BytesSent > 0 ) )
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
