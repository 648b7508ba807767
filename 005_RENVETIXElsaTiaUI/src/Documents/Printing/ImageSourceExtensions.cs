/*
 * Converts colors between WPF and System.Drawing channel by channel. It also copies a WPF bitmap
 * into a System.Drawing bitmap by round-tripping it through an in-memory PNG.
 */
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public static class ImageSourceExtensions
{
    public static System.Drawing.Color ToDrawingColor(this Color color)
    {
        return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    public static Color ToMediaColor(this System.Drawing.Color color)
    {
        return Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    public static System.Drawing.Image ToDrawingImage(this BitmapSource source)
    {
        using MemoryStream memoryStream = new MemoryStream();
        PngBitmapEncoder encoder = new PngBitmapEncoder();
        encoder.Frames.Add(BitmapFrame.Create(source));
        encoder.Save(memoryStream);
        memoryStream.Flush();
        // Rewinds the stream so the Bitmap constructor reads the PNG from its start.
        memoryStream.Position = 0;

        using System.Drawing.Bitmap decoded = new System.Drawing.Bitmap(memoryStream);
        // GDI+ needs the stream to stay open for a stream-backed bitmap. Copying it detaches the
        // result, and both the stream and the decoded bitmap are disposed on return.
        return new System.Drawing.Bitmap(decoded);
    }
}
