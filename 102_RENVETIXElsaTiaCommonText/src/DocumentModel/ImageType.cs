/*
 * Supported image encodings; Jpeg is 0, so an unset value reads as Jpeg.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum ImageType
    {
        Jpeg = 0,
        Png = 1
    }
}
