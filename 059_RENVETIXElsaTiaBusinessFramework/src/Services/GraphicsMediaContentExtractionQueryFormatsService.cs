/*
 * Reports which extraction formats a graphics medium offers, which is either one image format or
 * none. With a graphic location, the format takes its size from the location's bounding rectangle
 * and carries no image. Without any location, the whole image is loaded once, sized from its Width
 * and Height, and attached as SourceImage so the extraction service can reuse it. LoadImageSource
 * decodes the medium's content with its stored orientation applied, and the extraction service
 * uses it as well.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.Services;

using Parameters = MediaContentExtractionQueryFormatsService.Parameters;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public class GraphicsMediaContentExtractionQueryFormatsService : MediaContentExtractionQueryFormatsService
{
    public GraphicsMediaContentExtractionQueryFormatsService(ProjectSession sesison) : base(sesison) {}

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if (parameters.Medium == null) return ServiceMerit.Uncapable;
        if (parameters.Medium.HasContent == false) return ServiceMerit.Uncapable;

        return parameters.Medium.MediaType == MediaContentType.GraphicsFile ? ServiceMerit.Normal : ServiceMerit.Uncapable;
    }

    protected override IReadOnlyCollection<MediaContentExtractionFormat> InternalExecute(Parameters parameters)
    {
        var locationData = parameters.LimitingLocation;
        var graphicLocationData = locationData as IGraphicLocation;

        // A location of any other kind cannot limit a graphic, so no format is offered for it.
        if (locationData != null && graphicLocationData == null)
        {
            return [];
        }

        BitmapSource? bitmapSource = null;

        Rect rect;
        if (graphicLocationData != null)
        {
            rect = graphicLocationData.BoundingRectangle.ToRect();
        }
        else
        {
            bitmapSource = LoadImageSource(Session, parameters.Medium);

            if (bitmapSource == null) return [];

            // Width and Height are in device-independent units, so at a DPI other than 96 this
            // size differs from the pixel size.
            rect = new Rect(0.0, 0.0, bitmapSource.Width, bitmapSource.Height);
        }

        var format = new MediaContentExtractionImageFormat(
            parameters.Medium,
            parameters.LimitingLocation,
            rect.Width,
            rect.Height
        )
        {
            SourceImage = bitmapSource
        };

        return [format];
    }

    public static BitmapSource? LoadImageSource(ProjectSession projectSession, Medium medium)
    {
        // This follows the same mapping as the thumbnail service: other orientation values, or
        // missing metadata, leave the image unrotated.
        var rotation = System.Windows.Media.Imaging.Rotation.Rotate0;
        if (MediaMetaDataService.GetMediaMetaData(medium, projectSession) is { } mediaMetaData)
        {
            switch (mediaMetaData.GetOrientationOrDefault())
            {
                case RENVETIX.ElsaTia.Model.MediaModel.BitmapOrientation.Rotate180:
                    rotation = System.Windows.Media.Imaging.Rotation.Rotate180;
                    break;
                case RENVETIX.ElsaTia.Model.MediaModel.BitmapOrientation.Rotate90:
                    rotation = System.Windows.Media.Imaging.Rotation.Rotate90;
                    break;
                case RENVETIX.ElsaTia.Model.MediaModel.BitmapOrientation.Rotate270:
                    rotation = System.Windows.Media.Imaging.Rotation.Rotate270;
                    break;
            }
        }

        var reader = projectSession.GetContentReadAccess(medium);
        if (reader == null) return null;

        var sourceBitmap = new BitmapImage();
        reader.WithContentReadStreamDo(
            stream =>
            {
                sourceBitmap.BeginInit();
                // With OnLoad, decoding finishes during EndInit while the stream is still open, so
                // the bitmap remains usable after the callback. It is not frozen here.
                sourceBitmap.CacheOption = BitmapCacheOption.OnLoad;
                sourceBitmap.StreamSource = stream;
                sourceBitmap.Rotation = rotation;
                sourceBitmap.EndInit();
            });

        return sourceBitmap;
    }
}
