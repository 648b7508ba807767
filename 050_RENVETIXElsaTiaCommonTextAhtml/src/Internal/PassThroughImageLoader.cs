/*
 * Serves images from a caller-supplied map of names to streams. GetImage wraps the stream for a
 * name with a URL built from that name. Each GetData call then copies the whole stream into a new
 * MemoryStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  /// <summary>
  /// An image loader that maps the image name to the corresponding image stream.
  /// </summary>
  public class PassThroughImageLoader : IImageLoader
  {
    private Dictionary<string, Stream> ImageStreams { get; }
    
    public PassThroughImageLoader(Dictionary<string, Stream> imageStreams)
    {
      ImageStreams = imageStreams;
    }

    public ImageData GetImage(string imageName)
    {
      // A missing name and a null stream entry both give null.
      if (!ImageStreams.TryGetValue(imageName, out var stream) || stream == null)
      {
        return null;
      }

      return new PassThroughImageData(ImageUrl.CreateImageUrl(imageName), imageName, stream);
    }

    private class PassThroughImageData : ImageData
    {
      private string ImageName { get; }
      private Stream ImageStream { get; }

      public PassThroughImageData(Uri url, string imageName, Stream imageStream)
          : base(url)
      {
        ImageName = imageName;
        ImageStream = imageStream;
      }

      public override Stream GetData()
      {
        var stream = new MemoryStream();
        // Rewinding first lets repeated GetData calls each get the full content, and each caller
        // gets its own independent copy; this needs a seekable stream.
        ImageStream.Position = 0;
        ImageStream.CopyTo(stream);
        stream.Position = 0;
        return stream;
      }

      public override string GetPath() => ImageName;
    }
  }
}
