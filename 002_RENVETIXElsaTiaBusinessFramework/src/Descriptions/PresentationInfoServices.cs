/*
 * Reads presentation info stored as a named media attachment and keeps the result in the medium's
 * cache under one shared key, tagged with the content hash seen at that time. A lookup reuses the
 * cached value only while the medium's current content hash still matches byte for byte. Otherwise
 * it loads from the attachment and caches the result again. CachePresentationInfo lets writers
 * refresh or drop the entry after saving.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

using MFMediaSource = MediaFoundation.MediaSource;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public static class PresentationInfoServices
    {
        #region Internal Classes
       
        private class CachedPresentationInfo
        {
            #region Static Fields

            /// <summary>
            /// Cache slot identifier shared by every medium, matched by object identity.
            /// </summary>
            public static readonly object Key = new object();

            #endregion

            #region Fields

            public readonly PresentationInfo PresentationInfo;
            /// <summary>
            /// Captured at construction. It stays null when the medium had no current content
            /// handle, which makes the entry never up to date.
            /// </summary>
            private readonly byte[] ContentHash;

            #endregion

            #region Constructors

            public CachedPresentationInfo(PresentationInfo info, Medium medium)
            {
                medium.RequiresNotNull(nameof(medium));
                this.PresentationInfo = info;
                var mch = medium.CurrentContentHandle;
                if (mch != null)
                {
                    this.ContentHash = mch.ContentHash;
                }
            }

            #endregion

            #region Members

            /// <summary>
            /// True only when both hashes exist with equal length and equal bytes. Any missing hash
            /// gives false, which forces a reload from the attachment.
            /// </summary>
            public bool IsUpToDate(Medium medium)
            {
                medium.RequiresNotNull(nameof(medium));
                if (this.ContentHash == null)
                {
                    return false;
                }

                var mch = medium.CurrentContentHandle;
                if (mch == null)
                {
                    return false;
                }

                var hash = mch.ContentHash;
                if (hash == null)
                {
                    return false;
                }

                if (hash.Length != this.ContentHash.Length)
                {
                    return false;
                }

                for (var i = 0; i < hash.Length; i++)
                {
                    if (hash[i] != this.ContentHash[i])
                    {
                        return false;
                    }
                }

                return true;
            }

            #endregion
        }

        #endregion
        
        /// <summary>
        /// Used both for reading here and by SavePresentationInfoAction, so both address the same
        /// attachment. AttachmentName is a const, so the initializer sees its value regardless of
        /// declaration order.
        /// </summary>
        public static MediaAttachmentDescriptor AttachmentDescriptor = new MediaAttachmentDescriptor( MediaContentAttachmentCategoy.Contextual, AttachmentName);

        public const string AttachmentName = "ATLASti.MultiMedia.PresentationInfo";

        public static bool ContainsPresentationInfo(Medium medium)
        {
            medium.RequiresNotNull( nameof(medium));
            return medium.ExistsAttachment(AttachmentDescriptor);
        }

        public static PresentationInfo GetPresentationInfo(Document document, ProjectSession projectSession)
        {
            document.RequiresNotNull( nameof(document) );
            projectSession.RequiresNotNull( nameof(projectSession) );
            if ( document.Medium == null)
            {
                return null;
            }

            return GetPresentationInfo(document.Medium, projectSession);
        }

        public static PresentationInfo GetPresentationInfo(Medium medium, ProjectSession projectSession)
        {
            medium.RequiresNotNull( nameof(medium) );
            projectSession.RequiresNotNull( nameof(projectSession) );
            // A medium without content returns null before the cache is consulted.
            if (!medium.HasContent)
            {
                return null;
            }

            if (medium.CacheGetItem( CachedPresentationInfo.Key) is CachedPresentationInfo cpi && cpi.IsUpToDate(medium))
            {
                return cpi.PresentationInfo;
            }

            return GetPresentationInfo( new MediaAccessor(projectSession, medium), projectSession );
        }

        /// <summary>
        /// Does not check HasContent. It caches even a null result, and a null entry whose hash
        /// still matches is returned as up to date. A missing attachment is therefore not retried
        /// until the content hash changes.
        /// </summary>
        public static PresentationInfo GetPresentationInfo(MediaAccessor mediaAccessor, ProjectSession projectSession)
        {
            projectSession.RequiresNotNull(nameof(projectSession));
            mediaAccessor.RequiresNotNull( nameof(mediaAccessor) );
            if (mediaAccessor.Medium.CacheGetItem(CachedPresentationInfo.Key) is CachedPresentationInfo cpi 
                && cpi.IsUpToDate(mediaAccessor.Medium))
            {
                return cpi.PresentationInfo;
            }

            var info = GetPresentationInfo(mediaAccessor);
 
            mediaAccessor.Medium.CacheSetItem(CachedPresentationInfo.Key, new CachedPresentationInfo(info, mediaAccessor.Medium));
            return info;
        }

        internal static void CachePresentationInfo(MediaAccessor mediaAccessor, PresentationInfo info)
        {
            mediaAccessor.RequiresNotNull(nameof(mediaAccessor));
            // A null info removes the entry, so the next lookup reads the attachment again.
            if (info == null)
            {
                mediaAccessor.Medium.CacheRemoveItem(CachedPresentationInfo.Key);
                return;
            }

            mediaAccessor.Medium.CacheSetItem(CachedPresentationInfo.Key, new CachedPresentationInfo(info, mediaAccessor.Medium));
        }

        private static PresentationInfo GetPresentationInfo(MediaAccessor mediaAccessor)
        {
            mediaAccessor.RequiresNotNull(nameof(mediaAccessor));

            // Stays null if the callbacks never run or if Load returns null for an unknown version
            // or truncated data.
            PresentationInfo info = null;
            mediaAccessor.WithAccessToAttachmentDo(
                AttachmentDescriptor,
                attachmentAccessor => attachmentAccessor.WithContentReadStreamDo(str => { info = PresentationInfo.Load(str); }));
            return info;
        }
    }
}
