/*
 * Contract for a process-local cache provider: keyed set, get and remove, plus listing or removing
 * keys by pattern.
 */
using System;
using System.Collections.Generic;

namespace EasyCaching
{
    public interface IMemoryCacheProvider: IBaseCacheProvider
    {
        void SetCache<T>(string key, T data, DateTime? timeExpire = null);

        object GetCache(string key);

        IEnumerable<string> GetCacheByPattern(string pattern = null);

        void RemoveCache(string key);

        void RemoveCacheByPattern(string pattern);
    }
}
