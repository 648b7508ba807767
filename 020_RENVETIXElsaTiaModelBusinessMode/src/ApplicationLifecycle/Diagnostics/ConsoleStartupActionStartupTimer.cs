/*
 * Writes startup timing events to the console as aligned lines giving milliseconds since the first
 * and since the previous event, a prefix and text, plus a deeper-indented line per initialized
 * plugin with its duration and type name.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Diagnostics
{
    public class ConsoleStartupActionStartupTimer : ConsoleStartupTimer, IStartupActionStartupTimer
    {
        protected override void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent)
        {
            // Each number is right-aligned in seven characters with group separators; the "#,###"
            // pattern prints nothing for a zero value.
            Console.WriteLine("        @{0,7:#,###} +{1,7:#,###}: {2,-12} {3}".NlsNeutral(), millisecondsSinceFirstEvent, millisecondsSinceLastEvent, prefix, txt);
        }

        public void PluginInitialized(IPlugin plugin, double millisecondsDuration)
        {
            Console.WriteLine("            +{0,7:#,###}: {1}".NlsNeutral(), millisecondsDuration, plugin?.GetType()?.FullName);
        }
    }
}
