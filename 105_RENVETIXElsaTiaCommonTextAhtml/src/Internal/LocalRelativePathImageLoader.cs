/*
 * Resolves an image that lies under a local document's location into image data that reads the
 * file on demand. It returns null when the document is not a file URI, when the image is not under
 * the document's base, when the file is missing, or when ImageInformation cannot identify an image
 * type from its content. The returned data carries a URL built from the given relative path.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    public class LocalRelativePathImageLoader : IImageLoader
    {
        public ImageData GetImage(Uri imageUrl, Uri documentUrl, string relativePath)
        {
            if ((!documentUrl.IsFile) || (!documentUrl.IsBaseOf(imageUrl)))
                return null;
            var relativePart = documentUrl.MakeRelativeUri(imageUrl);
            var absolutePath = new Uri(documentUrl, relativePart).LocalPath;
            if (!File.Exists(absolutePath)) return null;
            // The stream is opened only to check the type and is closed before returning.
            using (var stream = File.OpenRead(absolutePath))
            {
                var type = ImageInformation.GetImageType(stream);
                if (!type.HasValue)
                    return null;
            }

            return new LocalImageData(ImageUrl.CreateImageUrl(relativePath), absolutePath);
        }

        private class LocalImageData : ImageData
        {
            private string Path { get; }

            public LocalImageData(Uri url, string path)
                : base(url)
            {
                Path = path;
            }

            /// <summary>
            /// Each call opens a new stream on the file, which the caller must dispose.
            /// </summary>
            protected override Stream GetDataOverride() =>
                File.OpenRead(Path);
        }
    }
}
