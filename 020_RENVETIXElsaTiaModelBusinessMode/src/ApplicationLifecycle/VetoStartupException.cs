/*
 * Exception that stops application startup; StartupAction throws it with both flags false when
 * locking or plugin initialization fails. Each constructor stores the exit-silently and restart
 * flags for whoever catches it, next to the usual message and inner exception.
 */
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	public class VetoStartupException : Exception
	{
		public bool ExitSilently { get; }
		public bool RestartApp { get; }
		public VetoStartupException(bool exitSilently = false, bool restartApp = false)
		{
			this.ExitSilently = exitSilently;
			this.RestartApp = restartApp;
		}
		public VetoStartupException(string message, bool exitSilently = false, bool restartApp = false)
			: base(message)
		{
			this.ExitSilently = exitSilently;
			this.RestartApp = restartApp;
		}

		public VetoStartupException(string message, Exception inner, bool exitSilently = false, bool restartApp = false)
			: base(message, inner)
		{
			this.ExitSilently = exitSilently;
			this.RestartApp = restartApp;
		}
	}
}
