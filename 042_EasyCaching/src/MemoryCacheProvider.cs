/*
 * Caches values in an IMemoryCache with an absolute expiry. Pattern lookup reads the cache's
 * non-public entry collection through reflection and keeps the keys that start with the pattern.
 * Pattern removal builds that key list first and then removes each key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Extensions.Caching.Memory;

namespace EasyCaching
{
    public class MemoryCacheProvider : BaseCacheProvider, IMemoryCacheProvider
    {
        private readonly IMemoryCache _memoryCache;

        public MemoryCacheProvider(IMemoryCache memoryCache)
        {
            _memoryCache = memoryCache;
        }

        public void SetCache<T>(string key, T data, DateTime? timeExpire = null)
        {
            if (data == null) return;
            // With no expiry given, an entry lives ExpirationMinutes from now, so one set at 10:00
            // expires at 10:20.
            timeExpire = timeExpire ?? DateTime.Now.AddMinutes(ExpirationMinutes);
            _memoryCache.Set(key, data, (DateTimeOffset)timeExpire.Value);
        }

        public object GetCache(string key)
        {
            return _memoryCache.Get(key);
        }

        public IEnumerable<string> GetCacheByPattern(string pattern = null)
        {
            var keys = new List<string>();
            var entriesCollection = typeof(MemoryCache)
                .GetProperty("EntriesCollection", BindingFlags.NonPublic | BindingFlags.Instance);

            // If the property is absent or its value is not an ICollection, an empty list is
            // returned instead of failing.
            if (!(entriesCollection?.GetValue(_memoryCache) is ICollection cacheItems)) return keys;

            foreach (var item in cacheItems)
            {
                var keyProps = item.GetType().GetProperty("Key");
                if (keyProps is null) continue;
                var key = keyProps.GetValue(item).ToString();
                    
                // A null or blank pattern keeps every key; otherwise matching is a plain prefix
                // test.
                if (string.IsNullOrWhiteSpace(pattern) || key.StartsWith(pattern))
                    keys.Add(key);
            }

            return keys;
        }

        public void RemoveCache(string key)
        {
            _memoryCache.Remove(key);
        }

        public void RemoveCacheByPattern(string pattern)
        {
            // The keys are gathered into a separate list before removal, so the loop does not walk
            // the live cache collection.
            var keys = GetCacheByPattern(pattern);
            foreach (var key in keys)
            {
                RemoveCache(key);
            }
        }
    }
}
