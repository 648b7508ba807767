/*
 * Stores values in Redis as JSON strings with a key expiry, and reads them back by deserializing
 * into a requested type. Key listing asks the server of the first configured endpoint, and pattern
 * removal deletes the matched keys one call at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using StackExchange.Redis;

namespace EasyCaching
{
    public class RedisCacheProvider : BaseCacheProvider, IRedisCacheProvider
    {
        private readonly IConnectionMultiplexer _connectionMultiplexer;

        public RedisCacheProvider(IConnectionMultiplexer connectionMultiplexer)
        {
            _connectionMultiplexer = connectionMultiplexer;
        }

        public void SetCache<T>(string key, T data, DateTime? timeExpire = null)
        {
            if (data == null) return;
            timeExpire = timeExpire ?? DateTime.Now.AddMinutes(ExpirationMinutes);

            // The value is written in one call and its expiry is set in a second; the expiry is an
            // absolute time that defaults to ExpirationMinutes from now.
            _connectionMultiplexer.GetDatabase().StringSet(key, JsonConvert.SerializeObject(data));
            _connectionMultiplexer.GetDatabase().KeyExpire(key, timeExpire);
        }

        public object GetCache(string key, Type type)
        {
            string result = _connectionMultiplexer.GetDatabase().StringGet(key);
            // A missing key reads as null, so null is returned rather than passing an empty string
            // to the deserializer.
            if (string.IsNullOrWhiteSpace(result)) return null;
            return JsonConvert.DeserializeObject(result, type);
        }

        public T GetCache<T>(string key, bool createInstance = false)
        {
            string result = _connectionMultiplexer.GetDatabase().StringGet(key);
            // For a missing key this returns a new T when createInstance is true, otherwise
            // default, for example null for a class or 0 for int.
            return string.IsNullOrWhiteSpace(result) ? createInstance ? Activator.CreateInstance<T>() : default : JsonConvert.DeserializeObject<T>(result);
        }

        public IEnumerable<RedisKey> GetCacheByPattern(string pattern = null)
        {
            // The pattern uses Redis glob syntax; null becomes "*", which lists every key on that
            // server.
            var keys = _connectionMultiplexer.GetServer(_connectionMultiplexer.GetEndPoints().First()).Keys(pattern: pattern ?? "*");
            return keys;
        }

        public void RemoveCache(string key)
        {
            _connectionMultiplexer.GetDatabase().KeyDelete(key);
        }

        public void RemoveCacheByPattern(string pattern)
        {
            var keys = GetCacheByPattern(pattern);
            foreach (var key in keys)
            {
                RemoveCache(key);
            }
        }
    }
}
