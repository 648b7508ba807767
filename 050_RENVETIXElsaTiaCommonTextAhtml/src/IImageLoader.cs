using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

/// <summary>
/// Both members have default bodies returning null, so an implementation overrides only the ones it
/// needs and null means no image.
/// </summary>
public interface IImageLoader
{
    /// <summary>
    /// Returns an image for the given image name
    /// This loader is intended to be loaded from some resource stream or similar
    /// </summary>
    public ImageData? GetImage(string imageName)
    {
        return null;
    }

    /// <summary>
    /// Returns an ImageData from the given image url and the document url 
    /// </summary>
    /// <param name="imageUrl">The url to the image. This url might be relative (either relative to the document or absolute, the resolution to an absolute remains to the implementation)</param>
    public ImageData? GetImage(System.Uri imageUrl, System.Uri documentUrl, string? relativePath)
    {
        return null;
    }
}
