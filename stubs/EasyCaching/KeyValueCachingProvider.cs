// Stand-in for the EasyCaching providers that no registry serves (EasyCaching.InMemory, .Disk,
// .Redis). Each provider keeps its entries as serialized bytes with an expiry in a small store
// (memory, files, Redis); this base class does the EasyCaching side on top of such a store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using EasyCaching.Core;
using EasyCaching.Core.Serialization;

namespace EasyCaching.Stores;

/// <summary>A store of byte values with an expiry, the part that differs between providers.</summary>
public interface IKeyValueStore
{
    /// <summary>The value of a key that has not expired, else null.</summary>
    byte[]? Read(string key);

    /// <summary>Writes a value that expires after the given time.</summary>
    void Write(string key, byte[] value, TimeSpan expiration);

    /// <summary>Writes a value only when the key holds none; true when it was written.</summary>
    bool TryWrite(string key, byte[] value, TimeSpan expiration);

    /// <summary>Removes a key.</summary>
    void Delete(string key);

    /// <summary>The keys that have not expired.</summary>
    IEnumerable<string> Keys();

    /// <summary>The time left before a key expires (zero when it has none).</summary>
    TimeSpan TimeToLive(string key);

    /// <summary>Removes every key.</summary>
    void Clear();

    /// <summary>The object behind the store.</summary>
    object Database { get; }
}

/// <summary>
/// An EasyCaching provider over an <see cref="IKeyValueStore"/>; values go through the serializer
/// that the provider's options name.
/// </summary>
public class KeyValueCachingProvider : EasyCachingAbstractProvider
{
    private readonly IKeyValueStore Store;
    private readonly IEasyCachingSerializer Serializer;
    private readonly string SerializerName;

    public KeyValueCachingProvider(string name, CachingProviderType type, bool distributed, IKeyValueStore store, IEasyCachingSerializer serializer)
    {
        Store = store;
        Serializer = serializer;
        SerializerName = serializer.Name;
        ProviderName = name;
        ProviderType = type;
        IsDistributedProvider = distributed;
        ProviderStats = new CacheStats();
        ProviderMaxRdSecond = 0;
    }

    private CacheValue<T> Decode<T>(byte[]? bytes)
    {
        if (bytes is null)
        {
            ProviderStats.OnMiss();
            return CacheValue<T>.NoValue;
        }
        ProviderStats.OnHit();
        return new CacheValue<T>(Serializer.Deserialize<T>(bytes), true);
    }

    public override object BaseGetDatabase() => Store.Database;
    public override bool BaseExists(string cacheKey) => Store.Read(cacheKey) is not null;
    public override Task<bool> BaseExistsAsync(string cacheKey, CancellationToken cancellationToken = default) => Task.FromResult(BaseExists(cacheKey));
    public override void BaseFlush() => Store.Clear();
    public override Task BaseFlushAsync(CancellationToken cancellationToken = default) { Store.Clear(); return Task.CompletedTask; }

    public override CacheValue<T> BaseGet<T>(string cacheKey, Func<T> dataRetriever, TimeSpan expiration)
    {
        var cached = BaseGet<T>(cacheKey);
        if (cached.HasValue) return cached;
        var value = dataRetriever();
        if (value is null) return CacheValue<T>.NoValue;
        BaseSet(cacheKey, value, expiration);
        return new CacheValue<T>(value, true);
    }

    public override CacheValue<T> BaseGet<T>(string cacheKey) => Decode<T>(Store.Read(cacheKey));

    public override IEnumerable<string> BaseGetAllKeysByPrefix(string prefix) => Store.Keys().Where(k => k.StartsWith(prefix ?? "", StringComparison.Ordinal)).ToList();
    public override Task<IEnumerable<string>> BaseGetAllKeysByPrefixAsync(string prefix, CancellationToken cancellationToken = default) => Task.FromResult(BaseGetAllKeysByPrefix(prefix));
    public override IDictionary<string, CacheValue<T>> BaseGetAll<T>(IEnumerable<string> cacheKeys) => cacheKeys.Distinct().ToDictionary(k => k, BaseGet<T>);
    public override Task<IDictionary<string, CacheValue<T>>> BaseGetAllAsync<T>(IEnumerable<string> cacheKeys, CancellationToken cancellationToken = default) => Task.FromResult(BaseGetAll<T>(cacheKeys));

    public override async Task<CacheValue<T>> BaseGetAsync<T>(string cacheKey, Func<Task<T>> dataRetriever, TimeSpan expiration, CancellationToken cancellationToken = default)
    {
        var cached = BaseGet<T>(cacheKey);
        if (cached.HasValue) return cached;
        var value = await dataRetriever();
        if (value is null) return CacheValue<T>.NoValue;
        BaseSet(cacheKey, value, expiration);
        return new CacheValue<T>(value, true);
    }

    public override Task<object> BaseGetAsync(string cacheKey, Type type, CancellationToken cancellationToken = default)
        => Task.FromResult(Store.Read(cacheKey) is { } bytes ? Serializer.Deserialize(bytes, type) : null!);

    public override Task<CacheValue<T>> BaseGetAsync<T>(string cacheKey, CancellationToken cancellationToken = default) => Task.FromResult(BaseGet<T>(cacheKey));
    public override IDictionary<string, CacheValue<T>> BaseGetByPrefix<T>(string prefix) => BaseGetAll<T>(BaseGetAllKeysByPrefix(prefix));
    public override Task<IDictionary<string, CacheValue<T>>> BaseGetByPrefixAsync<T>(string prefix, CancellationToken cancellationToken = default) => Task.FromResult(BaseGetByPrefix<T>(prefix));
    public override int BaseGetCount(string prefix = "") => BaseGetAllKeysByPrefix(prefix ?? "").Count();
    public override Task<int> BaseGetCountAsync(string prefix = "", CancellationToken cancellationToken = default) => Task.FromResult(BaseGetCount(prefix));
    public override void BaseRemove(string cacheKey) => Store.Delete(cacheKey);
    public override void BaseRemoveAll(IEnumerable<string> cacheKeys) { foreach (var key in cacheKeys) Store.Delete(key); }
    public override Task BaseRemoveAllAsync(IEnumerable<string> cacheKeys, CancellationToken cancellation = default) { BaseRemoveAll(cacheKeys); return Task.CompletedTask; }
    public override Task BaseRemoveAsync(string cacheKey, CancellationToken cancellationToken = default) { Store.Delete(cacheKey); return Task.CompletedTask; }
    public override void BaseRemoveByPrefix(string prefix) => BaseRemoveAll(BaseGetAllKeysByPrefix(prefix));
    public override Task BaseRemoveByPrefixAsync(string prefix, CancellationToken cancellationToken = default) { BaseRemoveByPrefix(prefix); return Task.CompletedTask; }

    public override void BaseRemoveByPattern(string pattern)
    {
        // EasyCaching's patterns use '*' for any run of characters.
        var regex = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$");
        BaseRemoveAll(Store.Keys().Where(k => regex.IsMatch(k)).ToList());
    }

    public override Task BaseRemoveByPatternAsync(string pattern, CancellationToken cancellationToken = default) { BaseRemoveByPattern(pattern); return Task.CompletedTask; }
    public override void BaseSet<T>(string cacheKey, T cacheValue, TimeSpan expiration) => Store.Write(cacheKey, Serializer.Serialize(cacheValue), expiration);
    public override void BaseSetAll<T>(IDictionary<string, T> values, TimeSpan expiration) { foreach (var (key, value) in values) BaseSet(key, value, expiration); }
    public override Task BaseSetAllAsync<T>(IDictionary<string, T> values, TimeSpan expiration, CancellationToken cancellationToken = default) { BaseSetAll(values, expiration); return Task.CompletedTask; }
    public override Task BaseSetAsync<T>(string cacheKey, T cacheValue, TimeSpan expiration, CancellationToken cancellationToken = default) { BaseSet(cacheKey, cacheValue, expiration); return Task.CompletedTask; }
    public override bool BaseTrySet<T>(string cacheKey, T cacheValue, TimeSpan expiration) => Store.TryWrite(cacheKey, Serializer.Serialize(cacheValue), expiration);
    public override Task<bool> BaseTrySetAsync<T>(string cacheKey, T cacheValue, TimeSpan expiration, CancellationToken cancellationToken = default) => Task.FromResult(BaseTrySet(cacheKey, cacheValue, expiration));
    public override TimeSpan BaseGetExpiration(string cacheKey) => Store.TimeToLive(cacheKey);
    public override Task<TimeSpan> BaseGetExpirationAsync(string cacheKey, CancellationToken cancellationToken = default) => Task.FromResult(BaseGetExpiration(cacheKey));

    public override ProviderInfo BaseGetProviderInfo() => new()
    {
        CacheStats = ProviderStats,
        Serializer = Serializer,
        IsDistributedProvider = IsDistributedProvider,
        EnableLogging = false,
        LockMs = 0,
        MaxRdSecond = ProviderMaxRdSecond,
        ProviderName = ProviderName,
        ProviderType = ProviderType,
        SerializerName = SerializerName,
        SleepMs = 0,
        CacheNulls = false
    };
}
