/*
 * Emits an img element as an embedded image. Inline data URLs are decoded here. Other sources are
 * fetched through the optional ImageLoader. Missing pixel sizes are read from the image itself,
 * and EmitImage runs only once the type and both sizes are known.
 */
using System;
using System.IO;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Io;
using AngleSharp.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class Image

		: InlineElement
	{
		/// <summary>
		/// Prefix that picks the inline-data path when it starts the source, compared
		/// case-insensitively.
		/// </summary>
		private static readonly string DataProtocol = ProtocolNames.Data + ":";
		private static readonly string Base64Section = ";base64";
		private const string MimeTypePng = "image/png";
		private const string MimeTypeJpeg = "image/jpeg";

		protected override void EnterOverride()
		{
			base.EnterOverride();
			// The bookmark starts before any early return, so the EndBookmark in ExitOverride
			// always has a matching start.
			StartBookmark();

			var htmlImgElement = (IHtmlImageElement)Node.Element;

			var source = htmlImgElement.Source;
			if (source == null)
				return;

			ImageData imageData = null;
			ImageType? imageType = null;

			if (source.StartsWith(DataProtocol, StringComparison.OrdinalIgnoreCase))
			{
				var data = GetData(source, out var mimeType);
				if (data == null || mimeType == null)
					return;

				if (mimeType.Equals(MimeTypePng, StringComparison.OrdinalIgnoreCase))
					imageType = ImageType.Png;
				else if (mimeType.Equals(MimeTypeJpeg, StringComparison.OrdinalIgnoreCase))
					imageType = ImageType.Jpeg;

				// Stops unless the decoded bytes are recognised as an image type.
				if (ImageInformation.GetImageType(new MemoryStream(data)) == null)
					return;

				// The factory opens a new stream over the same bytes on each call, so the data can
				// be read more than once, here and by the builder.
				imageData = ImageData.FromStream(() => new MemoryStream(data));
			}
			else
			{
				// With no loader configured, external images are skipped.
				var imageLoader = Converter.Parameters.ImageLoader;
				if (imageLoader == null)
					return;

				var imageSource = new Uri(htmlImgElement.Source);
				var documentLocation = new Uri(htmlImgElement.Owner.DocumentUri);
				string relativePath = null;
				// A relative path is passed only when the image lies under the document's
				// location, such as a file in a subfolder of the document's folder; otherwise it
				// stays null.
				if (documentLocation.IsBaseOf(imageSource))
					relativePath = documentLocation.MakeRelativeUri(imageSource).OriginalString;

				imageData = imageLoader.GetImage(imageSource, documentLocation, relativePath);
			}

			if (imageData == null)
				return;

			double width = htmlImgElement.DisplayWidth;
			double height = htmlImgElement.DisplayHeight;

			// Load image only if parameters incomplete
			if (imageType == null || width < 1.0 || height < 1.0)
			{
				using var stream = imageData.GetData();

				var imageInformation = ImageInformation.FromStream(stream);
				if (imageInformation == null)
					return;
				if (imageInformation.Width < 1 || imageInformation.Height < 1)
					return;

				imageType = imageInformation.ImageType;

				// Converts pixels to a 96-per-inch basis, e.g. 200 pixels at 192 per inch give a
				// width of 100.
				if (width < 1.0)
					width = imageInformation.Width * 96 / imageInformation.PixelsPerInchX;
				if (height < 1.0)
					height = imageInformation.Height * 96 / imageInformation.PixelsPerInchX;
			}

			// Still under one after reading the image, so nothing is emitted.
			if (width < 1.0 || height < 1.0)
				return;
			Converter.DocumentBuilder.EmitImage(Twip.FromPixels(width), Twip.FromPixels(height), imageType.Value, imageData);
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}

		/// <summary>
		/// Splits on commas and accepts exactly two parts. The first part is the header: when it
		/// contains the base64 marker, that marker is removed and the second part is
		/// base64-decoded. Otherwise the second part is URL-decoded. Bad base64 or any other part
		/// count gives a null result and a null mime type.
		/// </summary>
		private static byte[] GetData(string data, out string mimeType)
		{
			// A leading comma means no header was given, so the plain-text MIME name is put in
			// front before splitting.
			if (data.StartsWith(","))
				data = MimeTypeNames.Plain + data;

			var parts = data.SplitCommas();
			if (parts.Length == 2)
			{
				var info = parts[0].IndexOf(Base64Section);
				var isBase64 = info >= 0;
				mimeType = isBase64 ? parts[0].Remove(info, Base64Section.Length) : parts[0];

				try
				{
					return isBase64
						? Convert.FromBase64String(parts[1])
						: parts[1].UrlDecode();
				}
				catch (FormatException)
				{
					// do nothing, return null below      
				}
			}

			mimeType = null;
			return null;
		}
	}
}
