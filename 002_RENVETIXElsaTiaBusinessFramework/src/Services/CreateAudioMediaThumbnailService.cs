/*
 * Renders an audio medium's thumbnail as a waveform picture. The preview size is computed first,
 * and its height is cut to a third. WithRenderClient then picks a render client: one backed by
 * stored preview samples, or a default one flagged as a replacement. It can also return null when
 * replacements are to be avoided and no preview could be generated. The callback draws the
 * waveform into a DrawingVisual and rasterizes it into a frozen bitmap. Media Foundation or known
 * non-critical errors add the medium to the session's failed-load list, so later calls return null
 * at once.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;

using static RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio.WaveformRenderer;
using static RENVETIX.ElsaTia.Model.Services.Documents.CreateMediaThumbnailService;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services
{
    public class CreateAudioMediaThumbnailService
        : CreateAudioVideoMediaThumbnailService
    {
        #region members

        #endregion

        #region public methods

        public CreateAudioMediaThumbnailService( ProjectSession session )
            : base( session )
        {
        }

        #endregion

        #region Overrides
        protected override MediaContentType MediaContentType => MediaContentType.Audio;

        protected override ThumbnailServiceResult InternalExecute(Parameters parameters)
        {
            Size size = GetPreviewSize(parameters.ThumbnailSize);
            // Only the height shrinks, so a 300 by 120 preview becomes a 300 by 40 strip.
            size.Height = size.Height / 3;
            return WithRenderClient(parameters, size, (renderClient, isReplacement) =>
            {
                // The check runs inside the callback, after the provider has already been queried,
                // so a medium marked as failed still yields null here.
                if (LoadFailed(parameters.Medium))
                {
                    return null;
                }
                ThumbnailServiceResult result = null;
                try
                {
                    DrawingVisual visual = new DrawingVisual();
                    using (DrawingContext dc = visual.RenderOpen())
                    {
                        WaveformRenderer.Render(renderClient, dc);
                    }
                    // Width and height are truncated to whole pixels, and the resolution comes
                    // from the caller's parameters.
                    RenderTargetBitmap bitmap = new RenderTargetBitmap((int)size.Width, (int)size.Height, parameters.GetPixelsPerInchX(), parameters.GetPixelsPerInchY(), PixelFormats.Default);
                    bitmap.Render(visual);
                    // Freezing makes the bitmap immutable, so it can be handed to other threads.
                    bitmap.Freeze();
                    result = new ThumbnailServiceResult(bitmap, isReplacement);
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
            });
        }
        #endregion

        #region private

        /// <summary>
        /// There are three outcomes: no provider gives a default client flagged as a replacement; a
        /// missing preview gives default, or the same replacement client; an existing preview gives
        /// a sample-backed client that is not a replacement.
        /// </summary>
        private TResult? WithRenderClient<TResult>(Parameters parameters, Size size, Func<IRenderClient, bool, TResult> action)
        {
            // An audio preview provider gives access to the audio samples.
            AudioPreviewProvider provider = AudioPreviewProvider.Factory.GetPreviewProvider(parameters.Medium, Session);
            if (provider == null)
            {
                return action(new StandardRenderClient(size), true);
            }

            // Generate a preview if it's not present yet (typically after importing new media).
            if (!provider.HasPreview && parameters.AvoidReplacement && !provider.GeneratePreviewBlocking(10000, false))
            {
                return default;
            }
            if (!provider.HasPreview)
            {
                // Without a preview a default waveform is rendered, so the thumbnail can still be created.
                return action(new StandardRenderClient(size), true);
            }

            // The accessor is disposed once the callback returns, so all drawing must finish
            // inside the callback.
            using (var accessor = provider.GetPreviewAccessor())
            {
                return action(new StandardRenderClient(size, accessor), false);
            }
        }
        #endregion
    }
}
