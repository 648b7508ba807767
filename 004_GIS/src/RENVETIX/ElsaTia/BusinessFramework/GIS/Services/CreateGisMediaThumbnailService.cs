/*
 * Gives GIS media a thumbnail. It accepts only media of the GIS entity type. It does not draw the
 * map: it loads a bundled placeholder image at the requested preview size, re-encodes it as JPEG
 * and returns a frozen bitmap.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Resources;
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.BusinessFramework.GIS.Services
{
    public class CreateGisMediaThumbnailService : CreateMediaThumbnailService
    {
        public CreateGisMediaThumbnailService(ProjectSession session)
          : base(session)
        {
        }

        /// <summary>
        /// A null medium is rejected before its type is read; every non-GIS type gets Uncapable.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(CreateMediaThumbnailService.Parameters parameters)
        {
            if (parameters.Medium == null)
                return ServiceMerit.Uncapable;

            if (parameters.Medium.MediaType != MediaContentType.GisEntity)
                return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override CreateMediaThumbnailService.ThumbnailServiceResult InternalExecute(CreateMediaThumbnailService.Parameters parameters)
        {
            System.Windows.Size previewSize = CreateMediaThumbnailService.GetPreviewSize(parameters.ThumbnailSize);
            // Convert.ToInt32 rounds the preview size to the nearest whole number, with halves
            // going to the even neighbour, so 99.5 gives 100 and 100.5 gives 100.
            BitmapSource bitmapSource = ImageLoader.Load(ImageLoader.GetPackUri(StringExtensions.NlsNeutral("UI/Misc/PreviewPlaceholder.png")), Convert.ToInt32(previewSize.Height), Convert.ToInt32(previewSize.Width), 1);
            return new CreateMediaThumbnailService.ThumbnailServiceResult(CreateImage(bitmapSource), false);
        }

        /// <summary>
        /// The image is saved to JPEG and decoded again, so the result is a BitmapImage built from
        /// JPEG bytes.
        /// </summary>
        private BitmapImage CreateImage(BitmapSource source)
        {
            JpegBitmapEncoder bitmapEncoder = new JpegBitmapEncoder();
            MemoryStream memoryStream = new MemoryStream();
            BitmapImage bitmapImage = new BitmapImage();
            bitmapEncoder.Frames.Add(BitmapFrame.Create(source));
            bitmapEncoder.Save(memoryStream);
            memoryStream.Position = 0L;
            bitmapImage.BeginInit();
            // The bitmap reads from its own copy of the encoded bytes, so closing the encoder's
            // stream later leaves that data in place.
            bitmapImage.StreamSource = new MemoryStream(memoryStream.ToArray());
            bitmapImage.EndInit();
            // Freezing makes the image read-only, so it can be used from threads other than the
            // one that made it.
            bitmapImage.Freeze();
            memoryStream.Close();
            return bitmapImage;
        }
    }
}
