using System;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  /// <summary>
  /// An image loader that resolves image URLs that appear to be local relative file paths.
  /// </summary>
  public class LocalRelativePathImageLoader : IImageLoader
  {
    /// <inheritdoc/>
    public ImageData GetImage(Uri imageUrl, Uri documentUrl, string relativePath)
    {
      // only files for now
      if (!documentUrl.IsFile)
      {
        // Only file URLs can be resolved to a local path.
        return null;
      }

      // Check that the image URL is a child of the document URL.
      if (!documentUrl.IsBaseOf(imageUrl))
      {
        // Images outside the document's folder are rejected, keeping loads beneath the document
        // location.
        return null;
      }

      // The relative path from the document URL to the image URL.
      var imageRelativeUrl = documentUrl.MakeRelativeUri(imageUrl);

      // The absolute path of the image on the local filesystem.
      var localPath = new Uri(documentUrl, imageRelativeUrl).LocalPath;

      // File must exist.
      if (!File.Exists(localPath))
      {
        return null;
      }

      // Check the type of the file to make sure it is an image.
      using (var stream = File.OpenRead(localPath))
      {
        // The file is opened once to sniff its type and closed again; the returned data reopens it
        // on demand.
        var imageInformation = ImageInformation.GetImageType(stream);
        if (imageInformation == null)
        {
          return null;
        }
      }

      // The image URL is built from the caller's relative path, not from the resolved file path.
      return new LocalImageData(ImageUrl.CreateImageUrl(relativePath), localPath);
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
      /// Each call opens a new stream, which the caller owns and must dispose.
      /// </summary>
      public override Stream GetData() => File.OpenRead(Path);

      public override string GetPath() => Path;
    }
  }
}
