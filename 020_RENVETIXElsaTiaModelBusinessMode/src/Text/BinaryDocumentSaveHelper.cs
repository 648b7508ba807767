/*
 * Writes a text source into a new ATEXT 3 medium through a media migration, and can build an
 * analytical document in the same pass. The public static overloads check their arguments and
 * create a helper bound to one source. The instance SaveDocument then starts the migration, and
 * its callback runs GenerateDocument. GenerateDocument emits the source into the in-memory buffer
 * DocumentData and puts images into child components. The main component's writer is
 * SaveDocument(Stream), which copies that buffer out and releases it, so it relies on
 * GenerateDocument having filled the buffer first. Cancellation is switched on for cancelable work
 * clients during the save and restored afterwards.
 */
using System;
using System.IO;
using JetBrains.Annotations;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.Services;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Text
{
    public class BinaryDocumentSaveHelper
    {
        /// <summary>
        /// Called after generation with the work client and the finished buffer positioned at 0;
        /// GenerateDocument rewinds the buffer again after the call returns.
        /// </summary>
        public delegate void PostGenerateCallback ( IWorkClient workClient, Stream documentStream );

	    [CanBeNull]
        public static Medium SaveDocument([NotNull] ISource source, [NotNull] ProjectSession session, [NotNull] WorkUnit workUnit, [NotNull] MigrateTextContentsParameters migrateTextContentsParameters)
        {
            // Shortest form: no post-generate callback, no analytical document, and the out
            // document is discarded.
            return SaveDocument(source, session, workUnit, migrateTextContentsParameters, false, out Document _);
        }

        [CanBeNull]
        public static Medium SaveDocument([NotNull] ISource source, [NotNull] ProjectSession session, [NotNull] WorkUnit workUnit, [NotNull] MigrateTextContentsParameters migrateTextContentsParameters, bool generateAnalyticalDocument, out Document document )
        {
            // Same as the full overload with no post-generate callback.
            return SaveDocument(source, session, workUnit, migrateTextContentsParameters, null, generateAnalyticalDocument, out document);
        }

        [CanBeNull]
        public static Medium SaveDocument([NotNull] ISource source, [NotNull] ProjectSession session, [NotNull] WorkUnit workUnit, [NotNull] MigrateTextContentsParameters migrateTextContentsParameters, [CanBeNull] PostGenerateCallback postGenerateCallback, bool generateAnalyticalDocument, out Document document )
        {
            Contract.RequiresNotNull( source, "source" );
            Contract.RequiresNotNull( session, "session" );
            Contract.RequiresNotNull( workUnit, "workUnit" );
            // A new helper per call keeps DocumentData from being shared between saves.
            return new BinaryDocumentSaveHelper( source ).SaveDocument( session, workUnit, migrateTextContentsParameters, postGenerateCallback, generateAnalyticalDocument, out document );
        }

        private BinaryDocumentSaveHelper(ISource source)
        {
            Source = source;
        }

        private Medium SaveDocument(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters, [CanBeNull] PostGenerateCallback postGenerateCallback, bool generateAnalyticalDocument, out Document document)
        {
            // document stays null unless the migration callback ran with analytics requested and
            // generation completed.
            document = null;
            // Only an AsyncWorkUnit supplies a real client; any other work unit gets a
            // NullWorkClient, so the cancel logic below needs no null checks.
            var resolvedClient = (workUnit as AsyncWorkUnit)?.AsyncClient ?? new NullWorkClient();
            var workClient = resolvedClient;

            // The current setting is kept so the finally block can restore it; it is changed only
            // for cancelable clients.
            bool cancelEnabled = workClient.IsCancelEnabled;
            if ( workClient.IsCancelable )
            {
                workClient.IsCancelEnabled = true;
            }

            try
            {
                // C# does not allow a lambda to capture an out parameter, so the callback writes
                // to this local and the result is copied to document afterwards.
                Document tmpDocument = null;
                // SaveDocument in the component below is the method group SaveDocument(Stream),
                // used as the writer of the main atext3 component; the lambda fills DocumentData
                // for it.
                var accessor = MigrateMediumAction.MigrateAText30MediumFor(session,
                        workUnit,
                        migrateTextContentsParameters.UsedForDocument,
                        new MediaImportComponent(SaveDocument, "atext3"),
                    null,
                    mediumMigration =>
                    {
                        GenerateDocument(mediumMigration, workClient, postGenerateCallback, migrateTextContentsParameters.UsedForDocument, generateAnalyticalDocument, out tmpDocument);
                    });
                document = tmpDocument;
                // A null accessor gives a null medium.
                return accessor?.Medium;
            }
            catch (AbortGenerationException)
            {
                // Raised by an image writer when the client was canceled; if it propagates to
                // here, the save yields null instead of failing.
                return null;
            }
            finally
            {
                if ( workClient.IsCancelable )
                {
                    workClient.IsCancelEnabled = cancelEnabled;
                }
            }
        }

        /// <summary>
        /// Emits Source once into a fresh DocumentData buffer with images sent to child components,
        /// then checks the version id and runs the optional callback.
        /// </summary>
        private void GenerateDocument(IMediumMigration mediumMigration, IWorkClient workClient, PostGenerateCallback postGenerateCallback, bool forDocument, bool generateAnalyticalDocument, out Document document)
        {
            document = null;
            var binaryParameters = new BinaryDocumentDestinationParameters
            {
                ImageDestinationConverter = new LinkedImageDestinationConverter((image, extension) =>
                {
                    // Each image becomes its own child component whose writer checks for
                    // cancellation before copying the image bytes, so a cancel takes effect at the
                    // next image written.
                    var component = new MediaImportComponent(outputStream =>
                    {
                        if (workClient.IsCanceled)
                        {
                            throw new AbortGenerationException();
                        }

                        using (var imageData = image.ImageData.GetData())
                        {
                            imageData.CopyTo(outputStream);
                        }
                    }, extension);

                    mediumMigration.AddChildComponent(component);
                    // The component name is what the image converter gets back for this image.
                    return component.ReadAccessor.GetComponentName();
                })
            };

            // Replaced on every call; SaveDocument(Stream) later copies and disposes it.
            DocumentData = new MemoryStream();

            // Must run before Emit so that a rich text or plain text source already has a
            // non-empty version id when it writes the document.
            ValidateTargetVersionId(forDocument);
            Log.Trace(() => $"-->> Converting to AText3 - with Analytical Document: {generateAnalyticalDocument}");
            
            var documentDestination = new BinaryDocumentDestination(DocumentData, forDocument, binaryParameters);
            if (generateAnalyticalDocument)
            {
                var analyticsDestination = new AnalyticsDestination();
                // Both destinations receive the one Emit, so the analytical document comes from
                // the same pass that writes the saved bytes.
                IDestination destination = new TeeDestination(new IDestination[] {documentDestination, analyticsDestination});
                Source.Emit(new DocumentBuilder(destination, "Untitled"));
                document = analyticsDestination.Document;
            }
            else
            {
                Source.Emit(new DocumentBuilder(documentDestination, "Untitled"));
            }

            // Sources that ValidateTargetVersionId does not adjust must emit a version id
            // themselves for a document-bound save, otherwise this throws and the save fails.
            if (forDocument && documentDestination.VersionId == Guid.Empty)
            {
                throw new InvalidOperationException("If the ATEXT is saved for a Document, then it should have VersionId. Check that the source has emitted a version Id. Most probable cause is not setting AhtmlDocumentSourceParameters.TargetDocumentVersionId");
            }

            Log.Trace(() => "<<-- Converting to AText3");
            // Rewind so the callback, and later SaveDocument(Stream), read from the start.
            DocumentData.Position = 0;

            if (postGenerateCallback != null)
            {
                Log.Trace(() => "-->> performing post generate action");
                postGenerateCallback?.Invoke(workClient, DocumentData);
                // The callback may have read from or moved the stream, so it is rewound again
                // before the buffer is copied into the medium.
                DocumentData.Position = 0;
                Log.Trace(() => "<<-- performing post generate action");
            }
        }

        /// <summary>
        /// Only for document saves: when the version id is Guid.Empty, a RichTextDocumentSource
        /// gets a new Guid and a PlainTextSource gets a copy of its parameters with a valid id;
        /// other source types are left as they are.
        /// </summary>
        private void ValidateTargetVersionId(bool forDocument)
        {
            if (!forDocument || Source == null)
            {
                return;
            }

            if (Source is RENVETIX.ElsaTia.BusinessFramework.Text.RichText.RichTextDocumentSource richTextSource)
            {
                if (richTextSource.TargetDocumentVersionId == Guid.Empty)
                {
                    richTextSource.TargetDocumentVersionId = Guid.NewGuid();
                }
            }
            else if (Source is PlainTextSource plainTextSource)
            {
                if (plainTextSource.TargetDocumentParameters.VersionId == Guid.Empty)
                {
                    // The parameters are replaced by a copy rather than edited in place, so the
                    // property is reassigned.
                    plainTextSource.TargetDocumentParameters = plainTextSource.TargetDocumentParameters.CopyWithValidVersionId();
                }
            }
        }

        /// <summary>
        /// Writer for the main component: copies the whole buffer from position 0, then disposes it
        /// and clears the field, so the buffer is freed once it has been written.
        /// </summary>
        private void SaveDocument(Stream outputStream)
        {
            DocumentData.Position = 0;
            DocumentData.CopyTo(outputStream);
            DocumentData.Dispose();
            DocumentData = null;
        }

        private readonly ISource Source;

        private MemoryStream DocumentData;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Private, so only this class raises and catches it; it carries no message.
        /// </summary>
        private class AbortGenerationException : Exception
        {
            public AbortGenerationException()
            {
            }
        }
    }
}
