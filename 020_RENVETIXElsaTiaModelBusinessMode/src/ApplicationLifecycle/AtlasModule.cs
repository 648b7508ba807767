using System;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Threading.Tasks;
using NLog;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	/// <summary>
	/// Starts Entity Framework's initialization (its configuration and the SQLite provider services) in the
	/// background, so that the startup only waits for what is still left of it when it first needs the database.
	/// </summary>
	public static class AtlasModule
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private static readonly Lazy<Task> EfInitialization = new Lazy<Task>(() => Task.Run(InitializeEf));

		/// <summary>
		/// Starts the initialization in the background; later calls do nothing.
		/// </summary>
		public static void StartEfInitialization() => _ = EfInitialization.Value;

		/// <summary>
		/// Waits until the initialization has ended (starting it first if nothing has started it).
		/// </summary>
		public static void EnsureEfInitializationCompleted() => EfInitialization.Value.GetAwaiter().GetResult();

		private static void InitializeEf()
		{
			// Resolving the provider services loads and locks the configuration set at the program's start.
			var ProviderServices = DbConfiguration.DependencyResolver.GetService(typeof(DbProviderServices), "System.Data.SQLite");
			Log.Debug("Entity Framework initialized ({0})", ProviderServices?.GetType().Name);
		}
	}
}
