/*
 * Stores string values in an EasyCaching provider picked from the connection URI: no URI gives an
 * in-memory store, a file URI a disk store under its local path, and anything else Redis at the
 * URI's host and port. After the provider is built, a write/read/remove round trip checks it, and
 * on failure the factory is swapped for an in-memory one registered under the same provider name.
 * Every lookup goes through that name and a SHA-256 hash of the key's string form. Get and set
 * failures are logged and not thrown. When a global maintenance service exists, it gets the
 * provider name, an entry count and a flush command.
 */
using NLog;
using System.Security.Cryptography;
using System.Text;
using EasyCaching.Core;
using EasyCaching.Disk;
using EasyCaching.InMemory;
using EasyCaching.Redis;
using EasyCompressor;
using Microsoft.Extensions.DependencyInjection;
using RENVETIX.ElsaTia.Common.Caching.Interfaces;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Caching.Implementations;

public sealed class CacheService : ICacheService
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();
	private readonly IEasyCachingProviderFactory Factory;
	/// <summary>
	/// SetStringAsync falls back to this whenever no time-to-live is passed.
	/// </summary>
	public TimeSpan DefaultTimeToLive { get; set; } = TimeSpan.FromDays(3);

	/// <summary>
	/// Every GetCachingProvider call looks the provider up by this name, so the fallback registers
	/// under the same name to keep those lookups working.
	/// </summary>
	private readonly string CacheName;

	internal CacheService(Uri? connectionUri)
	{
		CacheName = connectionUri is null
			? "Memory"
			: connectionUri.IsFile
				? "Disk"
				: "Redis";
		// The service provider is private to this instance: the EasyCaching factory is pulled out
		// of it and nothing is added to any outer container.
		var cacheProvider = new ServiceCollection()
							.AddLZ4Compressor()
							.AddEasyCaching(option =>
							{
								if (connectionUri is null)
									option.UseInMemory(
										config => { config.DBConfig = new InMemoryCachingOptions { ExpirationScanFrequency = 10 }; },
										CacheName
									);
								else if (connectionUri.IsFile)
									option.UseDisk(
										config =>
										{
											config.DBConfig = new DiskDbOptions { BasePath = connectionUri.LocalPath };
											// "json" refers to the serializer registered by
											// WithSystemTextJson below, so the disk and Redis
											// configs depend on both names matching.
											config.SerializerName = "json";
										},
										CacheName
									);
								else
									option.UseRedis(
										config =>
										{
											config.DBConfig.ConnectionTimeout = 1000;
											config.DBConfig.Endpoints.Add(new(connectionUri.Host, connectionUri.Port));
											config.SerializerName = "json";
											config.DBConfig.IsSsl = connectionUri.Scheme == "https";
											config.DBConfig.AllowAdmin = connectionUri.Host == "localhost";
										},
										CacheName
									);
								option.WithSystemTextJson("json");
							}
			)
			.BuildServiceProvider()
			.GetService<IEasyCachingProviderFactory>();
		// GetService returns null if no factory was registered, so this turns that case into an
		// exception.
		if (cacheProvider is null)
			throw new InvalidOperationException("Could not create cache service");
		Factory = cacheProvider;
		// IntegrityCheck reads Factory, so Factory has to be assigned before the check runs.
		if (!IntegrityCheck())
		{
			//Fallback to local cache
			Log.Fatal("📚Using InMemoryCache as a fallback.");
			// Here the configured disk path or Redis endpoint is dropped, but CacheName keeps the
			// requested name, so the maintenance view still reports "Disk" or "Redis".
			var serviceProvider = new ServiceCollection()
				.AddLZ4Compressor()
				.AddEasyCaching(option =>
							option.UseInMemory(
								config =>
								{
									config.DBConfig = new InMemoryCachingOptions { ExpirationScanFrequency = 10 };
								}, CacheName
							)
				)
				.BuildServiceProvider()
				.GetService<IEasyCachingProviderFactory>();
			if (serviceProvider is null)
				throw new InvalidOperationException("Could not create cache service");
			Factory = serviceProvider;
			Log.Info("📚Using backup cache service.");
		}
		if (IMaintenanceService.Global is { } service)
			service
				.GetOrAddNodeGroup("⚗️Cache")
				.AddProperty(
					"Used Provider", () => CacheName
				)
				.AddProperty(
					"Cached values",
					() => Factory.GetCachingProvider(CacheName)?.GetCount("") is { } count
						? $"{count} entries in cache."
						: "No values cached."
				)
				.AddCommand(
					"Clear cache", _ =>
					{
						if (Factory.GetCachingProvider(CacheName) is not { } provider)
							return "No service found.";
						// Flush clears the whole provider, including entries this service did not
						// write.
						provider.Flush();
						return "Cleared";
					}
				);
	}

	/// <summary>
	/// Returns false rather than throwing, so the constructor can switch to memory; any exception
	/// from the backend also counts as a failure.
	/// </summary>
	private bool IntegrityCheck()
	{
		if (Factory.GetCachingProvider(CacheName) is not { } provider)
		{
			Log.Fatal("📚Could not get caching provider {CacheName}", CacheName);
			return false;
		}
		try
		{
			// A fresh GUID key and value cannot clash with real entries, and the one-minute expiry
			// limits any leftover if Remove is never reached.
			var key = Guid.NewGuid().ToString();
			var value = Guid.NewGuid().ToString();
			provider.Set(key, value, TimeSpan.FromMinutes(1));
			if (provider.Get<string>(key) is { Value: { } storedValue } && storedValue == value)
			{
				provider.Remove(key);
			}
			else
			{
				Log.Fatal("📚Could not set/get to {CacheName} cache.", CacheName);
				return false;
			}
			// GetCount talks to the backend as well, so a failure here also fails the check.
			var itemCount = provider.GetCount();
			Log.Info("📚{EntryCount} entries in {CacheName} cache.", itemCount, CacheName);
		}
		catch (Exception e)
		{
			Log.Fatal(e, "📚Failed to access caching provider {CacheName}", CacheName);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Any key, however long, becomes a 44-character Base64 string, because SHA-256 always yields
	/// 32 bytes.
	/// </summary>
	private static string CalculateCacheKey(string key) => Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(key)));


	/// <summary>
	/// Returns null in four cases that callers cannot tell apart: the provider is missing, ToString
	/// returns null, the key is not found, or the backend throws. Two objects with the same
	/// ToString share one entry.
	/// </summary>
	public async Task<string?> GetStringAsync(object keyObject, CancellationToken cancellationToken = default)
	{
		if (Factory.GetCachingProvider(CacheName) is not { } provider)
			return null;
		if (keyObject.ToString() is not { } key)
			return null;
		var cacheKey = CalculateCacheKey(key);
		try
		{
			if ((await provider.GetAsync<string>(cacheKey, cancellationToken))?.Value is { } value)
			{
				if (Log.IsTraceEnabled)
					Log.Trace("🩵Got cache value for key {CacheKey} / {Key}\n{Value}", cacheKey, key, value.CutToSize(100));
				return value;
			}
		}
		catch (Exception e)
		{
			Log.Warn(e, "Could not get cache value for key {CacheKey}: {Message}", cacheKey, e.Message);
		}
		if (Log.IsTraceEnabled)
			Log.Trace("💔Could not get cache value for key {CacheKey} / {Key}", cacheKey, key);
		return null;
	}

	public async Task SetStringAsync(object keyObject, string value, TimeSpan? timeToLive = null, CancellationToken cancellationToken = default)
	{
		if (Factory.GetCachingProvider(CacheName) is not { } provider)
			return;
		if (keyObject.ToString() is not { } key)
			return;
		var cacheKey = CalculateCacheKey(key);
		try
		{
			// With a null timeToLive this uses DefaultTimeToLive, which is three days unless it
			// has been changed.
			await provider.SetAsync(cacheKey, value, timeToLive ?? DefaultTimeToLive, cancellationToken);
			if (Log.IsTraceEnabled)
				Log.Trace("💚Set cache value for key {CacheKey} / {Key}", cacheKey, key);
		}
		catch (Exception e)
		{
			Log.Warn(e, "Could not set cache value for key {CacheKey}: {Message}", key, e.Message);
		}
	}
}
