/*
 * Produces an image extract of a graphics medium at the size a format requests. InternalQueryMerit
 * accepts only an image format whose medium has content and is a GraphicsFile. InternalExecute
 * takes the source image carried by the format, or else loads it through
 * GraphicsMediaContentExtractionQueryFormatsService.LoadImageSource. ExtractImage then crops that
 * image to the graphic location's bounding rectangle, if there is one, and scales it to the
 * format's width and height.
 */
using JetBrains.Annotations;
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.Services;

using Parameters = MediaContentExtractionService.Parameters;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public class GraphicMediaContentExtractionService : MediaContentExtractionService
{
    public GraphicMediaContentExtractionService(RENVETIX.ElsaTia.Model.Core.ProjectSession sesison) : base(sesison) {}

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        var format = parameters.Format;

        if (format == null) return ServiceMerit.Uncapable;

        if (format.BaseType != MediaContentExtractionFormatType.Image) return ServiceMerit.Uncapable;

        var medium = format.Medium;
        if (medium == null) return ServiceMerit.Uncapable;
        if (medium.HasContent == false) return ServiceMerit.Uncapable;

        return medium.MediaType == MediaContentType.GraphicsFile ? ServiceMerit.Normal : ServiceMerit.Uncapable;
    }

    protected override MediaContentExtractionResult? InternalExecute(Parameters parameters)
    {
        var format = parameters.Format;
        var medium = format.Medium;
        var graphicLocationData = format.LimitingLocation as IGraphicLocation;

        // The null-forgiving access relies on every format accepted here being a
        // MediaContentExtractionImageFormat, which is the type the query formats service creates.
        var imageFormatCurrent = format as MediaContentExtractionImageFormat;
        var sourceImage = imageFormatCurrent!.SourceImage;
        // The query service attaches SourceImage only when no graphic location is given, so when a
        // location is present the image is loaded here.
        sourceImage ??= GraphicsMediaContentExtractionQueryFormatsService.LoadImageSource(Session, medium);

        // An image is rejected only when its width and height are both at most one pixel; a 1x500
        // strip still passes.
        if  (sourceImage == null
            || sourceImage.PixelHeight <= 1 && sourceImage.PixelWidth <= 1)
        {
            return null;
        }

        var targetRect = new Rect(0.0, 0.0, imageFormatCurrent.Width, imageFormatCurrent.Height);
        var image = ExtractImage(sourceImage,
            graphicLocationData?.BoundingRectangle.ToRect(),
            targetRect);

        return image == null ? null : new MediaContentExtractionResult(format, image);
    }

    private static BitmapSource? ExtractImage(BitmapSource source, Rect? sourceRect = null, Rect? targetRect = null)
    {
        Contract.RequiresNotNull(source);

        // With neither rectangle, the source is returned as is, without being frozen.
        if (sourceRect == null
            && targetRect == null)
        {
            return source;
        }

        BitmapSource? croppedBitmap;

        if (sourceRect != null)
        {
            // The casts truncate toward zero: a width of 99.9 becomes 99, and any width below 1
            // becomes 0, which makes the method return null just below.
            var int32Rect = new Int32Rect((int)sourceRect.Value.Left, (int)sourceRect.Value.Top,
                (int)sourceRect.Value.Width, (int)sourceRect.Value.Height);

            if (int32Rect.Width == 0 ||
                int32Rect.Height == 0)
            {
                return null;
            }

            try
            {
                // If CroppedBitmap rejects the rectangle with an ArgumentException, for example
                // when it extends past the source, the result is null.
                croppedBitmap = new CroppedBitmap((BitmapSource)source, int32Rect);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
        else
        {
            croppedBitmap = source;
        }
        
        if (targetRect == null)
        {
            croppedBitmap.Freeze();
            return croppedBitmap;
        }

        // Width and Height here are in device-independent units, not pixels. When both lie within
        // 0.01 of the target, the crop is returned without scaling.
        if (Math.Abs(targetRect.Value.Width - croppedBitmap.Width) < 0.01 &&
            Math.Abs(targetRect.Value.Height - croppedBitmap.Height) < 0.01)
        {
            croppedBitmap.Freeze();
            return croppedBitmap;
        }

        var maxZoomedResolution = 10000.0;
        // The two scales are computed independently, so the output takes on the target's aspect
        // ratio even when that differs from the crop's.
        var scaleX = targetRect.Value.Width / croppedBitmap.Width;
        var scaleY = targetRect.Value.Height / croppedBitmap.Height;
        // Example: target 5000 wide and crop 1000 gives scale 5, and the 5000 output stays within
        // the limit; a target 20000 wide would have its scale reduced to 10000/1000 = 10.
        scaleX = Math.Min(scaleX, maxZoomedResolution / croppedBitmap.Width);
        scaleY = Math.Min(scaleY, maxZoomedResolution / croppedBitmap.Height);

        var resizedBitmap = new TransformedBitmap(croppedBitmap, new ScaleTransform(scaleX, scaleY));
        resizedBitmap.Freeze();
        return resizedBitmap;
    }

    /// <summary>
    /// Converts a WPF bitmap into a System.Drawing.Bitmap by encoding it as BMP into a memory
    /// stream and constructing the GDI+ bitmap from that stream.
    /// </summary>
    private static System.Drawing.Bitmap BitmapFromSource(BitmapSource  bitmapsource)
    {
        System.Drawing.Bitmap bitmap;
        using(var outStream = new MemoryStream())
        {
            var enc = new BmpBitmapEncoder();
            enc.Frames.Add(BitmapFrame.Create(bitmapsource));
            enc.Save(outStream);
            bitmap = new System.Drawing.Bitmap(outStream);
        }
        return bitmap;
    }
}
