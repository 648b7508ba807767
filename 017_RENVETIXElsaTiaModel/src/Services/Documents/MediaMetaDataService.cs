using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  /// <summary>
  /// Reads a medium's <see cref="MediaMetaData"/> from its metadata attachment and keeps the result
  /// in the medium's cache, paired with the content hash it was read for.
  /// </summary>
  public static class MediaMetaDataService
  {
    private class CachedMediaMetaData
    {
      public static readonly object Key = new object();

      public readonly MediaMetaData MediaMetaData;
      private readonly byte[] ContentHash;

      public CachedMediaMetaData(MediaMetaData data, Medium medium)
      {
        MediaMetaData = data;
        ContentHash = medium.CurrentContentHandle?.ContentHash;
      }

      /// <summary>
      /// A missing hash on either side counts as out of date.
      /// </summary>
      public bool IsUpToDate(Medium medium)
      {
        var hash = medium.CurrentContentHandle?.ContentHash;
        return ContentHash != null && hash != null && hash.SequenceEqual(ContentHash);
      }
    }

    public const string AttachmentName = "MediaMetaData";

    /// <summary>
    /// The attachment of the medium's current content that holds the metadata.
    /// </summary>
    public static readonly MediaAttachmentDescriptor AttachmentDescriptor = new MediaAttachmentDescriptor(MediaContentAttachmentCategoy.MetaData, AttachmentName);

    /// <summary>
    /// Null when the source has no medium or the medium no content.
    /// </summary>
    public static MediaMetaData GetMediaMetaData(Source source, ProjectSession projectSession)
    {
      Contract.RequiresNotNull(source, nameof(source));

      return source.Medium == null ? null : GetMediaMetaData(source.Medium, projectSession);
    }

    /// <summary>
    /// Null when the medium has no content.
    /// </summary>
    public static MediaMetaData GetMediaMetaData(Medium medium, ProjectSession projectSession)
    {
      Contract.RequiresNotNull(medium, nameof(medium));
      Contract.RequiresNotNull(projectSession, nameof(projectSession));
      if (!medium.HasContent)
        return null;

      return GetMediaMetaData(new MediaAccessor(projectSession, medium), projectSession);
    }

    /// <summary>
    /// The stored metadata, or an empty one when the content has no metadata attachment yet, so
    /// that an update can fill it.
    /// </summary>
    public static MediaMetaData GetMediaMetaData(MediaAccessor mediaAccessor, ProjectSession projectSession)
    {
      Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));
      Contract.RequiresNotNull(projectSession, nameof(projectSession));

      var medium = mediaAccessor.Medium;
      if (medium.CacheGetItem(CachedMediaMetaData.Key) is CachedMediaMetaData cached && cached.IsUpToDate(medium))
        return cached.MediaMetaData;

      MediaMetaData data = null;
      // Read where SaveMediaMetaDataAction writes it: the attachment bridge of the current content.
      projectSession.GetMediaAttachmentBridge(medium.CurrentContentHandle, AttachmentDescriptor)
        .WithContentReadStreamDo(str => { data = MediaMetaData.LoadFrom(str); });
      data ??= new MediaMetaData();

      medium.CacheSetItem(CachedMediaMetaData.Key, new CachedMediaMetaData(data, medium));
      return data;
    }

    /// <summary>
    /// Stores the metadata just written in the medium's cache; null removes the entry.
    /// </summary>
    public static void CacheMediaMetaData(MediaAccessor mediaAccessor, MediaMetaData data)
    {
      Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));
      if (data == null)
      {
        mediaAccessor.Medium.CacheRemoveItem(CachedMediaMetaData.Key);
        return;
      }

      mediaAccessor.Medium.CacheSetItem(CachedMediaMetaData.Key, new CachedMediaMetaData(data, mediaAccessor.Medium));
    }
  }
}
