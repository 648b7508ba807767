using System.Text.Json;
using Google.Protobuf;
using NLog;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations.Internal;

public class FileStorageProvider : IStorageProvider, ISingletonService
{
    private static readonly Logger Log                = LogManager.GetCurrentClassLogger();
    private const           string MetadataExtension  = ".metadata.json";
    /// <summary>
    /// Reserved sidecar key for the TTL; caller metadata is copied in after it, so a caller entry
    /// with this key overrides the stored TTL.
    /// </summary>
    private static readonly string TimeToLiveKey      = "renvetix-time-to-live";
    /// <summary>
    /// Shared result for a missing sidecar or an unparsable TTL; both load methods treat
    /// TimeSpan.Zero as "never expires", and the metadata is null here.
    /// </summary>
    private static readonly        Tuple<TimeSpan, Dictionary<string, string>?> EmptyTimeToLive =
        new(TimeSpan.Zero, null);

    public string ConnectionEndpoint { get; init; }

    public delegate void FileStorageEventHandler(string filePath);
    /// <summary>
    /// Raised with the full payload path, only by the message overload of SaveAsync and only for
    /// keys containing "Requests/".
    /// </summary>
    public event FileStorageEventHandler? RequestFileSaved;

    /// <summary>
    /// Accepts either a directory or an existing file path. For a file, the parent directory is
    /// taken, and a path containing "Requests/" is stripped one level more, e.g.
    /// "/data/Requests/a.bin" becomes "/data/Requests" and then "/data". The resulting directory is
    /// created if missing and becomes the root.
    /// </summary>
    public FileStorageProvider(string storagePath)
    {
        if(File.Exists(storagePath))
        {
            if(storagePath.Contains("Requests/"))
            {
                storagePath = Path.GetDirectoryName(storagePath) ??
                              throw new InvalidOperationException($"Invalid path {storagePath}");
            }

            storagePath = Path.GetDirectoryName(storagePath) ??
                          throw new InvalidOperationException($"Invalid path {storagePath}");
        }

        if(!Directory.Exists(storagePath))
        {
            Directory.CreateDirectory(storagePath);
        }

        this.ConnectionEndpoint = storagePath;
    }

    /// <summary>
    /// Side effect: the parent directory of the key is created even when the caller only loads or
    /// deletes. A rooted storageKey makes Path.Combine return the key itself, which the containment
    /// check then rejects unless it lies under the root.
    /// </summary>
    private string EnsureFilePath(string storageKey)
    {
        string filePath = Path.Combine(this.ConnectionEndpoint, storageKey);

        if(!this.IsWithinStorage(filePath))
        {
            throw new InvalidOperationException($"Invalid path {filePath}");
        }

        string dirPath  = Path.GetDirectoryName(filePath) ?? throw new InvalidOperationException($"Invalid path {filePath}");

        if(!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }

        return filePath;
    }

    /// <summary>
    /// Both paths are normalized with GetFullPath before comparing, so "a/../b" resolves to "b" and
    /// is accepted, while "../etc/x" yields a relative path starting with ".." and is rejected. A
    /// relative path that is still rooted means a different drive on Windows.
    /// </summary>
    private bool IsWithinStorage(string path)
    {
        string basePath = Path.GetFullPath(this.ConnectionEndpoint);
        string relative = Path.GetRelativePath(basePath, Path.GetFullPath(path));

        return !Path.IsPathRooted(relative) &&
               relative != ".." &&
               !relative.StartsWith(".." + Path.DirectorySeparatorChar) &&
               !relative.StartsWith(".." + Path.AltDirectorySeparatorChar);
    }

    /// <summary>
    /// Overwrites any existing sidecar completely. TimeSpan.ToString uses the constant format that
    /// TimeSpan.TryParse reads back, e.g. 90 minutes is stored as "01:30:00".
    /// </summary>
    private async Task SetTimeToLive(string               storageKey,
                                     TimeSpan             timeToLive,
                                     Dictionary<string, string>? metadata            = null,
                                     CancellationToken    cancellationToken        = default)
    {
        string filePath = this.EnsureFilePath(storageKey) + MetadataExtension;

        var dictionary = new Dictionary<string, string>{ [TimeToLiveKey] = timeToLive.ToString() };

        if(metadata is not null)
        {
            foreach(var (key, value) in metadata) dictionary[key] = value;
        }

        string json = JsonSerializer.Serialize(dictionary);

        await File.WriteAllTextAsync(filePath, json, cancellationToken);
    }

    /// <summary>
    /// Returns null when the sidecar is absent, holds invalid JSON (logged with its content) or
    /// holds JSON null. The returned dictionary includes the TTL entry.
    /// </summary>
    public async Task<Dictionary<string, string>?> GetMetadataAsync(string           storageKey,
                                                                    CancellationToken cancellationToken = default)
    {
        string filePath = this.EnsureFilePath(storageKey) + MetadataExtension;

        if(!File.Exists(filePath))
        {
            return null;
        }

        string json = await File.ReadAllTextAsync(filePath, cancellationToken);
        try
        {
            var result = JsonSerializer.Deserialize<Dictionary<string, string>>(json);
            if (result is not null) return result;
        }
        catch (Exception e)
        {
            Log.Error(e, "Error deserializing metadata for {StorageKey}: {Content}", storageKey, json);
        }

        return null;
    }

    /// <summary>
    /// When a sidecar exists but has no parsable TTL, its metadata is dropped as well, because
    /// EmptyTimeToLive carries null metadata.
    /// </summary>
    private async Task<Tuple<TimeSpan, Dictionary<string, string>?>> GetTimeToLive(string              storageKey,
                                                                                   CancellationToken cancellationToken = default)
    {
        var metadata = await this.GetMetadataAsync(storageKey, cancellationToken);

        if(metadata is null)
        {
            return EmptyTimeToLive;
        }

        if(metadata.TryGetValue(TimeToLiveKey, out string? timeToLiveString) &&
           TimeSpan.TryParse(timeToLiveString, out var timeToLive))
        {
            return new Tuple<TimeSpan, Dictionary<string, string>?>(timeToLive, metadata);
        }

        return EmptyTimeToLive;
    }

    /// <summary>
    /// A null packed buffer is logged and nothing is written. The payload is written before the
    /// sidecar, and the payload's last write time is the reference for expiry.
    /// </summary>
    public async Task SaveAsync(string             storageKey,
                                TimeSpan           timeToLive,
                                MessageWrapper     messageWrapper,
                                Dictionary<string, string>? metadata           = null,
                                CancellationToken  cancellationToken = default)
    {
        string filePath = this.EnsureFilePath(storageKey);
        var    buffer   = await messageWrapper.PackAsync(cancellationToken);
        
        if(buffer == null)
        {
            Log.Fatal("Failed to pack message");
            return;
        }

        await File.WriteAllBytesAsync(filePath, buffer, cancellationToken);

        await this.SetTimeToLive(storageKey, timeToLive, metadata, cancellationToken);
        
        if(Log.IsDebugEnabled)
            Log.Debug("Saved {FilePath} with TTL {TimeToLive}", filePath, timeToLive);

        // Copied to a local so the null check and the invoke see the same handler list even if
        // subscribers change meanwhile.
        var requestFileSaved = this.RequestFileSaved;

        if(requestFileSaved is not null && storageKey.Contains("Requests/"))
        {
            if(Log.IsDebugEnabled)
                Log.Debug("Dispatching event for {FilePath}", filePath);

            // Handlers run on the thread pool but are awaited, so SaveAsync finishes only after
            // they return; the token only prevents the start.
            await Task.Run(() => requestFileSaved.Invoke(filePath), cancellationToken);
        }
    }

    /// <summary>
    /// Returns null when the payload is absent. A payload that cannot be unpacked into TMessage
    /// takes the same path as an expired one: it is logged as expired and deleted.
    /// </summary>
    public async Task<Tuple<TMessage?, DataSource, Dictionary<string, string>?>?> LoadAsync<TMessage>(string                 storageKey,
                                                                      MessageParser<TMessage> parser,
                                                                      CancellationToken cancellationToken = default)
        where TMessage : IMessage<TMessage>
    {

        string filePath = this.EnsureFilePath(storageKey);

        if(!File.Exists(filePath))
        {
            return null;
        }

        var (timeToLive, metadata) = await this.GetTimeToLive(storageKey, cancellationToken);

        // Age is compared in UTC against the payload file. With a TTL of 01:00:00, a file written
        // 45 minutes ago is loaded, while one written 61 minutes ago is expired.
        if(timeToLive == TimeSpan.Zero || DateTime.UtcNow - File.GetLastWriteTimeUtc(filePath) <= timeToLive)
        {
            var messageWrapper = await MessageWrapper.UnpackAsync<TMessage>(await File.ReadAllBytesAsync(filePath, cancellationToken), parser, null, cancellationToken);

            if(messageWrapper is not null && messageWrapper.Message is TMessage message)
            {
                // Metadata is null when the sidecar is missing or its TTL unparsable, so a fresh
                // dictionary receives the timestamp in universal sortable ("u") format.
                metadata ??= new Dictionary<string, string>();
                metadata["renvetix-last-modified-date"] = $"{File.GetLastWriteTimeUtc(filePath):u}";
                return new Tuple<TMessage?, DataSource, Dictionary<string, string>?>(message, DataSource.RemoteCache, metadata);
            }
        }

        // Only exact string matches are removed, namely the payload and its own sidecar, not files
        // sharing a prefix.
        Log.Info($"File {filePath} has expired");

        // delete all files with the same name as filePath
        string[] files = Directory
                            .EnumerateFiles(Path.GetDirectoryName(filePath) ??
                                            throw new InvalidOperationException($"Invalid path {filePath}"))
                            .Where(x => x == filePath || x == filePath + MetadataExtension)
                            .ToArray();

        foreach(string file in files)
        {
            File.Delete(file);
        }

        return null;
    }

    /// <summary>
    /// FileMode.Create truncates an existing payload, and FileShare.Read lets readers open the file
    /// during the copy. The input is copied from its current position, and unlike the message
    /// overload no event is raised.
    /// </summary>
    public async Task SaveAsync(string               storageKey,
                                TimeSpan             timeToLive,
                                Stream               inputStream,
                                Dictionary<string, string>? metadata = null,
                                CancellationToken    cancellationToken = default)
    {
        string filePath = this.EnsureFilePath(storageKey);
        await using FileStream fileStream =
            new(filePath, FileMode.Create, FileAccess.Write, FileShare.Read);

        await inputStream.CopyToAsync(fileStream, cancellationToken);
        await this.SetTimeToLive(storageKey, timeToLive, metadata, cancellationToken);

        if(Log.IsDebugEnabled)
            Log.Debug("Saved {FilePath} with TTL {TimeToLive}", filePath, timeToLive);
    }

    /// <summary>
    /// Uses the inverse of the message overload's freshness test. Content is not parsed, so only
    /// age triggers deletion. The caller owns the returned stream and must dispose it, since it
    /// holds the payload file open.
    /// </summary>
    public async Task<Tuple<Stream,Dictionary<string, string>?>?> LoadAsync(string storageKey, CancellationToken cancellationToken = default)
    {
        string filePath = this.EnsureFilePath(storageKey);

        if(!File.Exists(filePath))
        {
            return null;
        }

        var (timeToLive, metadata) = await this.GetTimeToLive(storageKey, cancellationToken);

        if(timeToLive != TimeSpan.Zero && (DateTime.UtcNow - File.GetLastWriteTimeUtc(filePath) > timeToLive))
        {
            Log.Info("File {FilePath} has expired", filePath);

            // delete all files with the same name as filePath
            var files = Directory
                            .EnumerateFiles(Path.GetDirectoryName(filePath) ??
                                            throw new InvalidOperationException($"Invalid path {filePath}"))
                            .Where(x => x == filePath || x == filePath + MetadataExtension)
                            .ToArray();

            foreach(var file in files)
            {
                File.Delete(file);
            }

            return null;
        }

        if(Log.IsDebugEnabled)
            Log.Debug("Loading {FilePath} with TTL {TimeToLive}", filePath, timeToLive);

        return new Tuple<Stream, Dictionary<string, string>?>(File.OpenRead(filePath), metadata);
    }

    /// <summary>
    /// Missing files are ignored, and the payload is deleted before its sidecar.
    /// </summary>
    public async Task DeleteAsync(string storageKey, CancellationToken cancellationToken = default)
    {
        string filePath = this.EnsureFilePath(storageKey);

        if(File.Exists(filePath))
        {
            await Task.Run(() => File.Delete(filePath), cancellationToken);
        }

        string metadataFilePath = filePath + MetadataExtension;
        if(File.Exists(metadataFilePath))
        {
            await Task.Run(() => File.Delete(metadataFilePath), cancellationToken);
        }
    }

    /// <summary>
    /// The prefix is only checked for staying inside the root. Files are found by a "prefix*"
    /// pattern using the default non-recursive search, and sidecars and names starting with '.' are
    /// excluded before mapping to StorageItemMetadata.
    /// </summary>
    public async Task<IEnumerable<StorageItemMetadata>> ListAsync(string             storageKeyPrefix,
                                                                  CancellationToken cancellationToken = default)
    {
        string prefixPath = Path.Combine(this.ConnectionEndpoint, storageKeyPrefix);

        if(!this.IsWithinStorage(prefixPath))
        {
            throw new InvalidOperationException($"Invalid path {prefixPath}");
        }

        return await Task.Run(() => Directory.EnumerateFiles(this.ConnectionEndpoint, $"{storageKeyPrefix}*").Where(
                                                                 filePath => !filePath.EndsWith(MetadataExtension) &&
                                                                             !Path.GetFileName(filePath).StartsWith('.'))
                                             .Select(StorageItemMetadata.FromFilePath),
                         cancellationToken);
    }
}
