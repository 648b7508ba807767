/*
 * Importer options tied to the custom document format, of the type that
 * AtlasDocumentImporter.LoadDocument casts its options to.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Import;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    internal class AtlasDocumentImporterOptions : DocumentImporterOptions
    {
        protected override DocumentFormat Format => AtlasDocumentFormat.Current;
    }
}
