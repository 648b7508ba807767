/*
 * Importer plugged into the rich editor that ignores the incoming stream. Instead it lets an
 * ISource emit content through a DocumentBuilder into a RichEditDestination and records a
 * DocumentPositionTable for later position lookups. LoadDocument wraps this in the document
 * model's import protocol: RaiseBeforeImport, then BeginSetContent paired with EndSetContent, with
 * the document reset to empty on failure. The kind of position table depends on the source type
 * and on whether Parameters carries a text lookup table. SetupLoading supplies the options type
 * that LoadDocument casts to.
 */
using System;
using System.IO;
using DevExpress.Office;
using DevExpress.Office.Import;
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Import;
using DevExpress.XtraRichEdit.Import.OpenDocument;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Sources;
using DocumentModel = DevExpress.XtraRichEdit.Model.DocumentModel;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    internal class AtlasDocumentImporter : IImporter<DocumentFormat, bool>
    {
        public FileDialogFilter Filter => AtlasDocumentFormat.Filter;
        public DocumentFormat Format => AtlasDocumentFormat.Current;
        public ISource Source { get; }
        public RichEditDestinationParameters Parameters { get; }
        /// <summary>
        /// Null until a load completes one of the three branches below.
        /// </summary>
        public DocumentPositionTable DocumentPositionTable { get; private set; }

        public AtlasDocumentImporter(ISource source, RichEditDestinationParameters parameters = null)
        {
            Contract.RequiresNotNull(source, nameof(source));

            Source = source;
            // Missing parameters fall back to a default instance, so Parameters is never null.
            Parameters = parameters ?? new RichEditDestinationParameters();
        }



        public bool LoadDocument(IDocumentModel documentModel, Stream stream, IImporterOptions options)
        {
            // Leaves the stream open, so closing it stays with the caller.
            return LoadDocument(documentModel, stream, options, true);
        }

        public bool LoadDocument(IDocumentModel documentModel, Stream stream, IImporterOptions options, bool leaveOpen)
        {
            bool result = false;
            DocumentModel model = (DocumentModel) documentModel;
            // Both casts run before the try block, so a model or options object of another type
            // throws to the caller instead of reaching RaiseInvalidFormatException.
            AtlasDocumentImporterOptions importerOptions = (AtlasDocumentImporterOptions) options;

            model.RaiseBeforeImport(Format, options);
            try
            {
                model.BeginSetContent();
                try
                {
                    try
                    {
                        var destination = new RichEditDestination(model, Parameters);


                        BinaryDocumentSource binarySource;
                        // A binary source is checked first and wins even when a lookup table is
                        // configured. Its position table uses the source's own Document, so no
                        // analytics destination is needed.
                        if ( (binarySource = Source as BinaryDocumentSource) != null)
                        {
                            //
                            // Load from facade document (no analytics, includes run position mapping)
                            //
                            var builder = new DocumentBuilder(destination);
                            Source.Emit(builder);

                            DocumentPositionTable = ATextDocumentPositionTable.FromMappings(destination.RunPositionMappings, binarySource.Document, Parameters.DocumentPositionTableOwner);
                            
                        }
                        else if (Parameters.TextLookupTable != null)
                        {
                            //
                            // Need analytics including tag elements
                            //

                            var analytics = new AnalyticsDestination();
                            // The tee is given both the editor destination and the analytics
                            // destination, so one Emit call fills the editor model and produces
                            // analytics.Document.
                            var combiningDestination = new TeeDestination(new IDestination[] { destination, analytics });
                            var builder = new DocumentBuilder(combiningDestination);
                            Source.Emit(builder);

                            DocumentPositionTable = AhtmlDocumentPositionTable.FromMappings(
                                destination.RunPositionMappings,
                                analytics.Document,
                                Parameters.DocumentPositionTableOwner,
                                Parameters.TextLookupTable);
                        }
                        else
                        {
                            //
                            // User a simple analytics destination
                            //

                            var analytics = new AnalyticsDestination();
                            var combiningDestination = new TeeDestination(new IDestination[] { destination, analytics });
                            var builder = new DocumentBuilder(combiningDestination);
                            Source.Emit(builder);


                            DocumentPositionTable = ATextDocumentPositionTable.FromMappings(
                                destination.RunPositionMappings,
                                analytics.Document,
                                Parameters.DocumentPositionTableOwner);
                        }

                        result = true;
                    }
                    catch
                    {
                        // A partly built document is replaced with empty content before the
                        // exception continues outward.
                        ClearDocumentCore(model);
                        throw;
                    }
                }
                finally
                {
                    try
                    {
                        // Runs on both success and failure, so every BeginSetContent is matched.
                        model.EndSetContent((DocumentModelChangeType) 10, false, null);
                    }
                    catch (Exception)
                    {
                        // If closing the content update fails, the model is emptied and the update
                        // is closed a second time before rethrowing, leaving result false.
                        result = false;
                        ClearDocumentCore(model);
                        model.EndSetContent((DocumentModelChangeType) 10, false, null);
                        throw;
                    }
                    finally
                    {
                        // The stream is never read here; it is closed only when the caller did not
                        // ask to keep it open.
                        if (!leaveOpen && stream != null)
                            stream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from inside are not rethrown here. They are passed to
                // RaiseInvalidFormatException, and the method then returns false.
                model.RaiseInvalidFormatException(ex);
            }

            return result;
        }


        static void ClearDocumentCore(DocumentModel model)
        {
            // The OpenDocument importer is used only for its SetMainDocumentEmptyContent helper,
            // which resets the model's main document to empty.
            var importer = new OpenDocumentTextImporter(model, new OpenDocumentImporterOptions());
            importer.SetMainDocumentEmptyContent();
        }
        
        public IImporterOptions SetupLoading()
        {
            // LoadDocument casts its options to this type, so the options passed to it must come
            // from here.
            return new AtlasDocumentImporterOptions();
        }
    }
}
