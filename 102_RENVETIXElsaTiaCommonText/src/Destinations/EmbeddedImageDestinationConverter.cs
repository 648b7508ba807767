/*
 * Image converter that turns linked images into embedded ones: an image with a URL gets new data
 * read through the original's GetData, while an image without one is returned unchanged.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class EmbeddedImageDestinationConverter : IImageDestinationConverter
	{
		public static readonly EmbeddedImageDestinationConverter Default = new EmbeddedImageDestinationConverter();


		ImageData IImageDestinationConverter.ConvertImageData(IImageRun image)
		{
			if (image.ImageData.Url == null)
				// if not linked, use original
				return image.ImageData;

			return ImageData.FromStream(image.ImageData.GetData);
		}
	}
}
