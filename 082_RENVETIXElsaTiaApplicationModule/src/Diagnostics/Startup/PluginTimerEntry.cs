/*
 * Immutable record of one plugin's name and initialization time, with a static, settable list in
 * which a set of such records can be published.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.Startup
{
    public class PluginTimerEntry
    {
        public static readonly object OpenProjectEntriesPropertyKey = new object();

        public PluginTimerEntry(string plugin, int initTime)
        {
            Plugin = plugin;
            InitTime = initTime;
        }

        public string Plugin { get; }

        public int InitTime { get; }

        public static IReadOnlyList<PluginTimerEntry> Entries { get; set; }
    }
}
