/*
 * Lets a RichEditControl or RichEditDocumentServer load from an ISource and save through a command
 * sink. Each call temporarily registers an ATLAS importer or exporter with the control's service,
 * triggers a DevExpress load or save of an in-memory stream in the ATLAS format, and then
 * unregisters it. After a successful load, a DocumentPositionTable is built from what the importer
 * produced. A few helpers compare and create DevExpress document ranges.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.Office.Internal;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Internal;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    internal static class AtlasExtensions
    {
        #region LoadDocument

        public static IDocumentPositionTable LoadDocument(this RichEditControl self, ISource source,
            AtlasRichEditDestinationParameters parameters)
        {
            // Discards the failure cause; callers only see null on failure.
            return LoadDocument(self, source, parameters, out _);
        }

        public static IDocumentPositionTable LoadDocument(this RichEditControl self, ISource source,
            AtlasRichEditDestinationParameters parameters, out Exception exception)
        {
            Contract.RequiresNotNull(source, nameof(source));

            var importer = new AtlasDocumentImporter(source, parameters);

            var importService = self.GetService<IDocumentImportManagerService>();

            try
            {
                importService.RegisterImporter(importer);

                // The stream stays empty because the registered importer reads from its source.
                // The stream only routes the load to that importer through the format.
                var stream = new MemoryStream();

                if (!self.LoadDocument(stream, AtlasDocumentFormat.Current))
                {
                    // The importer records the cause instead of throwing, so it is copied out here
                    // and null is returned in place of a table.
                    exception = importer.Exception;

                    return null;
                }
            }
            finally
            {
                // Always unregisters, so the single-use importer does not stay in the service for
                // later loads.
                importService.UnregisterImporter(importer);
            }

            exception = null;

            // The table is built from the parameters' owner and medium, so every overload takes
            // the parameters without a default.
            return CreateDocumentPositionTable(importer, parameters);
        }

        /// <summary>
        /// Same flow as the RichEditControl overload, for a document server without a UI.
        /// </summary>
        public static IDocumentPositionTable LoadDocument(this RichEditDocumentServer self, ISource source,
            AtlasRichEditDestinationParameters parameters)
        {
            return LoadDocument(self, source, parameters, out _);
        }

        public static IDocumentPositionTable LoadDocument(this RichEditDocumentServer self, ISource source,
            AtlasRichEditDestinationParameters parameters, out Exception exception)
        {
            Contract.RequiresNotNull(source, nameof(source));

            var importer = new AtlasDocumentImporter(source, parameters);

            var importService = self.GetService<IDocumentImportManagerService>();

            try
            {
                importService.RegisterImporter(importer);

                var stream = new MemoryStream();

                if (!self.LoadDocument(stream, AtlasDocumentFormat.Current))
                {
                    exception = importer.Exception;

                    return null;
                }
            }
            finally
            {
                importService.UnregisterImporter(importer);
            }

            exception = null;

            return CreateDocumentPositionTable(importer, parameters);
        }

        /// <summary>
        /// Dereferences parameters directly, so a null argument, which the importer alone would
        /// accept, fails here. The table is created first because SavedContent.FromMappings needs
        /// it, and only then receives that content through SetContent.
        /// </summary>
        static IDocumentPositionTable CreateDocumentPositionTable(AtlasDocumentImporter importer,
            AtlasRichEditDestinationParameters parameters)
        {
            var documentPositionTable = new DocumentPositionTable(parameters.DocumentPositionTableOwner);

            var savedContent = SavedContent.FromMappings(parameters.DocumentMedium,
                importer.Document,
                documentPositionTable,
                importer.RichEditDocument);

            documentPositionTable.SetContent(savedContent);

            return documentPositionTable;
        }

        #endregion

        #region SaveDocument

        /// <summary>
        /// Mirrors the load path: registers an exporter built around commandSink, saves into a
        /// MemoryStream that is never read afterwards, and unregisters in every case.
        /// </summary>
        public static void SaveDocument(this RichEditControl self, IRichEditExporterCommandSink commandSink)
        {
            Contract.RequiresNotNull(commandSink, nameof(commandSink));

            var exporter = new AtlasDocumentExporter(commandSink);

            var exportService = self.GetService<IDocumentExportManagerService>();

            try
            {
                exportService.RegisterExporter(exporter);

                var stream = new MemoryStream();

                self.SaveDocument(stream, AtlasDocumentFormat.Current);
            }
            finally
            {
                exportService.UnregisterExporter(exporter);
            }
        }

        public static IExporter<DocumentFormat, bool> GetRegisteredExporter(
            this IDocumentExportManagerService service, DocumentFormat format)
        {
            // Returns null when no registered exporter matches the format.
            return service.GetExporters().FirstOrDefault(exporterEntry => exporterEntry.Format == format);
        }

        #endregion

        /// <summary>
        /// Compares positions rather than instances. Two nulls count as equal, and one null against
        /// a range counts as unequal.
        /// </summary>
        public static bool EqualsTo(this DocumentRange self, DocumentRange other)
        {
            if (ReferenceEquals(self, other))
            {
                return true;
            }

            if (ReferenceEquals(self, null))
            {
                return false;
            }

            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return self.Start == other.Start && self.End == other.End;
        }

        /// <summary>
        /// Turns an integer offset into a DocumentPosition first, because the document's
        /// CreateRange takes a position and a length. For example, start 10 and length 5 cover
        /// offsets 10 to 15.
        /// </summary>
        public static DocumentRange CreateRange(this Document self, int start, int length)
        {
            var startPosition = self.CreatePosition(start);

            return self.CreateRange(startPosition, length);
        }

        /// <summary>
        /// Delegates with the range's Start and Length.
        /// </summary>
        public static DocumentRange CreateRange(this Document self, Range range)
        {
            return self.CreateRange(range.Start, range.Length);
        }
    }
}
