// Stand-in for DevExpress.XtraRichEdit.Import.OpenDocument (DevExpress): OpenDocumentImporterOptions, OpenDocumentTextImporter.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Import.OpenDocument
{
	/// <summary>The options of the OpenDocument text importer.</summary>
	public class OpenDocumentImporterOptions : DevExpress.XtraRichEdit.Import.DocumentImporterOptions
	{
	}

}

namespace DevExpress.XtraRichEdit.Import.OpenDocument
{
	/// <summary>Imports OpenDocument text into a document model.</summary>
	public class OpenDocumentTextImporter
	{
		/// <summary>Makes the importer into <paramref name="documentModel"/>.</summary>
		public OpenDocumentTextImporter(DevExpress.XtraRichEdit.Model.DocumentModel documentModel, OpenDocumentImporterOptions options)
		{
			DocumentModel = documentModel;
			Options = options;
		}

		/// <summary>The document model.</summary>
		public DevExpress.XtraRichEdit.Model.DocumentModel DocumentModel { get; }

		/// <summary>The options.</summary>
		public OpenDocumentImporterOptions Options { get; }

		/// <summary>Makes the main text one empty paragraph.</summary>
		public void SetMainDocumentEmptyContent() => DocumentModel.MainPieceTable.Clear();
	}
}
