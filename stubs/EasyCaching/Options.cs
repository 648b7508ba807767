// Stand-in for the options and registrations of the EasyCaching providers that no registry serves
// (EasyCaching.InMemory, .Disk, .Redis, .Serialization.SystemTextJson) and of EasyCompressor's LZ4
// compressor: only what 064's CacheService calls.
using System;
using System.Linq;
using System.Text.Json;
using EasyCaching.Core;
using EasyCaching.Core.Configurations;
using EasyCaching.Core.Serialization;
using EasyCaching.Stores;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using StackExchange.Redis;

namespace EasyCaching.InMemory
{
    /// <summary>Options of the memory store.</summary>
    public class InMemoryCachingOptions
    {
        /// <summary>Seconds between scans for expired entries (entries are also dropped when read).</summary>
        public int ExpirationScanFrequency { get; set; } = 60;
    }

    /// <summary>Options of the memory provider.</summary>
    public class InMemoryOptions : BaseProviderOptions
    {
        public InMemoryCachingOptions DBConfig { get; set; } = new();
    }
}

namespace EasyCaching.Disk
{
    /// <summary>Options of the disk store.</summary>
    public class DiskDbOptions
    {
        /// <summary>The folder that holds the cache files.</summary>
        public string BasePath { get; set; } = "";
    }

    /// <summary>Options of the disk provider.</summary>
    public class DiskOptions : BaseProviderOptions
    {
        public DiskDbOptions DBConfig { get; set; } = new();
    }
}

namespace EasyCaching.Redis
{
    /// <summary>Options of the Redis connection.</summary>
    public class RedisDBOptions : BaseRedisOptions
    {
        /// <summary>The Redis database number.</summary>
        public int Database { get; set; }
    }

    /// <summary>Options of the Redis provider.</summary>
    public class RedisOptions : BaseProviderOptions
    {
        public RedisDBOptions DBConfig { get; set; } = new();
    }
}

namespace EasyCaching.Serialization.SystemTextJson
{
    /// <summary>Serializes cache values as UTF-8 JSON with System.Text.Json.</summary>
    public sealed class DefaultJsonSerializer : IEasyCachingSerializer
    {
        public DefaultJsonSerializer(string name) => Name = name;

        public string Name { get; }

        public byte[] Serialize<T>(T value) => JsonSerializer.SerializeToUtf8Bytes(value);

        public T Deserialize<T>(byte[] bytes) => JsonSerializer.Deserialize<T>(bytes)!;

        public object Deserialize(byte[] bytes, Type type) => JsonSerializer.Deserialize(bytes, type)!;

        public ArraySegment<byte> SerializeObject(object obj) => new(JsonSerializer.SerializeToUtf8Bytes(new ObjectEnvelope(obj.GetType().AssemblyQualifiedName!, JsonSerializer.SerializeToElement(obj, obj.GetType()))));

        public object DeserializeObject(ArraySegment<byte> value)
        {
            var envelope = JsonSerializer.Deserialize<ObjectEnvelope>(value.AsSpan())!;
            return envelope.Value.Deserialize(Type.GetType(envelope.Type, true)!)!;
        }

        private sealed record ObjectEnvelope(string Type, JsonElement Value);
    }
}

namespace EasyCompressor
{
    /// <summary>Stands in for EasyCompressor's LZ4 compressor; registered, and used by no caller here.</summary>
    public sealed class LZ4Compressor
    {
        /// <summary>The compressor's registration name.</summary>
        public string Name { get; } = "lz4";
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    using EasyCaching.Disk;
    using EasyCaching.InMemory;
    using EasyCaching.Redis;
    using EasyCaching.Serialization.SystemTextJson;
    using EasyCompressor;

    /// <summary>Registers the stand-in providers and serializer on EasyCaching's options.</summary>
    public static class EasyCachingStandInOptionsExtensions
    {
        private sealed class Extension(Action<IServiceCollection> addServices) : IEasyCachingOptionsExtension
        {
            public void AddServices(IServiceCollection services) => addServices(services);
        }

        private static IEasyCachingSerializer SerializerOf(IServiceProvider provider, string? name)
            => provider.GetServices<IEasyCachingSerializer>().FirstOrDefault(s => s.Name == name)
               ?? new DefaultJsonSerializer(name ?? "json");

        private static void AddProvider(IServiceCollection services, string name, CachingProviderType type, bool distributed, string? serializerName, Func<IKeyValueStore> store)
        {
            // The factory that hands out the providers by name, as each provider package registers it.
            services.TryAddSingleton<IEasyCachingProviderFactory, DefaultEasyCachingProviderFactory>();
            services.AddSingleton<IEasyCachingProvider>(provider =>
                new KeyValueCachingProvider(name, type, distributed, store(), SerializerOf(provider, serializerName)));
        }

        /// <summary>A provider that keeps its entries in memory.</summary>
        public static EasyCachingOptions UseInMemory(this EasyCachingOptions options, Action<InMemoryOptions> configure, string name = "DefaultInMemory")
        {
            var inMemoryOptions = new InMemoryOptions();
            configure(inMemoryOptions);
            options.RegisterExtension(new Extension(services =>
                AddProvider(services, name, CachingProviderType.InMemory, false, inMemoryOptions.SerializerName, () => new MemoryStore())));
            return options;
        }

        /// <summary>A provider that keeps its entries as files in <see cref="DiskDbOptions.BasePath"/>.</summary>
        public static EasyCachingOptions UseDisk(this EasyCachingOptions options, Action<DiskOptions> configure, string name = "DefaultDisk")
        {
            var diskOptions = new DiskOptions();
            configure(diskOptions);
            options.RegisterExtension(new Extension(services =>
                AddProvider(services, name, CachingProviderType.Disk, false, diskOptions.SerializerName, () => new DiskStore(diskOptions.DBConfig.BasePath))));
            return options;
        }

        /// <summary>A provider that keeps its entries on the Redis server that the options name.</summary>
        public static EasyCachingOptions UseRedis(this EasyCachingOptions options, Action<RedisOptions> configure, string name = "DefaultRedis")
        {
            var redisOptions = new RedisOptions();
            configure(redisOptions);
            options.RegisterExtension(new Extension(services =>
                AddProvider(services, name, CachingProviderType.Redis, true, redisOptions.SerializerName, () =>
                {
                    var db = redisOptions.DBConfig;
                    var configuration = new ConfigurationOptions
                    {
                        ConnectTimeout = db.ConnectionTimeout,
                        Ssl = db.IsSsl,
                        AllowAdmin = db.AllowAdmin,
                        AbortOnConnectFail = db.AbortOnConnectFail,
                        DefaultDatabase = db.Database,
                        User = db.Username,
                        Password = db.Password
                    };
                    foreach (var endPoint in db.Endpoints) configuration.EndPoints.Add(endPoint.Host, endPoint.Port);
                    return new RedisStore(configuration);
                })));
            return options;
        }

        /// <summary>Registers the System.Text.Json serializer under the given name.</summary>
        public static EasyCachingOptions WithSystemTextJson(this EasyCachingOptions options, string name = "json")
        {
            options.RegisterExtension(new Extension(services => services.AddSingleton<IEasyCachingSerializer>(new DefaultJsonSerializer(name))));
            return options;
        }

        /// <summary>Registers the LZ4 compressor.</summary>
        public static IServiceCollection AddLZ4Compressor(this IServiceCollection services)
        {
            services.AddSingleton<LZ4Compressor>();
            return services;
        }
    }
}
