using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  /// <summary>
  /// Content extracted from a medium in the requested format: a text, an image or an image
  /// sequence; the members that do not match the kind of content are null.
  /// </summary>
  public class MediaContentExtractionResult
  {
    /// <summary>
    /// The format the content was extracted for.
    /// </summary>
    public MediaContentExtractionFormat Format { get; }

    public string Text { get; }

    public BitmapSource Bitmap { get; }

    public BitmapSource[] Bitmaps { get; }

    public MediaContentExtractionResult(MediaContentExtractionFormat format, string text)
    {
      Format = format;
      Text = text;
    }

    public MediaContentExtractionResult(MediaContentExtractionFormat format, BitmapSource bitmap)
    {
      Format = format;
      Bitmap = bitmap;
    }

    public MediaContentExtractionResult(MediaContentExtractionFormat format, BitmapSource[] bitmaps)
    {
      Format = format;
      Bitmaps = bitmaps;
    }
  }
}
