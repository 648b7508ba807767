/*
 * Maps an image run from the builder to the ImageData a destination writes.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    public interface IImageDestinationConverter
    {
        ImageData ConvertImageData(IImageRun image);
    }
}
