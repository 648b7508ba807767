/*
 * Image converter that returns image data without a Url unchanged; for other data, it wraps the
 * image's GetData method as a stream source, so a linked image is treated as data to embed.
 */
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class EmbeddedImageDestinationConverter : IImageDestinationConverter
	{
		public static readonly EmbeddedImageDestinationConverter Default = new EmbeddedImageDestinationConverter();

		ImageData IImageDestinationConverter.ConvertImageData(IImageRun image)
		{
			if (image.ImageData.Url == null) {
				return image.ImageData;
			}
			return ImageData.FromStream(image.ImageData.GetData);
		}
	}
}
