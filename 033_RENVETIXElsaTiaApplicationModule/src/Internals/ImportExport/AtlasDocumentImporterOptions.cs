/*
 * Ties DevExpress importer options to the ATLAS document format, matching the importer's own
 * Format.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    internal class AtlasDocumentImporterOptions : DocumentImporterOptions
    {
        protected override DocumentFormat Format => AtlasDocumentFormat.Current;
    }
}
