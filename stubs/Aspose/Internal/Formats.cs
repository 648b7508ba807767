// Part of the stand-in for the word-processing library (Aspose.Words): tells file formats and image
// formats apart from their first bytes.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words;
using Aspose.Words.Drawing;

namespace Aspose.Internal
{
	internal static class FormatDetector
	{
		private static readonly byte[] CompoundFile = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

		internal static LoadFormat Detect(byte[] data, string extension)
		{
			if (data.Length >= 2 && data[0] == 'P' && data[1] == 'K')
			{
				string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 200));
				if (head.Contains("application/vnd.oasis.opendocument"))
					return LoadFormat.Odt;
				if (head.Contains("application/epub"))
					return LoadFormat.Epub;
				return LoadFormat.Docx;
			}
			if (data.Length >= 8 && data.Take(8).SequenceEqual(CompoundFile))
			{
				if (Contains(data, Encoding.Unicode.GetBytes("EncryptionInfo")))
					throw new IncorrectPasswordException("The document password is incorrect.");
				throw new UnsupportedFileFormatException("The word-processing stand-in reads .docx, RTF, HTML and text files; no served package reads the binary .doc format.");
			}
			string start = Encoding.UTF8.GetString(data, 0, Math.Min(data.Length, 4096)).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
			if (start.StartsWith("{\\rtf", StringComparison.Ordinal))
				return LoadFormat.Rtf;
			if (start.StartsWith("%PDF", StringComparison.Ordinal))
				return LoadFormat.Pdf;
			string lower = start.ToLowerInvariant();
			if (lower.StartsWith("<!doctype html") || lower.Contains("<html") || lower.Contains("<body") || (lower.StartsWith("<") && (lower.Contains("<p") || lower.Contains("<div"))))
				return LoadFormat.Html;
			switch (extension?.ToLowerInvariant())
			{
				case ".htm":
				case ".html":
				case ".xhtml":
					return LoadFormat.Html;
				case ".mobi":
					return LoadFormat.Mobi;
				case ".md":
					return LoadFormat.Markdown;
			}
			if (data.Take(4096).Any(b => b == 0) && !(data.Length >= 2 && (data[0] == 0xFF && data[1] == 0xFE || data[0] == 0xFE && data[1] == 0xFF)))
				throw new UnsupportedFileFormatException("Unknown file format.");
			return LoadFormat.Text;
		}

		private static bool Contains(byte[] data, byte[] pattern)
		{
			for (int i = 0; i + pattern.Length <= data.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
					j++;
				if (j == pattern.Length)
					return true;
			}
			return false;
		}

		internal static SaveFormat SaveFormatOf(string fileName)
		{
			switch (Path.GetExtension(fileName)?.ToLowerInvariant())
			{
				case ".doc": return SaveFormat.Doc;
				case ".rtf": return SaveFormat.Rtf;
				case ".odt": return SaveFormat.Odt;
				case ".htm":
				case ".html": return SaveFormat.Html;
				case ".txt": return SaveFormat.Text;
				case ".pdf": return SaveFormat.Pdf;
				case ".png": return SaveFormat.Png;
				case ".jpg":
				case ".jpeg": return SaveFormat.Jpeg;
				case ".xps": return SaveFormat.Xps;
				case ".epub": return SaveFormat.Epub;
				default: return SaveFormat.Docx;
			}
		}
	}

	internal static class ImageInfo
	{
		internal static ImageType TypeOf(byte[] b)
		{
			if (b == null || b.Length < 4)
				return ImageType.NoImage;
			if (b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G') return ImageType.Png;
			if (b[0] == 0xFF && b[1] == 0xD8) return ImageType.Jpeg;
			if (b[0] == 'G' && b[1] == 'I' && b[2] == 'F') return ImageType.Gif;
			if (b[0] == 'B' && b[1] == 'M') return ImageType.Bmp;
			if (b[0] == 0xD7 && b[1] == 0xCD && b[2] == 0xC6 && b[3] == 0x9A) return ImageType.Wmf;
			if (b[0] == 1 && b[1] == 0 && b[2] == 0 && b[3] == 0 && b.Length > 44 && b[40] == ' ' && b[41] == 'E' && b[42] == 'M' && b[43] == 'F') return ImageType.Emf;
			if (b.Length > 12 && b[0] == 'R' && b[1] == 'I' && b[8] == 'W' && b[9] == 'E') return ImageType.WebP;
			return ImageType.Unknown;
		}

		internal static ImageSize SizeOf(byte[] b)
		{
			try
			{
				switch (TypeOf(b))
				{
					case ImageType.Png:
						return new ImageSize(BigEndian(b, 16), BigEndian(b, 20));
					case ImageType.Gif:
						return new ImageSize(b[6] | b[7] << 8, b[8] | b[9] << 8);
					case ImageType.Bmp:
						return new ImageSize(BitConverter.ToInt32(b, 18), Math.Abs(BitConverter.ToInt32(b, 22)));
					case ImageType.Jpeg:
						int i = 2;
						while (i + 9 < b.Length)
						{
							if (b[i] != 0xFF) { i++; continue; }
							byte marker = b[i + 1];
							int length = b[i + 2] << 8 | b[i + 3];
							if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
								return new ImageSize(b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
							i += 2 + length;
						}
						break;
				}
			}
			catch (Exception)
			{
				// a broken header gives no size
			}
			return new ImageSize(0, 0);
		}

		private static int BigEndian(byte[] b, int offset) => b[offset] << 24 | b[offset + 1] << 16 | b[offset + 2] << 8 | b[offset + 3];

		internal static string ExtensionOf(byte[] b)
		{
			switch (TypeOf(b))
			{
				case ImageType.Png: return "png";
				case ImageType.Jpeg: return "jpeg";
				case ImageType.Gif: return "gif";
				case ImageType.Bmp: return "bmp";
				case ImageType.Emf: return "emf";
				case ImageType.Wmf: return "wmf";
				default: return "bin";
			}
		}

		internal static string MimeOf(byte[] b)
		{
			switch (TypeOf(b))
			{
				case ImageType.Png: return "image/png";
				case ImageType.Jpeg: return "image/jpeg";
				case ImageType.Gif: return "image/gif";
				case ImageType.Bmp: return "image/bmp";
				case ImageType.Emf: return "image/x-emf";
				case ImageType.Wmf: return "image/x-wmf";
				default: return "application/octet-stream";
			}
		}
	}
}
