using System;
using System.IO;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Rendering;
using Aspose.Words.Saving;
using JetBrains.Annotations;
using NLog;
using SkiaSharp;
using Svg.Skia;
using Shape = Aspose.Words.Drawing.Shape;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

internal static class ShapeExtensions
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Returns a PNG stream of the rendered shape
    /// — rotation, cropping, whatever was possible to apply.
    /// </summary>
    /// <param name="shapeBase"></param>
    /// <param name="targetImageSize">
    /// Pixel size of the rendered image, 0 × 0 if nothing could be rendered.
    /// </param>
    /// <returns>Stream with the rendered image that has the shape appearance</returns>
    [NotNull]
    internal static Stream BitmapImageStream([NotNull] this ShapeBase shapeBase, out ImageSize targetImageSize)
    {
        // Default to 2 × render size points, this is necessary to have proper image resolution.
        targetImageSize = new ImageSize((int)(shapeBase.SizeInPoints.Width * 2), (int)(shapeBase.SizeInPoints.Height * 2));

        var memoryStream = new MemoryStream();
        if (targetImageSize.WidthPixels == 0 || targetImageSize.HeightPixels == 0)
        {
            // If any of these values are 0, then we can't render the image and will return an empty image as the image is probably not visible anyway.
            targetImageSize = new ImageSize(0, 0);
            return memoryStream;
        }

        // Every failure is logged and swallowed. The caller then sees an empty stream with size 0
        // × 0.
        try
        {
            SKBitmap? image = null;
            bool useShapeRenderer = false;
            float imageRotation = (float)shapeBase.Rotation;

            if (shapeBase is Shape shape)
            {
                var imageData = shape.ImageData;
                // For not supported image formats, the following is true:
                // The ImageBytes are read directly from the stream in the file (so it contains the exact bytes as in the file), 
                // so if an image has undocumented format like .apng or any other format that isn't used and supported by the renderers at the moment, 
                // then the bytes of an unsupported format are returned. 
                switch (imageData.ImageType)
                {
                    case ImageType.Emf:
                    case ImageType.Wmf:
                    case ImageType.Unknown:
                        // Don't decode the image - we want Aspose to handle these formats with the ShapeRenderer.
                        useShapeRenderer = true;
                        break;
                    default:
                        byte[] rawBytes = imageData.ImageBytes;

                        if (rawBytes is { Length: > 0 })
                        {
                            // The image is decoded from ToByteArray and not from rawBytes.
                            // rawBytes only serves as the non-empty check.
                            image = SKBitmap.Decode(imageData.ToByteArray());
                            if (image == null)
                            {
                                useShapeRenderer = true;
                                break;
                            }

                            bool isValidImage = image.Width > 0 && image.Height > 0;
                            bool hasCropFactors = imageData.CropLeft.IsNotZero() || imageData.CropRight.IsNotZero() || imageData.CropTop.IsNotZero() || imageData.CropBottom.IsNotZero();
                            if (isValidImage && hasCropFactors)
                            {
                                // Crop the bitmap manually with calculations.
                                int originalImageWidth = imageData.ImageSize.WidthPixels;
                                int originalImageHeight = imageData.ImageSize.HeightPixels;

                                // Crop factors are fractions of the image's own pixel size, taken
                                // from the image data. With width 400, CropLeft 0.1 and CropRight
                                // 0.2, the crop gives x 40 and width 280.
                                var croppingRectangle = SKRect.Create(
                                    (int)Math.Round(imageData.CropLeft * originalImageWidth),
                                    (int)Math.Round(imageData.CropTop * originalImageHeight),
                                    (int)Math.Round((1 - imageData.CropRight - imageData.CropLeft) * originalImageWidth),
                                    (int)Math.Round((1 - imageData.CropTop - imageData.CropBottom) * originalImageHeight));

                                var croppedImage = new SKBitmap((int)croppingRectangle.Width, (int)croppingRectangle.Height, false);
                                using (var target = new SKCanvas(croppedImage))
                                {
                                    target.DrawBitmap(image, croppingRectangle, new SKRect(0, 0, croppingRectangle.Width, croppingRectangle.Height));
                                }
                                image = croppedImage;
                            }

                            // Apply rotation because we need to pass a bitmap to Node.Save and we can't make the shape rotate through the SaveOption flags.

                            // Get angle in radians.
                            double angleRadians = Math.PI * imageRotation / 180.0;

                            // Get rotated image bounding box size.
                            var cos = (float)Math.Abs(Math.Cos(angleRadians));
                            var sin = (float)Math.Abs(Math.Sin(angleRadians));
                            int inputWidth = image.Width;
                            int inputHeight = image.Height;
                            // The output canvas is the bounding box of the rotated image. A 200 ×
                            // 100 image rotated 90° becomes 100 × 200.
                            var outputWidth = (int)(cos * inputWidth + sin * inputHeight);
                            var outputHeight = (int)(cos * inputHeight + sin * inputWidth);
                            var outputBitmap = new SKBitmap(outputWidth, outputHeight, false);

                            // Create canvas from the bitmap.
                            using var canvas = new SKCanvas(outputBitmap);

                            // Transform position so rotation occurs around the image center.
                            canvas.Translate(outputWidth / 2f, outputHeight / 2f);

                            // Rotate around the center.
                            canvas.RotateDegrees(imageRotation);
                            canvas.Translate(-inputWidth / 2f, -inputHeight / 2f);

                            // Draw rotated image on the target bitmap.
                            canvas.DrawBitmap(image, 0, 0);

                            // Replace old image with newly rotated image.
                            imageRotation = 0;
                            image = outputBitmap;
                        }

                        break;
                }
            }
            else
            {
                // FormField, OleObject, OleControl, SignatureLine
                useShapeRenderer = true;
            }

            if (useShapeRenderer)
            {
                ShapeRenderer renderer = shapeBase.GetShapeRenderer();

                var outputStream = new MemoryStream();
                var option = new ImageSaveOptions(SaveFormat.Png)
                {
                    Resolution = 192,
                    DmlRenderingMode = DmlRenderingMode.Fallback,
                    UseGdiEmfRenderer = false,
                    UseAntiAliasing = true,
                    UseHighQualityRendering = true,
                    DmlEffectsRenderingMode = DmlEffectsRenderingMode.Fine,
                    MetafileRenderingOptions = { RenderingMode = MetafileRenderingMode.VectorWithFallback }
                };

                // render shape and save as image
                renderer.Save(outputStream, option);
                outputStream.Seek(0, SeekOrigin.Begin);

                // load the bitmap with rotation within the right dimensions
                var cleanImage = SKBitmap.FromImage(SKImage.FromEncodedData(outputStream));
                // Without rotation, the rendered image is scaled to the 2× target size. With
                // rotation, the renderer's own bounding size is kept, so targetImageSize can
                // differ from the real pixel size.
                int width = imageRotation.IsZero() ? targetImageSize.WidthPixels : cleanImage.Width;
                int height = imageRotation.IsZero() ? targetImageSize.HeightPixels : cleanImage.Height;
                image = cleanImage.Resize(new SKImageInfo(width, height), SKFilterQuality.High);
            }

            if (image is { Width: > 0, Height: > 0 })
            {
                image.Encode(memoryStream, SKEncodedImageFormat.Png, quality: 100);
            }
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "Cannot render image");
        }

        // An empty stream means nothing was rendered, so the output size is reset to 0 × 0 to
        // match.
        if (memoryStream.Length == 0)
        {
            targetImageSize = new ImageSize(0, 0);
        }
        else
        {
            // For some reasons images seem to load faster, when the current position is set to 0
            memoryStream.Seek(0, SeekOrigin.Begin);
        }

        return memoryStream;
    }
}
