// Stand-in for DevExpress.XtraRichEdit.Import (DevExpress): DocumentImporterOptions.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Import
{
	/// <summary>The options of a document importer.</summary>
	public class DocumentImporterOptions : DevExpress.Office.Import.IImporterOptions
	{
		/// <summary>The format that the options are for.</summary>
		protected virtual DevExpress.XtraRichEdit.DocumentFormat Format => DevExpress.XtraRichEdit.DocumentFormat.Undefined;

		/// <summary>The format that the options are for.</summary>
		public DevExpress.XtraRichEdit.DocumentFormat GetFormat() => Format;
	}
}
