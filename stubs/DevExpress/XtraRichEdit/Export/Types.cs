// Stand-in for DevExpress.XtraRichEdit.Export (DevExpress): DocumentExporterOptions.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Export
{
	/// <summary>The options of a document exporter.</summary>
	public class DocumentExporterOptions : DevExpress.Office.Export.IExporterOptions
	{
		/// <summary>The format that the options are for.</summary>
		protected virtual DevExpress.XtraRichEdit.DocumentFormat Format => DevExpress.XtraRichEdit.DocumentFormat.Undefined;

		/// <summary>The format that the options are for.</summary>
		public DevExpress.XtraRichEdit.DocumentFormat GetFormat() => Format;
	}
}
