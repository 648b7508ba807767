/*
 * Memoizes a service's results in a per-instance memory cache keyed by the parameters; the sealed
 * InternalExecute returns a cached result or runs InternalExecuteOverride and stores it, recording
 * which happened in LastResultFromCache.
 */
using System;
using Microsoft.Extensions.Caching.Memory;

namespace RENVETIX.ElsaTia.Common.Services
{
	public abstract class CacheableServiceBase<TParameters, TResult> : ServiceBase<TParameters, TResult> where TParameters : IEquatable<TParameters>
	{
		public bool LastResultFromCache { get; internal set; }

		readonly IMemoryCache Cache = new MemoryCache(new MemoryCacheOptions());

		public int CacheItemTimeToLiveInSeconds { get; set; } = 120;

		protected sealed override TResult InternalExecute(TParameters parameters)
		{
			lock (Cache)
			{
				if (Cache.TryGetValue(parameters, out TResult result))
				{
					LastResultFromCache = true;
					return result;
				}

				LastResultFromCache = false;
				result = InternalExecuteOverride(parameters);
				// Sliding expiration, so each cache hit restarts the window (120 seconds by
				// default); the setting is read at each store.
				var cacheEntryOptions = new MemoryCacheEntryOptions().SetSlidingExpiration(TimeSpan.FromSeconds(CacheItemTimeToLiveInSeconds));
				Cache.Set(parameters, result, cacheEntryOptions);
				return result;
			}
		}

		protected abstract TResult InternalExecuteOverride(TParameters parameters);
	}
}
