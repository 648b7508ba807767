using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using System;
using System.IO;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    /// <summary>
    /// An <see cref="IImageDestinationConverter"/> that converts an <see cref="IImageRun"/>
    /// to an <see cref="ImageData"/> instance that refers to an "image save" method.
    /// </summary>
    public class LinkedImageDestinationConverter : IImageDestinationConverter
    {
        #region Public Members

        /// <summary>
        /// The method used to save the <see cref="ImageData"/> to file.
        /// </summary>
        /// <param name="image">The <see cref="IImageRun"/>.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>The save path (file system) or URL.</returns>
        public delegate string SaveImageDataDelegate(IImageRun image, string extension);

        /// <summary>
        /// The delegate for saving the image <see cref="ImageData"/>.
        /// </summary>
        public SaveImageDataDelegate SaveImageData { get; }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new <see cref="LinkedImageDestinationConverter"/> instance.
        /// </summary>
        /// <param name="saveImageDataFunction">The function that actually saves the output image file.</param>
        public LinkedImageDestinationConverter(SaveImageDataDelegate saveImageDataFunction)
        {
            Contract.RequiresNotNull(saveImageDataFunction, nameof(saveImageDataFunction));

            SaveImageData = saveImageDataFunction;
        }
        #endregion
        #region IImageDestinationConverter Members

        ImageData IImageDestinationConverter.ConvertImageData(IImageRun image)
        {
            // Image types other than PNG and JPEG leave the extension null, and it is passed to
            // the callback that way.
            string imageSuffix = null;

            switch (image.ImageType)
            {
                case ImageType.Png:
                    {
                        imageSuffix = ".png".NlsNeutral();
                        break;
                    }

                case ImageType.Jpeg:
                    {
                        imageSuffix = ".jpeg".NlsNeutral();
                        break;
                    }
            }

            var src = SaveImageData(image, imageSuffix);
            // A callback that returns null, empty or whitespace means the image is not linked, and
            // null is returned in place of image data.
            if (string.IsNullOrWhiteSpace(src))
            {
                return null;
            }

            // The link points to the saved location, while the data and path calls still read from
            // the original image.
            return new LinkedImageData(ImageUrl.CreateImageUrl(src), image.ImageData);
        }

        /// <summary>
        /// Gets <see cref="ImageData"/> of a given image file.
        /// </summary>
        private class LinkedImageData : ImageData
        {
            #region Private Members

            /// <summary>
            /// Data access is delegated to the original image, so only the URL differs from the
            /// source.
            /// </summary>
            private ImageData OriginalImageData { get; }

            #endregion

            public LinkedImageData(Uri url, ImageData originalData) :
                base(url)
            {
                OriginalImageData = originalData;
            }

            public override Stream GetData()
            {
                return OriginalImageData.GetData();
            }

            public override string GetPath()
            {
                return OriginalImageData.GetPath();
            }

            public override Task<Stream> GetDataAsync()
            {
                return OriginalImageData.GetDataAsync();
            }

        }

        #endregion
    }
}
