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

	/// <summary>Imports OpenDocument text.</summary>
	public class OpenDocumentTextImporter
	{
	}
}
