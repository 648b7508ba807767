/*
 * Turns images that reference a Url into embedded data read through the image's own data getter,
 * and returns images without a Url unchanged. Default is a shared instance.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class EmbeddedImageDestinationConverter: IImageDestinationConverter
	{
		public static readonly EmbeddedImageDestinationConverter Default = new EmbeddedImageDestinationConverter();
		
		ImageData IImageDestinationConverter.ConvertImageData(IImageRun image)
		{
			if (image.ImageData.Url==null)
				return image.ImageData;

			return ImageData.FromStream(image.ImageData.GetData);
		}
	}
}
