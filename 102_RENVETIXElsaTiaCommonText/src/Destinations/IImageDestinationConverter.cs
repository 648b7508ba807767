/*
 * Interface for turning an image run into the ImageData that a destination writes out.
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
