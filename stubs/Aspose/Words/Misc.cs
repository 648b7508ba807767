// Stand-in for small classes of the word-processing library (Aspose.Words): the licence class, the
// version information, the control characters, the exceptions and the warning callback.
using System;
using System.IO;

namespace Aspose.Words
{
	/// <summary>Accepts a licence and does nothing with it; the stand-in works the same without one.</summary>
	public class License
	{
		/// <summary>Accepts the call; the licence file is not read.</summary>
		public void SetLicense(string licenseName)
		{
		}

		/// <summary>Accepts the call; the stream is not read.</summary>
		public void SetLicense(Stream stream)
		{
		}
	}

	/// <summary>Version of the library (here: of the stand-in).</summary>
	public static class BuildVersionInfo
	{
		/// <summary>The stand-in's version.</summary>
		public static string Version => typeof(BuildVersionInfo).Assembly.GetName().Version?.ToString() ?? "0.0";

		/// <summary>The product name.</summary>
		public static string Product => "Aspose.Words stand-in (DocumentFormat.OpenXml, HtmlAgilityPack, PDFsharp)";
	}

	/// <summary>Control characters in document text.</summary>
	public static class ControlChar
	{
		/// <summary>End of a table cell.</summary>
		public const char CellChar = '\a';

		/// <summary>End of a paragraph.</summary>
		public const char ParagraphBreakChar = '\r';

		/// <summary>A line break inside a paragraph.</summary>
		public const char LineBreakChar = '\v';

		/// <summary>A page break.</summary>
		public const char PageBreakChar = '\f';

		/// <summary>A section break.</summary>
		public const char SectionBreakChar = '\f';

		/// <summary>A tab.</summary>
		public const char TabChar = '\t';

		/// <summary>A non-breaking space.</summary>
		public const char NonBreakingSpaceChar = '\u00a0';

		/// <summary>A line break inside a paragraph.</summary>
		public static readonly string LineBreak = "\v";

		/// <summary>A page break.</summary>
		public static readonly string PageBreak = "\f";

		/// <summary>End of a paragraph.</summary>
		public static readonly string ParagraphBreak = "\r";

		/// <summary>End of a table cell.</summary>
		public static readonly string Cell = "\a";

		/// <summary>A tab.</summary>
		public static readonly string Tab = "\t";

		/// <summary>Carriage return and line feed.</summary>
		public static readonly string CrLf = "\r\n";
	}

	/// <summary>Thrown when a document's format is not known or not read by the stand-in.</summary>
	public class UnsupportedFileFormatException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public UnsupportedFileFormatException(string message) : base(message)
		{
		}
	}

	/// <summary>Thrown when a document is encrypted and the password is missing or wrong.</summary>
	public class IncorrectPasswordException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public IncorrectPasswordException(string message) : base(message)
		{
		}
	}

	/// <summary>Thrown when a document's content can't be read.</summary>
	public class FileCorruptedException : Exception
	{
		/// <summary>Creates the exception with its message and cause.</summary>
		public FileCorruptedException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>A warning raised while loading or saving.</summary>
	public class WarningInfo
	{
		internal WarningInfo(WarningType warningType, WarningSource source, string description)
		{
			WarningType = warningType;
			Source = source;
			Description = description;
		}

		/// <summary>The kind of warning.</summary>
		public WarningType WarningType { get; }

		/// <summary>Where it comes from.</summary>
		public WarningSource Source { get; }

		/// <summary>What happened.</summary>
		public string Description { get; }
	}

	/// <summary>Receives the warnings raised while loading or saving.</summary>
	public interface IWarningCallback
	{
		/// <summary>A warning.</summary>
		void Warning(WarningInfo info);
	}
}
