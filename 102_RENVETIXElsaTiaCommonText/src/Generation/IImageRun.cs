/*
 * Image run as seen by a destination: its run id, Twip width and height, encoding and image data.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IImageRun
    {
        int RunId { get; }
        Twip Width { get; }
        Twip Height { get; }
        
        ImageType ImageType { get; }
        ImageData ImageData { get; }
    }
}
