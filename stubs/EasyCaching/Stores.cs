// Stand-in stores of the EasyCaching providers that no registry serves: memory, files on disk, and
// a Redis server (through the served StackExchange.Redis).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using StackExchange.Redis;

namespace EasyCaching.Stores;

/// <summary>Entries in memory; expired entries are dropped when read or scanned.</summary>
public sealed class MemoryStore : IKeyValueStore
{
    private readonly ConcurrentDictionary<string, (byte[] Value, DateTime ExpiresAt)> Entries = new();

    public object Database => Entries;

    public byte[]? Read(string key)
    {
        if (!Entries.TryGetValue(key, out var entry)) return null;
        if (entry.ExpiresAt > DateTime.UtcNow) return entry.Value;
        Entries.TryRemove(key, out _);
        return null;
    }

    public void Write(string key, byte[] value, TimeSpan expiration) => Entries[key] = (value, DateTime.UtcNow + expiration);

    public bool TryWrite(string key, byte[] value, TimeSpan expiration)
    {
        if (Read(key) is not null) return false;
        return Entries.TryAdd(key, (value, DateTime.UtcNow + expiration));
    }

    public void Delete(string key) => Entries.TryRemove(key, out _);

    public IEnumerable<string> Keys() => Entries.Keys.Where(k => Read(k) is not null).ToList();

    public TimeSpan TimeToLive(string key) => Entries.TryGetValue(key, out var entry) && entry.ExpiresAt > DateTime.UtcNow ? entry.ExpiresAt - DateTime.UtcNow : TimeSpan.Zero;

    public void Clear() => Entries.Clear();
}

/// <summary>Entries as files in a folder: one file per key (named by the key's hash) holding the key, the expiry and the value.</summary>
public sealed class DiskStore : IKeyValueStore
{
    private readonly string BasePath;

    public DiskStore(string basePath)
    {
        BasePath = basePath;
        Directory.CreateDirectory(BasePath);
    }

    public object Database => BasePath;

    private sealed record Entry(string Key, DateTime ExpiresAt, byte[] Value);

    private string FileOf(string key) => Path.Combine(BasePath, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key))) + ".cache");

    private static Entry? Load(string file)
    {
        try
        {
            return File.Exists(file) ? JsonSerializer.Deserialize<Entry>(File.ReadAllBytes(file)) : null;
        }
        catch (IOException)
        {
            return null;
        }
    }

    public byte[]? Read(string key)
    {
        var file = FileOf(key);
        if (Load(file) is not { } entry) return null;
        if (entry.ExpiresAt > DateTime.UtcNow) return entry.Value;
        File.Delete(file);
        return null;
    }

    public void Write(string key, byte[] value, TimeSpan expiration) => File.WriteAllBytes(FileOf(key), JsonSerializer.SerializeToUtf8Bytes(new Entry(key, DateTime.UtcNow + expiration, value)));

    public bool TryWrite(string key, byte[] value, TimeSpan expiration)
    {
        if (Read(key) is not null) return false;
        Write(key, value, expiration);
        return true;
    }

    public void Delete(string key) => File.Delete(FileOf(key));

    public IEnumerable<string> Keys() => Directory.GetFiles(BasePath, "*.cache").Select(Load)
        .Where(e => e is not null && e.ExpiresAt > DateTime.UtcNow).Select(e => e!.Key).ToList();

    public TimeSpan TimeToLive(string key) => Load(FileOf(key)) is { } entry && entry.ExpiresAt > DateTime.UtcNow ? entry.ExpiresAt - DateTime.UtcNow : TimeSpan.Zero;

    public void Clear()
    {
        foreach (var file in Directory.GetFiles(BasePath, "*.cache")) File.Delete(file);
    }
}

/// <summary>Entries in a Redis database; Redis expires them itself.</summary>
public sealed class RedisStore : IKeyValueStore
{
    private readonly Lazy<ConnectionMultiplexer> LazyConnection;

    /// <summary>Connects on first use, so an unreachable server fails the first call, not the registration.</summary>
    public RedisStore(ConfigurationOptions options) => LazyConnection = new Lazy<ConnectionMultiplexer>(() => ConnectionMultiplexer.Connect(options));

    private ConnectionMultiplexer Connection => LazyConnection.Value;

    private IDatabase Db => Connection.GetDatabase();

    public object Database => Db;

    public byte[]? Read(string key) => Db.StringGet(key) is { IsNull: false } value ? (byte[]?) value : null;

    public void Write(string key, byte[] value, TimeSpan expiration) => Db.StringSet(key, value, expiration);

    public bool TryWrite(string key, byte[] value, TimeSpan expiration) => Db.StringSet(key, value, expiration, When.NotExists);

    public void Delete(string key) => Db.KeyDelete(key);

    public IEnumerable<string> Keys() => Connection.GetServers().SelectMany(s => s.Keys(Db.Database)).Select(k => (string) k!).ToList();

    public TimeSpan TimeToLive(string key) => Db.KeyTimeToLive(key) ?? TimeSpan.Zero;

    public void Clear()
    {
        // Flushing needs the admin commands, which the options allow only for a local server.
        foreach (var server in Connection.GetServers()) server.FlushDatabase(Db.Database);
    }
}
