/*
 * Defines the string cache contract and builds the cache lazily from configuration. Global returns
 * the registered singleton or calls Setup. Setup returns null when the cache is disabled.
 * Otherwise a Redis connection string gives a Redis URI, a user cache directory gives a file URI
 * for the disk store, and with neither the URI is null and memory is used.
 */
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Caching.Interfaces;

public interface ICacheService : ISingletonService
{
	public static ICacheService Global
	{
		get
		{
			var untyped = ServiceRegistry.Global.GetSingletonService<ICacheService>();
			return untyped ?? Setup();
		}
	}

	/// <summary>
	/// Set before any work, so once Setup has run, later calls return null even if the first one
	/// threw.
	/// </summary>
	private static bool Checked;

	TimeSpan DefaultTimeToLive { get; set; }

	Task<string?> GetStringAsync(object keyObject, CancellationToken cancellationToken = default);

	Task SetStringAsync(
		object keyObject,
		string value,
		TimeSpan? timeToLive = null,
		CancellationToken cancellationToken = default
	);

	public static ICacheService? Setup()
	{
		if (Checked)
			return null;

		Checked = true;
		var log = NLog.LogManager.GetCurrentClassLogger();
		var disableCacheString = ApplicationConfiguration.Get<DisableCacheConfigurationParameter>();
		// Only a value that parses as true disables the cache; a missing or unparseable value
		// leaves it on.
		if (disableCacheString is not null && bool.TryParse(disableCacheString, out var isCacheDisabled) && isCacheDisabled)
		{
			log.Warn("Cache is disabled");
			return null;
		}
		Uri? connectionUri = null;
		var connectionString = ApplicationConfiguration.Get<RedisConfigurationParameter>();
		if (connectionString is not null && !string.IsNullOrWhiteSpace(connectionString))
		{
			log.Info("Registering Redis cache. Connection string: {0}", connectionString);
			// A malformed string throws here, and because Checked is already set, Setup will not
			// be attempted again.
			connectionUri = new Uri(connectionString);
		}
		else
		{
			var cacheDirectory = ApplicationEnvironment.UserCacheDirectory;
			if (cacheDirectory is not null)
			{
				log.Info("Registering local cache. Directory: {0}", cacheDirectory);
				// An absolute path produces a file URI, so CacheService picks the disk store,
				// placed in an "EasyCaching" subfolder.
				connectionUri = new Uri(Path.Combine(cacheDirectory, "EasyCaching"));
			}
		}
		var cacheService = (ICacheService)new Implementations.CacheService(connectionUri);
		ServiceRegistry.Global.RegisterSingletonService(cacheService);
		return cacheService;
	}
}
