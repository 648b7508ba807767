/*
 * Contract for a Redis-backed cache provider with the same operations as the in-memory one, except
 * that reads take a target type and key listing returns Redis keys.
 */
using System;
using System.Collections.Generic;
using StackExchange.Redis;

namespace EasyCaching
{
    public interface IRedisCacheProvider: IBaseCacheProvider
    {
        void SetCache<T>(string key, T data, DateTime? timeExpire = null);

        object GetCache(string key, Type type);

        T GetCache<T>(string key, bool createInstance = false);

        IEnumerable<RedisKey> GetCacheByPattern(string pattern = null);

        void RemoveCache(string key);

        void RemoveCacheByPattern(string pattern);
    }
}
