/*
 * Writes each startup timing event to the console as the milliseconds since the first and previous
 * events, followed by prefix and text.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Diagnostics
{
	public class ConsoleStartupTimer : StartupTimer
	{
		/// <inheritdoc />
		protected override void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent)
		{
			Console.WriteLine("@{0,7:#,###} +{1,7:#,###}: {2,-12} {3}", millisecondsSinceFirstEvent, millisecondsSinceLastEvent, prefix, txt);
		}
	}
}
