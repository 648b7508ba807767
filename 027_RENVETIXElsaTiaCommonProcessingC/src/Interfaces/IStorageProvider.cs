/*
 * Defines storage that keeps protobuf messages or raw streams under string keys, with a time to
 * live and string metadata, and picks one process-wide provider for it. A connection URI selects
 * the backend: a file URI gives a FileStorageProvider rooted at its local path, and any other URI
 * gives an S3StorageProvider named by the URI host. The static Uri overloads send each call
 * through FromConnectionUri, which reuses the registered provider when it matches the URI and
 * otherwise creates and registers a new one. HasExpired reads an optional expiry entry from the
 * metadata of a loaded item.
 */
using System.Globalization;
using Google.Protobuf;
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations.Internal;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

public interface IStorageProvider : ISingletonService
{
    public const string
        LastModifiedDateKey = "renvetix-last-modified-date"; // Must only use lower-case characters, numbers and dashes e.g. renvetix-last-modified

    string ConnectionEndpoint { get; }
        
    public Task SaveAsync(string storageKey, TimeSpan timeToLive, MessageWrapper messageWrapper, Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default);
    
    public Task<Tuple<TMessage, DataSource, Dictionary<string, string>>?> LoadAsync<TMessage>(string storageKey, MessageParser<TMessage> parser, CancellationToken cancellationToken = default)
        where TMessage : IMessage<TMessage>;
    
    public Task<Dictionary<string, string>?> GetMetadataAsync(string storageKey, CancellationToken cancellationToken = default);

    public Task SaveAsync(string storageKey, TimeSpan timeToLive, Stream inputStream, Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default);

    public Task<Tuple<Stream, Dictionary<string, string>>?> LoadAsync(string storageKey, CancellationToken cancellationToken = default);

    public Task DeleteAsync(string storageKey, CancellationToken cancellationToken = default);

    public Task<IEnumerable<StorageItemMetadata>> ListAsync(string storageKeyPrefix, CancellationToken cancellationToken = default);
    
                                                            /// <summary>
                                                            /// Falls back to Setup when the registry holds no
                                                            /// provider; Setup returns null when the connection
                                                            /// setting is missing, is not an absolute URI, or
                                                            /// setup throws.
                                                            /// </summary>
                                                            public static IStorageProvider Global => ServiceRegistry.Global.GetSingletonService<IStorageProvider>() ?? Setup();

    /// <summary>
    /// Any exception from reading the configuration or creating the provider is logged as an error
    /// and turned into a null result rather than rethrown.
    /// </summary>
    public static IStorageProvider? Setup()
    {
        Logger logger = NLog.LogManager.GetCurrentClassLogger();
        try
        {
            string? candidate = ApplicationConfiguration.Get<ProcessingCloudConnectionConfigurationParameter>();
            if (candidate is null || !Uri.TryCreate(candidate, UriKind.Absolute, out Uri? uri))
            {
                logger.Info("Processing Cloud Connection URI is not configured.");
                return null;
            }

            return Create(uri);
        }
        catch (Exception ex)
        {
            logger.Error(ex, "Failed to setup Processing Cloud.");
        }
        return null;
    }
    
    public static IStorageProvider Create(Uri connectionUri)
    {
        Logger logger = NLog.LogManager.GetCurrentClassLogger();

        IStorageProvider service = connectionUri.IsFile switch
        {
            true  => new FileStorageProvider(connectionUri.LocalPath), 
            false => new S3StorageProvider(connectionUri.Host)
        };
        ServiceRegistry.Global.RegisterSingletonService(service);
        logger.Info("🧑‍🚀 Registered Storage Provider: {StorageProvider} for {TargetUri}", service.GetType().Name, connectionUri);
        return service;
    }
    
    /// <summary>
    /// Only S3 providers are rebuilt here, now with the authorized backend. ProcessingBucketName
    /// throws when the bucket configuration key is missing or the stage combination is unsupported.
    /// </summary>
    public static void Create(IAuthorizedBackend authorizedBackend, ProcessingRegion processingRegion)
    {
        Logger logger = NLog.LogManager.GetCurrentClassLogger();

        if (ServiceRegistry.Global.GetSingletonService<IStorageProvider>() is FileStorageProvider)
        {
            logger.Info("No authentication required for file storage provider.");
            return;
        }
            
        // Do not change provider if not necessary
        string newEndpoint = processingRegion.ProcessingBucketName(authorizedBackend);
        // An S3 provider already pointing at the computed bucket is kept as it is, so repeated
        // calls with the same backend and region register nothing.
        if (ServiceRegistry.Global.GetSingletonService<IStorageProvider>() is S3StorageProvider s3 && s3.ConnectionEndpoint == newEndpoint)
        {
            return;
        }
        
        IStorageProvider service = new S3StorageProvider(newEndpoint, authorizedBackend);
        ServiceRegistry.Global.RegisterSingletonService(service);
        logger.Info("Registered Storage Provider: {StorageProvider}", service.GetType().Name);
    }

    public static IStorageProvider FromConnectionUri(Uri connectionUri)
    {
        if (connectionUri.IsFile)
        {
            if ((Global as FileStorageProvider) is not { } fileStorageProvider || connectionUri.LocalPath.StartsWith(fileStorageProvider.ConnectionEndpoint) is false)
            {
                return IStorageProvider.Create(connectionUri);
            }
            return fileStorageProvider;
        }
            
        if ((Global as S3StorageProvider) is not { } s3StorageProvider || s3StorageProvider.ConnectionEndpoint != connectionUri.Host)
        {
            return IStorageProvider.Create(connectionUri);
        }
        return s3StorageProvider;
    }

    public static Task SaveAsync(Uri connectionUri, TimeSpan timeToLive, MessageWrapper messageWrapper, Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default)
    {
        IStorageProvider storageProvider = FromConnectionUri(connectionUri);
        return storageProvider.SaveAsync( storageKey: connectionUri.IsFile ? Path.GetFileName(connectionUri.LocalPath) : connectionUri.AbsolutePath, 
                                          timeToLive, messageWrapper, metadata, cancellationToken);
    }

    public static Task<Tuple<TMessage, DataSource, Dictionary<string, string>>?> LoadAsync<TMessage>(Uri connectionUri, MessageParser<TMessage> parser, CancellationToken cancellationToken = default)
        where TMessage : IMessage<TMessage>
    {
        IStorageProvider storageProvider = FromConnectionUri(connectionUri);
        // The full local path is the key for file URIs, and AbsolutePath, including its leading
        // slash, is the key otherwise.
        return storageProvider.LoadAsync(storageKey: connectionUri.IsFile ? connectionUri.LocalPath : connectionUri.AbsolutePath, parser, cancellationToken);
    }
    
    public static bool HasExpired<TMessage>(Tuple<TMessage, DataSource, Dictionary<string, string>>? existingResponse) where TMessage : IMessage<TMessage>
    {
        // Only a present, parseable "renvetix-expiry-date" in the exact form "yyyy-MM-dd HH:mm:ssZ"
        // can expire an item. A null response, missing key or malformed date all count as not
        // expired, e.g. "2024-01-01 12:00:00Z" is read as UTC and expires after that instant.
        if (existingResponse?.Item3 is { } metadata && metadata.TryGetValue("renvetix-expiry-date", out string? expiryDateString) is true && 
            DateTime.TryParseExact(expiryDateString, "yyyy-MM-dd HH:mm:ssZ",  CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime expiryDate) &&
            DateTime.UtcNow > expiryDate)
        {
            return true;
        }
        return false;
    }

    public static Task<Dictionary<string, string>?> GetMetadataAsync(Uri connectionUri, CancellationToken cancellationToken = default)
    {
        IStorageProvider storageProvider = FromConnectionUri(connectionUri);
        return storageProvider.GetMetadataAsync(connectionUri.IsFile ? connectionUri.LocalPath : connectionUri.AbsolutePath, cancellationToken);
    }
    
    public static Task SaveAsync(Uri connectionUri, TimeSpan timeToLive, Stream inputStream, Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default)
    {
        IStorageProvider storageProvider = FromConnectionUri(connectionUri);
        // Unlike the message overload of SaveAsync, this passes the full local path as the key for
        // a file URI.
        return storageProvider.SaveAsync(storageKey: connectionUri.IsFile ? connectionUri.LocalPath : connectionUri.AbsolutePath, timeToLive, inputStream, metadata, cancellationToken);
    }

    public static Task<Tuple<Stream, Dictionary<string, string>>?> LoadAsync(Uri connectionUri, CancellationToken cancellationToken = default)
    {
        IStorageProvider storageProvider = FromConnectionUri(connectionUri);
        return storageProvider.LoadAsync(storageKey: connectionUri.IsFile ? connectionUri.LocalPath : connectionUri.AbsolutePath, cancellationToken);
    }
}
