/*
 * Returns image data for an image URI, the document URI and a relative path.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml
{
    public interface IImageLoader
    {
        ImageData GetImage(System.Uri imageUrl, System.Uri documentUrl, string relativePath);
    }
}
