/*
 * Creates thumbnails for graphics media. InternalQueryMerit accepts only a medium that has content
 * and is a GraphicsFile. InternalExecute reads the stored orientation from the medium's metadata,
 * then decodes the content stream into a BitmapImage that is rotated to match and reduced to the
 * preview width. The bitmap is frozen before it is returned.
 */
using JetBrains.Annotations;
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.Services;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal class CreateGraphicMediaThumbnailService : CreateMediaThumbnailService
{
    #region Lifecycle

    public CreateGraphicMediaThumbnailService(ProjectSession session) : base(session) {}

    #endregion

    #region Overriden methods

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if (parameters.Medium == null) return ServiceMerit.Uncapable;
        if (parameters.Medium.HasContent == false) return ServiceMerit.Uncapable;
        if (parameters.Medium.MediaType != MediaContentType.GraphicsFile) return ServiceMerit.Uncapable;

        return ServiceMerit.Normal;
    }

    protected override ThumbnailServiceResult InternalExecute(Parameters parameters)
    {
        // Orientation values other than the three rotations, or missing metadata, leave Rotate0 in
        // place, so the thumbnail is decoded unrotated.
        var rotation = System.Windows.Media.Imaging.Rotation.Rotate0;
        if (MediaMetaDataService.GetMediaMetaData(parameters.Medium, Session) is { } mediaMetaData)
        {
            switch (mediaMetaData.GetOrientationOrDefault())
            {
                case BitmapOrientation.Rotate180:
                    rotation = System.Windows.Media.Imaging.Rotation.Rotate180;
                    break;
                case BitmapOrientation.Rotate90:
                    rotation = System.Windows.Media.Imaging.Rotation.Rotate90;
                    break;
                case BitmapOrientation.Rotate270:
                    rotation = System.Windows.Media.Imaging.Rotation.Rotate270;
                    break;
            }
        }

        var reader = Session.GetContentReadAccess(parameters.Medium.CurrentContentHandle);

        var thumbnail = new BitmapImage();
        reader.WithContentReadStreamDo(
            contentReadStream =>
            {
                // GetPreviewBounds from the base class turns the requested thumbnail size into
                // bounds, which are rounded and converted to int. Only DecodePixelWidth is set, so
                // the decoder derives the height from the image's aspect ratio.
                var thumbnailPixelBounds = GetPreviewBounds(parameters.ThumbnailSize);
                var thumbnailPixelWidth = Convert.ToInt32(MathExtensions.RoundUp(thumbnailPixelBounds.Width));
                var thumbnailPixelHeight = Convert.ToInt32(MathExtensions.RoundUp(thumbnailPixelBounds.Height));
                thumbnail.BeginInit();
                thumbnail.Rotation = rotation;
                // With OnLoad, EndInit decodes the whole image while the stream is still open, so
                // the bitmap stays valid after WithContentReadStreamDo returns.
                thumbnail.CacheOption = BitmapCacheOption.OnLoad;
                thumbnail.StreamSource = contentReadStream;
                thumbnail.DecodePixelWidth = thumbnailPixelWidth;
                thumbnail.EndInit();
            });
        // Freezing makes the bitmap immutable, so threads other than the one that decoded it can
        // use it.
        thumbnail.Freeze();

        return new ThumbnailServiceResult(thumbnail, false);
    }

    #endregion
}
