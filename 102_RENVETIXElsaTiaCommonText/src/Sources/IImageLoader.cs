/*
 * Fetches image bytes for a URI, either blocking or as a Task.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
    public interface IImageLoader
    {
        Stream GetImageData(Uri url);
        Task<Stream> GetImageDataAsync(Uri url);
    }
}
