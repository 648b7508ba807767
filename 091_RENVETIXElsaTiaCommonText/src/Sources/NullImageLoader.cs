using System;
using System.IO;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
   /// <summary>
   /// An image loader that has no images of its own: <see cref="NoImages"/> finds nothing for any
   /// URL; <see cref="PlaceholderImages"/> gives the same small empty (transparent) image for every
   /// URL, so that a document whose images cannot be found can still be shown.
   /// </summary>
   public sealed class NullImageLoader : IImageLoader
   {
      /// <summary>
      /// A PNG image of one fully transparent pixel.
      /// </summary>
      private static readonly byte[] TransparentPixelPng =
      {
         0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52,
         0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x01, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0x15, 0xC4,
         0x89, 0x00, 0x00, 0x00, 0x0B, 0x49, 0x44, 0x41, 0x54, 0x78, 0xDA, 0x63, 0x60, 0x00, 0x02, 0x00,
         0x00, 0x05, 0x00, 0x01, 0xE9, 0xFA, 0xDC, 0xD8, 0x00, 0x00, 0x00, 0x00, 0x49, 0x45, 0x4E, 0x44,
         0xAE, 0x42, 0x60, 0x82,
      };

      /// <summary>
      /// Loads no image at all: data and path are null for every URL.
      /// </summary>
      public static NullImageLoader NoImages { get; } = new NullImageLoader(null);

      /// <summary>
      /// Loads a placeholder image (one transparent pixel) for every URL; the path is null.
      /// </summary>
      public static NullImageLoader PlaceholderImages { get; } = new NullImageLoader(TransparentPixelPng);

      private readonly byte[] ImageData;

      private NullImageLoader(byte[] imageData)
      {
         ImageData = imageData;
      }

      /// <summary>
      /// A new read-only stream over the placeholder image, or null for <see cref="NoImages"/>.
      /// </summary>
      public Stream GetImageData(Uri url)
      {
         return ImageData == null ? null : new MemoryStream(ImageData, writable: false);
      }

      /// <summary>
      /// The same as <see cref="GetImageData"/>, already completed.
      /// </summary>
      public Task<Stream> GetImageDataAsync(Uri url)
      {
         return Task.FromResult(GetImageData(url));
      }

      /// <summary>
      /// Always null: neither kind has its images in files.
      /// </summary>
      public string GetPath(Uri url)
      {
         return null;
      }
   }
}
