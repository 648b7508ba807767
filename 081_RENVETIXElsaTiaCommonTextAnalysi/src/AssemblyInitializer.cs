/*
 * Calling Load forces the static constructor to run once, which registers this assembly's
 * text-analysis services in the global service registry; Load then returns true.
 */
using NLog;

using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public static class AssemblyInitializer
	{
		static AssemblyInitializer()
		{
			if (Initialized)
			{
				return;
			}

			Initialized = true;

			ServiceRegistration.RegisterServices(ServiceRegistry.Global);
		}

		public static bool Load() => Initialized;

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private static readonly bool Initialized = false;
	}
}
