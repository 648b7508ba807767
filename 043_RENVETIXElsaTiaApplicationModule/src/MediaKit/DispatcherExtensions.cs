/*
 * Extension reporting whether a dispatcher is unusable: null, shutdown started and shutdown
 * finished all count as shutting down.
 */
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit
{
    static class DispatcherExtensions
    {
        internal static bool IsShuttingDown(this Dispatcher self)
        {
            if ( self is null ) return true;
            if ( self.HasShutdownStarted || self.HasShutdownFinished ) return true;
            return false;
        }
    }
}
