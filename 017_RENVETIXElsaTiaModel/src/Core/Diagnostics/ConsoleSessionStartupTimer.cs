/*
 * Prints startup timings to the console: Log writes the times since the first and the last event,
 * and PluginInitialized writes one plugin's duration.
 */
using System;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common.Diagnostics;
using static System.FormattableString;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.Core.Diagnostics
{
	/// <summary>
	/// Provides basic console-based logging capabilities
	/// </summary>
	[PublicAPI]
	public class ConsoleSessionStartupTimer : ConsoleStartupTimer, ISessionStartupTimer
	{
		protected override void Log(
			string prefix,
			string txt,
			DateTimeOffset now,
			double millisecondsSinceFirstEvent,
			double millisecondsSinceLastEvent
		)
		{
			// Milliseconds are rounded, grouped and right-aligned in seven columns, so 1234.6
			// prints as "  1,235". With "#,###", a zero prints as blanks.
			Console.WriteLine("        @{0,7:#,###} +{1,7:#,###}: {2,-12} {3}".NlsNeutral(), millisecondsSinceFirstEvent, millisecondsSinceLastEvent, prefix, txt);
		}

		public void PluginInitialized(IPlugin plugin, double millisecondsDuration)
		{
			// A null plugin prints an empty name.
			Console.WriteLine("            +{0,7:#,###}: {1}".NlsNeutral(), millisecondsDuration, plugin?.GetType()?.FullName);
		}
	}
}
