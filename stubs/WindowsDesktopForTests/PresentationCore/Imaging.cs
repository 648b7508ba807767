// Test-run stand-in for PresentationCore's bitmap decoding (System.Windows.Media and
// System.Windows.Media.Imaging), written from the program's callers: the graphics plugin reads an
// image's pixel size from the first frame of a decoder. The served MetadataExtractor package reads the
// size from the image's header, for the formats of the framework's own decoders; no pixels are decoded
// and no metadata is read (a frame's Metadata is null).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Bmp;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.Gif;
using MetadataExtractor.Formats.Ico;
using MetadataExtractor.Formats.Jpeg;
using MetadataExtractor.Formats.Png;
using MetadataExtractor.Util;

namespace System.Windows.Media
{
	/// <summary>An image.</summary>
	public abstract class ImageSource
	{
		/// <summary>The image's metadata.</summary>
		public abstract ImageMetadata Metadata { get; }
	}

	/// <summary>An image's metadata.</summary>
	public abstract class ImageMetadata
	{
	}
}

namespace System.Windows.Media.Imaging
{
	/// <summary>How a bitmap is made (the framework's numeric value).</summary>
	[Flags]
	public enum BitmapCreateOptions
	{
		None = 0,
	}

	/// <summary>How a bitmap is cached (the framework's numeric value).</summary>
	public enum BitmapCacheOption
	{
		None = 2,
	}

	/// <summary>A bitmap of a pixel size.</summary>
	public abstract class BitmapSource : ImageSource
	{
		/// <summary>The bitmap's width in pixels.</summary>
		public virtual int PixelWidth { get; internal set; }

		/// <summary>The bitmap's height in pixels.</summary>
		public virtual int PixelHeight { get; internal set; }

		/// <summary>None: the stand-in reads no metadata.</summary>
		public override ImageMetadata Metadata => null;
	}

	/// <summary>A frame of a decoded image.</summary>
	public class BitmapFrame : BitmapSource
	{
		internal BitmapFrame()
		{
		}
	}

	/// <summary>Metadata of a bitmap, read by queries (the stand-in makes none).</summary>
	public sealed class BitmapMetadata : ImageMetadata
	{
		private BitmapMetadata()
		{
		}

		/// <summary>Whether the metadata holds the query's value.</summary>
		public bool ContainsQuery(string query) => false;

		/// <summary>The query's value.</summary>
		public object GetQuery(string query) => null;
	}

	/// <summary>Decodes an image.</summary>
	public class BitmapDecoder
	{
		/// <summary>The directory and tags that hold the (first) frame's size, a format the framework decodes.</summary>
		private static readonly Dictionary<FileType, (Type Directory, int Width, int Height)> Sizes = new()
		{
			[FileType.Bmp] = (typeof(BmpHeaderDirectory), BmpHeaderDirectory.TagImageWidth, BmpHeaderDirectory.TagImageHeight),
			[FileType.Gif] = (typeof(GifImageDirectory), GifImageDirectory.TagWidth, GifImageDirectory.TagHeight),
			[FileType.Ico] = (typeof(IcoDirectory), IcoDirectory.TagImageWidth, IcoDirectory.TagImageHeight),
			[FileType.Jpeg] = (typeof(JpegDirectory), JpegDirectory.TagImageWidth, JpegDirectory.TagImageHeight),
			[FileType.Png] = (typeof(PngDirectory), PngDirectory.TagImageWidth, PngDirectory.TagImageHeight),
			[FileType.Tiff] = (typeof(ExifIfd0Directory), ExifDirectoryBase.TagImageWidth, ExifDirectoryBase.TagImageHeight),
		};

		private BitmapDecoder(BitmapFrame frame)
		{
			Frames = new ReadOnlyCollection<BitmapFrame>(new[] { frame });
		}

		/// <summary>The image's frames (here the first one only).</summary>
		public virtual ReadOnlyCollection<BitmapFrame> Frames { get; }

		/// <summary>A decoder of the image in the stream.</summary>
		/// <exception cref="NotSupportedException">The stream holds no image of a format that the framework decodes.</exception>
		public static BitmapDecoder Create(Stream bitmapStream, BitmapCreateOptions createOptions, BitmapCacheOption cacheOption)
		{
			if (!Sizes.TryGetValue(FileTypeDetector.DetectFileType(bitmapStream), out var size))
				throw new NotSupportedException("No imaging component suitable to complete this operation was found.");
			IReadOnlyList<MetadataExtractor.Directory> directories;
			try
			{
				directories = ImageMetadataReader.ReadMetadata(bitmapStream);
			}
			catch (ImageProcessingException e)
			{
				throw new NotSupportedException(e.Message, e);
			}
			var directory = directories.FirstOrDefault(d => d.GetType() == size.Directory);
			if (directory == null || !directory.TryGetInt32(size.Width, out var width) || !directory.TryGetInt32(size.Height, out var height))
				throw new NotSupportedException("No imaging component suitable to complete this operation was found.");
			// An icon gives 256 pixels as 0; a bitmap stored bottom-up gives its height as a negative number.
			if (directory is IcoDirectory)
				(width, height) = (width == 0 ? 256 : width, height == 0 ? 256 : height);
			return new BitmapDecoder(new BitmapFrame { PixelWidth = width, PixelHeight = Math.Abs(height) });
		}
	}
}
