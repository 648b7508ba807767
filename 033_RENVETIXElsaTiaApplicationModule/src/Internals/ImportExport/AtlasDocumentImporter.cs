/*
 * Loads content from an ISource into a DevExpress document model rather than parsing the stream it
 * is handed. The source emits through a DocumentBuilder into a RichEditDestination that fills the
 * model. For sources other than a BinaryDocumentSource, a tee also feeds an AnalyticsDestination
 * so that a Document is built alongside. After LoadDocument the results are read from the
 * Document, RichEditDocument and Exception properties. Failures are stored rather than thrown, so
 * callers check the returned bool and then read Exception.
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
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Sources;
using ATLASRichEditDocument =
    RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditDocument;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    internal class AtlasDocumentImporter : IImporter<DocumentFormat, bool>
    {
        public FileDialogFilter Filter => AtlasDocumentFormat.Filter;
        public DocumentFormat Format => AtlasDocumentFormat.Current;

        public ISource Source { get; }

        public RichEditDestinationParameters Parameters { get; }

        public Document Document { get; private set; }

        public ATLASRichEditDocument RichEditDocument { get; private set; }

        public Exception Exception { get; private set; }

        public AtlasDocumentImporter(ISource source, RichEditDestinationParameters parameters = null)
        {
            Contract.RequiresNotNull(source, nameof(source));

            Source = source;
            // A null argument gets default parameters, so Parameters is never null.
            Parameters = parameters ?? new RichEditDestinationParameters();
        }

        /// <summary>
        /// Passes leaveOpen as true, so this overload never closes the stream.
        /// </summary>
        public bool LoadDocument(IDocumentModel documentModel, Stream stream, IImporterOptions options) => LoadDocument(documentModel, stream, options, true);

        public bool LoadDocument(IDocumentModel documentModel, Stream stream, IImporterOptions options, bool leaveOpen)
        {
            var result = false;

            // These casts run before the outer try, so a wrong model or options type throws to the
            // caller instead of being recorded in Exception.
            var model = (DocumentModel)documentModel;
            var importerOptions = (AtlasDocumentImporterOptions)options;

            model.RaiseBeforeImport(Format, options);

            try
            {
                // Paired with the EndSetContent in the finally below, which runs on both success
                // and failure.
                model.BeginSetContent();

                try
                {
                    var richEditDestination = new RichEditDestination(model, Parameters);

                    // A binary source already carries its Document, so it needs no analytics
                    // branch.
                    if (Source is BinaryDocumentSource binarySource)
                    {
                        var destination = new DocumentBuilder(richEditDestination, "Untitled");
                        Source.Emit(destination);

                        Document = binarySource.Document;
                    }
                    else
                    {
                        // The tee passes each emitted element to both destinations, so the rich
                        // edit model and the analytics Document are built from one pass over the
                        // source.
                        var wrapper = new AnalyticsDestination();
                        var tee = new TeeDestination(new IDestination[] { richEditDestination, wrapper });
                        var destination = new DocumentBuilder(tee, "Untitled");

                        Source.Emit(destination);

                        Document = wrapper.Document;
                    }

                    RichEditDocument = richEditDestination.RichEditDocument;

                    result = true;
                }
                catch
                {
                    // Empties the main document before rethrowing, so a failed emit does not leave
                    // partial content in the model.
                    ClearDocumentCore(model);

                    throw;
                }
                finally
                {
                    try
                    {
                        model.EndSetContent(DocumentModelChangeType.LoadNewDocument, false, null);
                    }
                    catch (Exception)
                    {
                        // If ending the content update fails, the content is emptied and
                        // EndSetContent is called once more before rethrowing, so the model does
                        // not stay inside BeginSetContent.
                        result = false;

                        ClearDocumentCore(model);
                        model.EndSetContent(DocumentModelChangeType.LoadNewDocument, false, null);

                        throw;
                    }
                    finally
                    {
                        // The stream is closed only when leaveOpen is false; it is never read.
                        if (!leaveOpen)
                        {
                            stream?.Close();
                        }
                    }

                    // Runs whenever EndSetContent succeeds, including after a failed emit, which
                    // is why it is null-conditional.
                    RichEditDocument?.ResetVersion();
                }
            }
            catch (Exception e)
            {
                // Catches everything thrown above, including the rethrows, so LoadDocument returns
                // false instead of throwing, and the cause stays in Exception.
                Exception = e;

                model.RaiseInvalidFormatException(e);
            }

            return result;
        }

        /// <summary>
        /// Uses an OpenDocumentTextImporter only for its ability to set the main document to empty
        /// content.
        /// </summary>
        static void ClearDocumentCore(DocumentModel model)
        {
            var importer = new OpenDocumentTextImporter(model, new OpenDocumentImporterOptions());
            importer.SetMainDocumentEmptyContent();
        }

        public IImporterOptions SetupLoading() => new AtlasDocumentImporterOptions();
    }
}
