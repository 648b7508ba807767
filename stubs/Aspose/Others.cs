// Stand-in for the other products of the document libraries that the desktop program calls:
// Aspose.Pdf (documents from XPS or EPUB, saved as PDF), Aspose.Slides (presentations to PDF),
// Aspose.Imaging (drawings to PDF) and Aspose.Diagram (Visio drawings to PDF). No served package
// reads XPS, EPUB, presentations, OpenDocument drawings or Visio files, so these members are plain
// stand-ins that say so; a PDF file itself is read through PdfPig and copied through PDFsharp.
using System;
using System.IO;

namespace Aspose.Pdf
{
	/// <summary>Accepts a licence and does nothing with it; the stand-in works the same without one.</summary>
	public class License
	{
		/// <summary>Accepts the call.</summary>
		public void SetLicense(string licenseName) { }

		/// <summary>Accepts the call.</summary>
		public void SetLicense(Stream stream) { }
	}

	/// <summary>How a document is loaded.</summary>
	public abstract class LoadOptions
	{
	}

	/// <summary>Loading an XPS document.</summary>
	public class XpsLoadOptions : LoadOptions
	{
	}

	/// <summary>Loading an EPUB book.</summary>
	public class EpubLoadOptions : LoadOptions
	{
	}

	/// <summary>
	/// A PDF document. A PDF file is opened through PdfPig (its pages are counted) and saved as a copy
	/// through PDFsharp; converting XPS or EPUB is done by no served package: the stand-in says so.
	/// </summary>
	public class Document : IDisposable
	{
		private readonly byte[] Data;

		/// <summary>Opens a PDF file.</summary>
		public Document(string fileName)
		{
			Data = File.ReadAllBytes(fileName);
			using var pdf = UglyToad.PdfPig.PdfDocument.Open(Data);
			PageCount = pdf.NumberOfPages;
		}

		/// <summary>Opens a file of another format; XPS and EPUB are not converted by the stand-in.</summary>
		public Document(string fileName, LoadOptions options)
		{
			string format = options is XpsLoadOptions ? "XPS" : options is EpubLoadOptions ? "EPUB" : "this";
			throw new NotSupportedException("The PDF stand-in can't convert " + format + " files to PDF: no served package reads them.");
		}

		/// <summary>Number of pages.</summary>
		public int PageCount { get; }

		/// <summary>Saves the document as PDF (a copy written through PDFsharp).</summary>
		public void Save(string outputFileName)
		{
			using var input = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(Data), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
			using var output = new PdfSharp.Pdf.PdfDocument();
			foreach (var page in input.Pages)
				output.AddPage(page);
			output.Save(outputFileName);
		}

		/// <summary>Releases the document.</summary>
		public void Dispose()
		{
		}
	}
}

namespace Aspose.Pdf.Plugins
{
	/// <summary>Placeholder of the plug-in namespace (the desktop program imports it and uses none of its types).</summary>
	internal static class PluginsNamespace
	{
	}
}

namespace Aspose.Slides
{
	/// <summary>Accepts a licence and does nothing with it; the stand-in works the same without one.</summary>
	public class License
	{
		/// <summary>Accepts the call.</summary>
		public void SetLicense(string licenseName) { }

		/// <summary>Accepts the call.</summary>
		public void SetLicense(Stream stream) { }
	}

	/// <summary>Formats a presentation is saved in.</summary>
	public enum SaveFormat
	{
		Pdf,
		Pptx,
	}

	/// <summary>Thrown when a presentation is protected and the password is missing or wrong.</summary>
	public class InvalidPasswordException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public InvalidPasswordException(string message) : base(message) { }
	}

	/// <summary>Thrown when an OpenDocument presentation can't be read.</summary>
	public class OdpReadException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public OdpReadException(string message) : base(message) { }
	}

	/// <summary>
	/// A presentation. Reading presentations and rendering slides is done by no served package: the
	/// stand-in says so when one is opened.
	/// </summary>
	public class Presentation : IDisposable
	{
		/// <summary>Opens a presentation file; the stand-in can't.</summary>
		public Presentation(string fileName)
		{
			throw new NotSupportedException("The presentation stand-in can't read presentations or render slides: no served package does that.");
		}

		/// <summary>Saves the presentation.</summary>
		public void Save(string fileName, SaveFormat format, Export.PdfOptions options)
		{
			throw new NotSupportedException("The presentation stand-in can't render slides: no served package does that.");
		}

		/// <summary>Releases the presentation.</summary>
		public void Dispose()
		{
		}
	}
}

namespace Aspose.Slides.Export
{
	/// <summary>PDF standards.</summary>
	public enum PdfCompliance
	{
		Pdf17,
		PdfA1a,
		PdfA1b,
		PdfA2a,
		PdfA2b,
	}

	/// <summary>How a presentation is saved as PDF.</summary>
	public class PdfOptions
	{
		/// <summary>PDF standard.</summary>
		public PdfCompliance Compliance { get; set; }
	}
}

namespace Aspose.Imaging
{
	/// <summary>Accepts a licence and does nothing with it; the stand-in works the same without one.</summary>
	public class License
	{
		/// <summary>Accepts the call.</summary>
		public void SetLicense(string licenseName) { }

		/// <summary>Accepts the call.</summary>
		public void SetLicense(Stream stream) { }
	}

	/// <summary>Version of the library (here: of the stand-in).</summary>
	public static class BuildVersionInfo
	{
		/// <summary>The stand-in's version.</summary>
		public static string FileVersion => typeof(BuildVersionInfo).Assembly.GetName().Version?.ToString() ?? "0.0";
	}

	/// <summary>A size in floating-point units.</summary>
	public struct SizeF
	{
		/// <summary>A size.</summary>
		public SizeF(float width, float height)
		{
			Width = width;
			Height = height;
		}

		/// <summary>Width.</summary>
		public float Width { get; set; }

		/// <summary>Height.</summary>
		public float Height { get; set; }

		/// <summary>Converts a whole-number size.</summary>
		public static explicit operator SizeF(Size size) => new SizeF(size.Width, size.Height);
	}

	/// <summary>A size in whole units.</summary>
	public struct Size
	{
		/// <summary>A size.</summary>
		public Size(int width, int height)
		{
			Width = width;
			Height = height;
		}

		/// <summary>Width.</summary>
		public int Width { get; set; }

		/// <summary>Height.</summary>
		public int Height { get; set; }
	}

	/// <summary>
	/// An image or drawing. Reading drawings (OpenDocument graphics) and rasterising them is done by no
	/// served package: the stand-in says so when one is loaded.
	/// </summary>
	public class Image : IDisposable
	{
		private Image()
		{
		}

		/// <summary>Loads an image file; the stand-in can't.</summary>
		public static Image Load(string fileName)
		{
			throw new NotSupportedException("The imaging stand-in can't read drawings or render them to PDF: no served package does that.");
		}

		/// <summary>Size of the image.</summary>
		public Size Size => new Size(0, 0);

		/// <summary>Saves the image with the options.</summary>
		public void Save(string fileName, ImageOptionsBase options)
		{
			throw new NotSupportedException("The imaging stand-in can't render drawings: no served package does that.");
		}

		/// <summary>Releases the image.</summary>
		public void Dispose()
		{
		}
	}

	/// <summary>Options of a saved image.</summary>
	public abstract class ImageOptionsBase
	{
	}
}

namespace Aspose.Imaging.ImageOptions
{
	/// <summary>How vector drawings are rasterised.</summary>
	public class VectorRasterizationOptions
	{
		/// <summary>Page size.</summary>
		public SizeF PageSize { get; set; }
	}

	/// <summary>How OpenDocument drawings are rasterised.</summary>
	public class OdgRasterizationOptions : VectorRasterizationOptions
	{
	}

	/// <summary>Saving an image as PDF.</summary>
	public class PdfOptions : ImageOptionsBase
	{
		/// <summary>How vector drawings are rasterised.</summary>
		public VectorRasterizationOptions VectorRasterizationOptions { get; set; }
	}
}

namespace Aspose.Imaging.CoreExceptions
{
	/// <summary>Thrown when an image is protected and the password is missing or wrong.</summary>
	public class IncorrectPasswordException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public IncorrectPasswordException(string message) : base(message) { }
	}

	/// <summary>Thrown when an image can't be loaded.</summary>
	public class ImageLoadException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public ImageLoadException(string message) : base(message) { }
	}
}

namespace Aspose.Diagram
{
	/// <summary>Accepts a licence and does nothing with it; the stand-in works the same without one.</summary>
	public class License
	{
		/// <summary>Accepts the call.</summary>
		public void SetLicense(string licenseName) { }

		/// <summary>Accepts the call.</summary>
		public void SetLicense(Stream stream) { }
	}

	/// <summary>Formats a diagram is saved in.</summary>
	public enum SaveFileFormat
	{
		Pdf,
		Vsdx,
		Png,
	}

	/// <summary>Thrown when a diagram can't be read.</summary>
	public class DiagramException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public DiagramException(string message) : base(message) { }
	}

	/// <summary>
	/// A Visio diagram. Reading diagrams and rendering them is done by no served package: the stand-in
	/// says so when one is opened.
	/// </summary>
	public class Diagram : IDisposable
	{
		/// <summary>Opens a diagram file; the stand-in can't.</summary>
		public Diagram(string fileName)
		{
			throw new NotSupportedException("The diagram stand-in can't read Visio drawings or render them: no served package does that.");
		}

		/// <summary>Saves the diagram.</summary>
		public void Save(string fileName, SaveFileFormat format)
		{
			throw new NotSupportedException("The diagram stand-in can't render drawings: no served package does that.");
		}

		/// <summary>Releases the diagram.</summary>
		public void Dispose()
		{
		}
	}
}

namespace Aspose.Cells.LowCode
{
	/// <summary>Placeholder of the low-code namespace (the desktop program imports it and uses none of its types).</summary>
	internal static class LowCodeNamespace
	{
	}
}

namespace Aspose.Cells.Tables
{
	/// <summary>Placeholder of the tables namespace (the desktop program imports it and uses none of its types).</summary>
	internal static class TablesNamespace
	{
	}
}
