/*
 * Immutable record of one timed startup step, giving its type, text, start and duration. Two
 * static lists hold the application-level entries and the startup-action entries separately.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.Startup
{
    public class StartupTimerEntry
    {
        /// <summary>
        /// A new object compares equal only to itself, so it can serve as a unique lookup key.
        /// </summary>
        public static readonly object OpenProjectEntriesPropertyKey = new object();

        public StartupTimerEntry(string type, string text, int start, int duration)
        {
            Type = type;
            Text = text;
            Start = start;
            Duration = duration;
        }

        public string Type { get; }

        public string Text { get; }

        public int Start { get; }

        public int Duration { get; }

        public static IReadOnlyList<StartupTimerEntry> ApplicationEntries { get; set; }

        public static IReadOnlyList<StartupTimerEntry> StartupActionEntries { get; set; }
    }
}
