using System;
using System.IO;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
   /// <summary>
   /// Interface to define custom image loading classes that can be registered
   /// in order to load image data when needed.
   /// </summary>
   public interface IImageLoader
   {
      /// <summary>
      /// Use this methoed in order to retrieve image data from a custom source.
      /// </summary>
      [Obsolete("")]
      Stream GetImageData(Uri url);

      /// <summary>
      /// Use this methoed in order to retrieve image data from a custom source
      /// asynchronously.
      /// </summary>
      Task<Stream> GetImageDataAsync(Uri url);

      /// <summary>
      /// Resolves an image URL to a path the loader uses. Unlike the GetImageData methods it
      /// returns no data.
      /// </summary>
      string GetPath(Uri url);
   }
}
