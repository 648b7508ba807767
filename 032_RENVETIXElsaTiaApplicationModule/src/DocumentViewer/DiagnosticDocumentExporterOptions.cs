/*
 * Supplies DevExpress rich-edit export options that report the diagnostic document format instead
 * of a built-in one.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Export;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;

using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;

internal class DiagnosticDocumentExporterOptions : DocumentExporterOptions
{
	protected override DocumentFormat Format => DiagnosticDocumentFormat.Current;
}
