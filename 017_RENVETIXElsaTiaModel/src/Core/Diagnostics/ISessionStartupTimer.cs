/*
 * A startup timer that also records how long each plugin took to initialize.
 */
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Model.Core.Diagnostics
{
    public interface ISessionStartupTimer : IStartupTimer
    {
        void PluginInitialized(IPlugin plugin, double millisecondsDuration);
    }
}
