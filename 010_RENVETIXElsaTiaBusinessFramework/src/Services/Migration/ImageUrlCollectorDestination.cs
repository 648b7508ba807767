namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Destinations;
    using RENVETIX.ElsaTia.Common.Text.Generation;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Destination that writes nothing and collects the file names of the images that a document
    /// emits, taken from the last segment of each image's URL.
    /// </summary>
    internal class ImageUrlCollectorDestination
        : NullDestination, IDestination
    {
        private readonly HashSet<string> _ImageNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the file names of the emitted images, each once; images without a URL add none.
        /// </summary>
        public IReadOnlyCollection<string> ImageNames => _ImageNames;

        void IDestination.EmitImage(IImageRun image)
        {
            Uri url = image?.ImageData?.Url;
            if (url == null)
            {
                return;
            }

            string path = url.IsAbsoluteUri ? url.AbsolutePath : url.OriginalString;
            string[] parts = path.Split('/', '\\');
            string name = Uri.UnescapeDataString(parts[parts.Length - 1]);
            if (name.Length > 0)
            {
                _ImageNames.Add(name);
            }
        }
    }
}
