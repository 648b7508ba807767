// Stand-in for the importer and exporter contracts of the office document libraries
// (DevExpress.Office.Internal): IImporter and IExporter of a document format.
using System.IO;

namespace DevExpress.Office.Internal
{
	/// <summary>An importer of a document format.</summary>
	public interface IImporter<TFormat, TResult>
	{
		/// <summary>The file type of the open dialog.</summary>
		FileDialogFilter Filter { get; }

		/// <summary>The format read.</summary>
		TFormat Format { get; }

		/// <summary>Reads <paramref name="stream"/> into <paramref name="documentModel"/>.</summary>
		TResult LoadDocument(IDocumentModel documentModel, Stream stream, DevExpress.Office.Import.IImporterOptions options);

		/// <summary>Makes the options of a load.</summary>
		DevExpress.Office.Import.IImporterOptions SetupLoading();
	}

	/// <summary>An exporter of a document format.</summary>
	public interface IExporter<TFormat, TResult>
	{
		/// <summary>The file type of the save dialog.</summary>
		FileDialogFilter Filter { get; }

		/// <summary>The format written.</summary>
		TFormat Format { get; }

		/// <summary>Writes <paramref name="documentModel"/> to <paramref name="stream"/>.</summary>
		TResult SaveDocument(IDocumentModel documentModel, Stream stream, DevExpress.Office.Export.IExporterOptions options);

		/// <summary>Makes the options of a save.</summary>
		DevExpress.Office.Export.IExporterOptions SetupSaving();
	}
}

namespace DevExpress.Office.Internal
{
	/// <summary>Gives the font sizes that a font size list offers.</summary>
	public interface IOfficeFontSizeProvider
	{
		/// <summary>The font sizes offered, in points.</summary>
		System.Collections.Generic.IList<int> GetPredefinedFontSizes();
	}
}
