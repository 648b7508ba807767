/*
 * Holds the diagnostic document format, a DevExpress DocumentFormat made from a fixed numeric id,
 * and the file dialog filter for its xml files.
 */
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
	internal static class DiagnosticDocumentFormat
	{
		public static DocumentFormat Current = new DocumentFormat(19761215);

		public static readonly FileDialogFilter Filter = new FileDialogFilter("Diagnostic Document", "xml");

	}

}
