// Stand-in for the pictures of an office document model (DevExpress.Office.Utils): OfficeImage,
// OfficeReferenceImage, MemoryStreamBasedImage and OfficeImageFormat. A picture keeps its bitmap
// and, where it came from a stream, the stream's bytes.
using System;
using System.Drawing;
using System.IO;

namespace DevExpress.Office.Utils
{
	/// <summary>The formats of a picture's bytes.</summary>
	public enum OfficeImageFormat
	{
		/// <summary>Unknown.</summary>
		None,
		/// <summary>PNG.</summary>
		Png,
		/// <summary>JPEG.</summary>
		Jpeg,
		/// <summary>BMP.</summary>
		Bmp,
		/// <summary>GIF.</summary>
		Gif,
		/// <summary>TIFF.</summary>
		Tiff,
	}

	/// <summary>A picture held with the stream whose bytes it was read from.</summary>
	public class MemoryStreamBasedImage
	{
		/// <summary>Makes the picture of <paramref name="image"/> read from <paramref name="stream"/>.</summary>
		public MemoryStreamBasedImage(Image image, MemoryStream stream)
		{
			Image = image;
			ImageStream = stream;
		}

		/// <summary>The bitmap.</summary>
		public Image Image { get; }

		/// <summary>The bytes.</summary>
		public MemoryStream ImageStream { get; }
	}

	/// <summary>A picture of a document model.</summary>
	public class OfficeImage
	{
		/// <summary>Makes a picture of a bitmap and, where known, its bytes.</summary>
		public OfficeImage(Image image, byte[] bytes)
		{
			NativeImage = image;
			Bytes = bytes;
		}

		/// <summary>The bitmap.</summary>
		public Image NativeImage { get; }

		private byte[] Bytes { get; }

		/// <summary>The format of the picture's bytes.</summary>
		public OfficeImageFormat RawFormat
		{
			get
			{
				var format = NativeImage?.RawFormat;
				if (format == null) return OfficeImageFormat.None;
				if (format.Equals(System.Drawing.Imaging.ImageFormat.Jpeg)) return OfficeImageFormat.Jpeg;
				if (format.Equals(System.Drawing.Imaging.ImageFormat.Png)) return OfficeImageFormat.Png;
				if (format.Equals(System.Drawing.Imaging.ImageFormat.Bmp)) return OfficeImageFormat.Bmp;
				if (format.Equals(System.Drawing.Imaging.ImageFormat.Gif)) return OfficeImageFormat.Gif;
				if (format.Equals(System.Drawing.Imaging.ImageFormat.Tiff)) return OfficeImageFormat.Tiff;
				return OfficeImageFormat.None;
			}
		}

		/// <summary>The size in pixels.</summary>
		public Size SizeInPixels => NativeImage?.Size ?? Size.Empty;

		/// <summary>Whether the picture's bytes can be had in <paramref name="format"/>.</summary>
		public bool CanGetImageBytes(OfficeImageFormat format) =>
			format == RawFormat && Bytes != null || NativeImage != null && format is OfficeImageFormat.Png or OfficeImageFormat.Jpeg or OfficeImageFormat.Bmp or OfficeImageFormat.Gif;

		/// <summary>The picture's bytes in <paramref name="format"/>.</summary>
		public byte[] GetImageBytes(OfficeImageFormat format)
		{
			if (format == RawFormat && Bytes != null)
				return Bytes;
			if (NativeImage == null)
				return null;
			var target = format switch
			{
				OfficeImageFormat.Jpeg => System.Drawing.Imaging.ImageFormat.Jpeg,
				OfficeImageFormat.Bmp => System.Drawing.Imaging.ImageFormat.Bmp,
				OfficeImageFormat.Gif => System.Drawing.Imaging.ImageFormat.Gif,
				_ => System.Drawing.Imaging.ImageFormat.Png,
			};
			using var stream = new MemoryStream();
			NativeImage.Save(stream, target);
			return stream.ToArray();
		}
	}

	/// <summary>A picture of a document model that the model refers to.</summary>
	public class OfficeReferenceImage : OfficeImage
	{
		/// <summary>Makes the picture of <paramref name="image"/> for <paramref name="documentModel"/>.</summary>
		public OfficeReferenceImage(IDocumentModel documentModel, DevExpress.Drawing.DXImage image)
			: base(image?.NativeImage, null)
		{
			DocumentModel = documentModel;
		}

		/// <summary>Makes the picture of <paramref name="image"/> for <paramref name="documentModel"/>.</summary>
		public OfficeReferenceImage(IDocumentModel documentModel, MemoryStreamBasedImage image)
			: base(image?.Image, image?.ImageStream?.ToArray())
		{
			DocumentModel = documentModel;
		}

		/// <summary>The document model.</summary>
		public IDocumentModel DocumentModel { get; }
	}
}
