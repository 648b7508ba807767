/*
 * Produces a video medium's thumbnail from a single frame taken from its stored preview. When no
 * preview or frame is available, a packaged placeholder image is used and flagged as a
 * replacement, unless the caller asked to avoid replacements, in which case null is returned.
 * Media already recorded as failed return null at once. Media Foundation or known non-critical
 * errors add the medium to the shared failed-load list.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Resources;

using static RENVETIX.ElsaTia.Model.Services.Documents.CreateMediaThumbnailService;
using Size = System.Windows.Size;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services
{
    public class CreateVideoMediaThumbnailService
        : CreateAudioVideoMediaThumbnailService
    {
        #region members

        #endregion

        #region public methods

        public CreateVideoMediaThumbnailService( ProjectSession session )
            : base( session )
        {
        }

        #endregion

        #region Overrides
        protected override MediaContentType MediaContentType => MediaContentType.Video;

        protected override ThumbnailServiceResult InternalExecute(Parameters parameters)
        {
            Size size = GetPreviewSize(parameters.ThumbnailSize);
            ThumbnailServiceResult result = null;
            if (LoadFailed(parameters.Medium))
            {
                return null;
            }
            try
            {
                // The placeholder is used when no preview exists or no frame was obtained; it is
                // flagged as a replacement, and not given when replacements are to be avoided.
                BitmapSource source = GetVideoFrame(parameters);
                bool isReplacement = source is null;
                source ??= parameters.AvoidReplacement ? null : GetPlaceholderVideoFrame();
                if (source is null)
                {
                    return null;
                }

                result = new ThumbnailServiceResult(source, isReplacement);
            }
            catch (MediaFoundationException)
            {
                result = null;
                SaveLoadFailed(parameters.Medium);
            }
            catch (Exception ex) when (ex.IsKnownNonCriticalMultimediaException())
            {
                result = null;
                SaveLoadFailed(parameters.Medium);
            }
            return result;
        }

        /// <summary>
        /// Returns null when there is no provider, no preview or no accessor, and otherwise the
        /// frame delivered by the accessor's image callback.
        /// </summary>
        private BitmapSource? GetVideoFrame(Parameters parameters)
        {
            VideoPreviewProvider? previewProvider = VideoPreviewProvider.Factory.GetPreviewProvider(parameters.Medium, Session);
            // Generate a preview if it's not present yet (typically after importing new media).
            if (previewProvider is not null && !previewProvider.HasPreview && parameters.AvoidReplacement)
            {
                previewProvider.GeneratePreviewBlocking(10000, false);
            }
            if (previewProvider is null || !previewProvider.HasPreview)
            {
                return null;
            }

            using (var accessor = previewProvider.GetPreviewAccessor())
            {
                if (accessor is null)
                {
                    return null;
                }

                BitmapSource? image = null;

                Time position;
                // Time counts 10,000 units per millisecond, the same scale the extraction service
                // uses, so the limit is 4 seconds. A 3-second preview is sampled at 1.5 seconds,
                // and anything of 4 seconds or longer at 2 seconds.
                if (accessor.Length.Value < 40_000_000)
                {
                    position = new Time(accessor.Length.Value / 2);
                }
                else
                {
                    position = new Time(20_000_000);
                }

                // The image is whatever the callback assigned before GetImage returned, and it
                // stays null if nothing was delivered.
                accessor.GetImage(position, (bmp, na) => image = bmp, false);
                return image;
            }
        }

        /// <summary>
        /// Loads the placeholder from the application's pack resources and returns its first frame,
        /// frozen. It returns null when the decoder cannot be obtained or has no frames.
        /// </summary>
        private BitmapSource? GetPlaceholderVideoFrame()
        {
            BitmapDecoder decoder = ImageLoader.GetPackUri("UI/Misc/VideoPreviewPlaceholder.png".NlsNeutral())
                .BitmapDecoder();
            if (decoder is null)
            {
                return null;
            }
            if (decoder.Frames.Count == 0)
            {
                return null;
            }

            var bitmap = decoder.Frames[0];
            bitmap.Freeze();
            return bitmap;
        }
        #endregion

        #region private
        #endregion
    }
}
