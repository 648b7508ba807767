/*
 * Turns a drawing shape into a PNG stream sized at RichTextDocumentConstants.Scale pixels per
 * point and reports that size through targetImageSize. Raster images are decoded from their bytes,
 * optionally cropped and rotated, and then resized. Metafiles, unknown image types and shapes that
 * are not Shape instances are drawn by Aspose's shape renderer instead. Exceptions are logged, and
 * an empty result stream always comes with a 0 × 0 size.
 */
using System;
using System.Drawing;
using System.IO;
using Aspose.Words.Drawing;
using Aspose.Words.Rendering;
using Aspose.Words.Saving;
using NLog;
using RENVETIX.ElsaTia.Common.Text.Shared;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
    internal static class ShapeExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        internal static Stream BitmapImageStream(this ShapeBase shapeBase, out ImageSize targetImageSize)
        {
            // Example: a 100 × 50 point shape with Scale 2 gives a 200 × 100 pixel target;
            // fractional pixels are truncated by the int cast.
            targetImageSize = new ImageSize((int)(shapeBase.SizeInPoints.Width * RichTextDocumentConstants.Scale), (int)(shapeBase.SizeInPoints.Height * RichTextDocumentConstants.Scale));
            var memoryStream = new MemoryStream();

            // When either dimension truncates to zero, all decoding is skipped and an empty stream
            // is returned.
            if (targetImageSize.WidthPixels == 0 || targetImageSize.HeightPixels == 0)
            {
                targetImageSize = new ImageSize(0, 0);
                return memoryStream;
            }

            try
            {
                Bitmap targetBitmap = null;
                var needToRenderAsShape = false;
                var targetRotation = (float)shapeBase.Rotation;
                if (shapeBase is Shape shape)
                {
                    var imageData = shape.ImageData;
                    // Metafile and unknown image types are not decoded as bitmaps; they go to the
                    // shape renderer below.
                    if (imageData.ImageType == ImageType.Emf || imageData.ImageType == ImageType.Wmf || imageData.ImageType == ImageType.Unknown)
                    {
                        needToRenderAsShape = true;
                    }
                    else if (imageData.ImageBytes is { Length: > 0 })
                    {
                        // Only non-empty image bytes are decoded. With empty bytes targetBitmap
                        // stays null and the stream stays empty.
                        var stream = imageData.ToStream();
                        targetBitmap = new Bitmap(stream);

                        var hasSize = targetBitmap.Size.Width > 0 && targetBitmap.Size.Height > 0;

                        var needsCropAndRotate = imageData.CropLeft.IsNotZero() || imageData.CropRight.IsNotZero() || imageData.CropTop.IsNotZero() || imageData.CropBottom.IsNotZero();
                        if (hasSize && needsCropAndRotate)
                        {
                            var imageWidth = imageData.ImageSize.WidthPixels;
                            var imageHeight = imageData.ImageSize.HeightPixels;
                            // Crop values are fractions of the image's pixel size. With a
                            // 400-pixel width, CropLeft 0.1 and CropRight 0.2, the rectangle
                            // starts at x 40 and is (1 − 0.2 − 0.1) × 400 = 280 pixels wide.
                            var cropRectangle = new Rectangle((int)Math.Round(imageData.CropLeft * imageWidth), (int)Math.Round(imageData.CropTop * imageHeight), (int)Math.Round((1.0d - imageData.CropRight - imageData.CropLeft) * imageWidth), (int)Math.Round((1.0d - imageData.CropTop - imageData.CropBottom) * imageHeight));

                            targetBitmap = targetBitmap.CropAndRotateImage(cropRectangle, targetRotation, 96f);
                            // The rotation was already applied together with the crop, so it is
                            // reset to keep the resize from rotating a second time.
                            targetRotation = 0;
                        }

                        targetBitmap = targetBitmap.ResizeImage(targetImageSize.WidthPixels, targetImageSize.HeightPixels, targetRotation, 96f);
                    }
                }
                else
                {
                    needToRenderAsShape = true;
                }

                if (needToRenderAsShape)
                {
                    var shapeRenderer = shapeBase.GetShapeRenderer();
                    // Renders the shape to PNG at resolution 192, drawing metafiles as vectors
                    // with a raster fallback.
                    var imageSaveOptions = new ImageSaveOptions(Aspose.Words.SaveFormat.Png) { Resolution = 192f, DmlRenderingMode = DmlRenderingMode.Fallback, UseGdiEmfRenderer = false, UseAntiAliasing = true, UseHighQualityRendering = true, DmlEffectsRenderingMode = DmlEffectsRenderingMode.Fine, MetafileRenderingOptions = { RenderingMode = MetafileRenderingMode.VectorWithFallback } };
                    var memoryStreamLocal = new MemoryStream();
                    shapeRenderer.Save(memoryStreamLocal, imageSaveOptions);

                    var rotatedBitmap = new Bitmap(memoryStreamLocal);
                    // An unrotated render is scaled to the target size. A rotated render keeps the
                    // renderer's own bitmap dimensions, while targetImageSize keeps the unrotated
                    // value.
                    var targetWidth = targetRotation.IsZero() ? targetImageSize.WidthPixels : rotatedBitmap.Width;
                    var targetHeight = targetRotation.IsZero() ? targetImageSize.HeightPixels : rotatedBitmap.Height;
                    targetBitmap = rotatedBitmap.ResizeImage(targetWidth, targetHeight, 0, 96f);
                }

                // A bitmap is written only when it has positive width and height; otherwise the
                // stream stays empty.
                if (targetBitmap is { Size: { Width: > 0, Height: > 0 } })
                {
                    targetBitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, and the stream length checked below
                // decides the reported size.
                Log.Fatal("Cannot render image: " + e.Message);
            }

            if (memoryStream.Length == 0)
            {
                targetImageSize = new ImageSize(0, 0);
            }
            else
            {
                // Rewound so the caller reads the PNG from its start; the caller owns the returned
                // stream.
                memoryStream.Seek(0, SeekOrigin.Begin);
            }

            return memoryStream;
        }
    }
}
