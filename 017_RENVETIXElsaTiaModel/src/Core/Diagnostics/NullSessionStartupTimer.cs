/*
 * Session startup timer that ignores plugin-initialization reports and inherits everything else
 * from NullStartupTimer; Default is a shared instance.
 */
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Model.Core.Diagnostics
{
    public class NullSessionStartupTimer : NullStartupTimer, ISessionStartupTimer
    {
        public static readonly NullSessionStartupTimer Default = new NullSessionStartupTimer();

        public void PluginInitialized(IPlugin plugin, double millisecondsDuration)
        {
            // no-op
        }
    }
}
