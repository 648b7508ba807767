/*
 * Image converter that saves each image through a caller-supplied delegate and turns it into a
 * link. The delegate receives the image and a suggested extension and returns a file name, which
 * becomes the image URL. The new data still reads its bytes from the original image data. A blank
 * or null name yields null, and BinaryDocumentDestination then falls back to the image's original
 * data.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	[PublicAPI]
	public class LinkedImageDestinationConverter : IImageDestinationConverter
	{
		public LinkedImageDestinationConverter([NotNull] SaveImageDataDelegate saveImageDataFunction)
		{
			Contract.RequiresNotNull(saveImageDataFunction, nameof(saveImageDataFunction));
			SaveImageData = saveImageDataFunction;
		}


		public SaveImageDataDelegate SaveImageData { get; }


		ImageData IImageDestinationConverter.ConvertImageData(IImageRun image)
		{
			const string pngExtension = @".png";
			const string jpegExtension = @".jpeg";

			string extension = null;

			// Only PNG and JPEG get an extension; for any other type the delegate receives null.
			if (image.ImageType == ImageType.Png)
				extension = pngExtension.NlsNeutral();
			else if (image.ImageType == ImageType.Jpeg)
				extension = jpegExtension.NlsNeutral();

			string fileName = SaveImageData(image, extension);

			if (string.IsNullOrWhiteSpace(fileName))
				return null;

			Uri imageUri  = ImageUrl.CreateImageUrl(fileName);
			var imageData = new LinkedImageData(imageUri, image.ImageData);

			return imageData;
		}


		public delegate string SaveImageDataDelegate(IImageRun image, string extension);


		/// <summary>
		/// Carries the new URL while passing both synchronous and asynchronous data reads to the
		/// wrapped original.
		/// </summary>
		private class LinkedImageData : ImageData
		{
			private ImageData OriginalImageData { get; }


			public LinkedImageData(Uri url, ImageData originalData) : base(url)
			{
				OriginalImageData = originalData;
			}


			protected override Stream GetDataOverride()
			{
				return OriginalImageData.GetData();
			}

			public override System.Threading.Tasks.Task<Stream> GetDataAsync()
			{
				return OriginalImageData.GetDataAsync();
			}
		}
	}
}
