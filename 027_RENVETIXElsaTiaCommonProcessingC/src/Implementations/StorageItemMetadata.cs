/*
 * Describes one stored item by URI, size, UTC creation and modification times, and optional
 * metadata. Identity rests on the URI alone, and the metadata can be loaded lazily into a new
 * copy.
 */
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;

public readonly record struct StorageItemMetadata(Uri Uri, long Size, DateTime Created, DateTime LastModified, Dictionary<string, string>? Metadata = null)
{
    public static StorageItemMetadata FromFilePath(string filePath)
    {
        var fileInfo = new FileInfo(filePath);
        return new StorageItemMetadata(new Uri(filePath), fileInfo.Length, fileInfo.CreationTimeUtc, fileInfo.LastWriteTimeUtc);
    }

    /// <summary>
    /// The last path segment, for example "b.bin" for a URI ending in "/a/b.bin".
    /// </summary>
    public string StorageKey => Path.GetFileName(Uri.AbsolutePath);
    /// <summary>
    /// Size, timestamps and metadata are ignored, so two snapshots of one URI compare equal.
    /// GetHashCode below stays consistent with this.
    /// </summary>
    public bool Equals(StorageItemMetadata other)
    {
        return Uri == other.Uri;
    }

    public override int GetHashCode()
    {
        return Uri.GetHashCode();
    }

    /// <summary>
    /// A case-insensitive suffix test, so "b.bin" also matches a path ending in "ab.bin".
    /// </summary>
    public bool MatchesFileName(string fileName)
    {
        return Uri.LocalPath.EndsWith(fileName, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Fetches only when Metadata is null, and an empty dictionary counts as already loaded. The
    /// result is a new copy, leaving the caller's value unchanged.
    /// </summary>
    public async Task<StorageItemMetadata> RefreshMetadataAsync(CancellationToken cancellationToken = default)
    {
        if (Metadata == null)
        {
            var metadata = this with
            {
                Metadata = await IStorageProvider.GetMetadataAsync(Uri, cancellationToken)
            };
            return metadata;
        }
        return this;
    }
}
