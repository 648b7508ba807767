/*
 * Builds migration items for library documents in two passes. The first pass runs in order and
 * registers a conversion (priority 1000) for each document stored as AHtml. That conversion saves
 * the content in the new format and remaps every quotation and synchro point text location onto
 * the converted document. The second pass examines each AText document's stored stream in
 * parallel. It registers a re-save (priority 1050) when the stream shows an auto-repair mapping
 * that does not match. Both conversions end by replacing document.Medium with the newly saved
 * medium.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Content;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.CoreFramework.Transactions;
    using RENVETIX.ElsaTia.Common.Text.Sources;
    using RENVETIX.ElsaTia.Common.Text.Versioning;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.Migration;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.Text;
    using System;
    using System.Linq;
    using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
    using Range = RENVETIX.ElsaTia.Common.Range;
    using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

    internal class GenerateProjectDocumentsMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            foreach (Document document in parameters.Session!.CurrentLibrary.Documents)
            {
                TestAhtmlConvert(parameters, document);
            }

            // The ambient transaction is read once on the calling thread and passed explicitly to
            // each parallel callback, so every document is examined within that same transaction.
            Transaction transaction = TransactionManager.AmbientTransaction;
            parameters.Session.CurrentLibrary.Documents.AsParallel().ForAll(document =>
            {
                TransactionManager.ExecuteWithinTransaction(transaction, _ =>
                {
                    TestAtextFixup(parameters, document);
                });
            });
        }

        private static void TestAhtmlConvert(
            ProjectMigrationPlan parameters,
            Document document)
        {
            if (document?.Medium == null)
            {
                return;
            }

            if (!document.Medium.HasContent || document.Medium.MediaType != MediaContentType.AHtmlDocument)
            {
                return;
            }

            UiString info
                = string.Format(UiStrings.GenerateProjectDocumentsMigrationPlanService__Converting_Document〳Colon〵_〳0〵, document.Name).UiString();
            // Only a work item is registered here; the conversion itself happens when the plan
            // executes.
            parameters.RegisterItem(1000, info, workUnit => MigrateDocument(parameters.Session!, document, workUnit));
        }

        private static void MigrateDocument(
            ProjectSession session,
            Document document,
            WorkUnit workUnit)
        {
            Medium? oldMedium = document.Medium;
            // The legacy content is read as it is stored, without a new document version id.
            ISource? source = session.GetTextDocumentSource(oldMedium!, false, false);
            if (source == null)
            {
                return;
            }

            SourceBasedTextContents contents = SourceBasedTextContents.FromThreadSafeSource(source);
            // If saving produces no medium, the document keeps its old medium and none of its
            // locations are touched.
            Medium? convertedMedium = contents.Save(session, workUnit, MigrateTextContentsParameters.ForDocumentUsage());
            if (convertedMedium == null)
            {
                return;
            }

            // The new medium is assigned first; the converted source read from it is the target
            // for every location remapped below.
            document.Medium = convertedMedium;

            // The cast requires the converted medium's text source to be a BinaryDocumentSource;
            // any other type throws InvalidCastException.
            var convertedDocument = (BinaryDocumentSource)session.GetTextDocumentSource(convertedMedium, false, false)!;

            foreach (Layer layer in document.Layers!)
            {
                foreach (Quotation quotation in layer.Quotations!)
                {
                    TextLocation? textLocation = quotation.Location as TextLocation;
                    // Quotations whose location is not a TextLocation pass null, which
                    // ConvertLocation ignores.
                    ConvertLocation(convertedDocument, convertedMedium, textLocation);
                }
            }

            TranscriptExtension? transcriptExtension = document.TranscriptExtension;
            if (transcriptExtension != null)
            {
                // Synchro points of a transcript carry text locations too, so they are converted
                // in the same way as quotations.
                foreach (SynchroPoint synchroPoint in transcriptExtension.SynchroPoints!)
                {
                    ConvertLocation(convertedDocument, convertedMedium, synchroPoint.TextLocation);
                }
            }
        }

        private static void ConvertLocation(BinaryDocumentSource convertedDocument, Medium medium, TextLocation? textLocation)
        {
            Contract.ParameterNotUsed(medium);

            if (textLocation == null)
            {
                return;
            }

            // Locations already in the new form are left as they are.
            if (textLocation.DescribesAText3Location)
            {
                // Location already is other than legacy, should be OK.
                return;
            }

            // The stored HTML range is preferred, because it can be mapped exactly onto the
            // converted document's text range.
            HtmlRange? htmlRange = textLocation.GetHtmlRange();
            TextRange? textRangeFromProvidedHtmlRange = null;
            if (htmlRange != null)
            {
                textRangeFromProvidedHtmlRange = convertedDocument.Document.TextRangeForHtmlRange(htmlRange.Value);
            }

            Range calculatedNaturalRange;
            // Fallback: clamp the old natural range to 0..NaturalLength and derive the text range
            // from it. For example, with length 20, the range 15..30 becomes 15..20.
            if (textRangeFromProvidedHtmlRange == null)
            {
                var calcRangeClamped = Range.StartEnd(
                    textLocation.NaturalRange.Start.Clamp(0, convertedDocument.Document.NaturalLength),
                    textLocation.NaturalRange.End.Clamp(0, convertedDocument.Document.NaturalLength));

                calculatedNaturalRange = calcRangeClamped;
                textRangeFromProvidedHtmlRange
                    = convertedDocument.Document.TextRangeForNaturalRange(calcRangeClamped);
            }
            else
            {
                // With an HTML-derived text range, the natural range is recomputed from it so that
                // both stored ranges agree.
                calculatedNaturalRange
                    = convertedDocument.Document.NaturalRangeForTextRange(
                        textRangeFromProvidedHtmlRange.Value);
            }

            // Value is non-null here: either the HTML mapping succeeded or the fallback assigned
            // it.
            textLocation.AcceptConvertedTextRange(textRangeFromProvidedHtmlRange.Value);
            textLocation.NaturalRange = calculatedNaturalRange;
        }

        /// <summary>
        /// Registers a re-save for an AText document only when examining its stored stream reports
        /// at least one mapping that does not match. Documents without a medium, without content,
        /// with another media type or without a content accessor are skipped.
        /// </summary>
        private static void TestAtextFixup(
            ProjectMigrationPlan parameters,
            Document document)
        {
            if (document?.Medium == null)
            {
                return;
            }

            if (!document.Medium.HasContent || document.Medium.MediaType != MediaContentType.ATextDocument)
            {
                return;
            }

            IDocumentContentAccessor? accessor = parameters.Session.GetDocumentContentAccessor(document.Medium, true);
            if (accessor == null)
            {
                return;
            }

            // Starts out empty, so nothing is registered unless the examination reports a
            // mismatching mapping.
            ContentMapping[]? mappings = Array.Empty<ContentMapping>();
            accessor.ReadAccessStream(stream =>
            {
                mappings = TextDocument.ExamineForAutoRepairArtifacts(stream);
            });

            if (!mappings.Any(change => !change.IsMatching))
            {
                return;
            }

            UiString info
                = string.Format(UiStrings.GenerateProjectDocumentsMigrationPlanService__Converting_Document〳Colon〵_〳0〵, document.Name).UiString();
            // The mappings found here are handed to the work item, which runs later with the
            // document's medium as it stands at that time.
            parameters.RegisterItem(1050, info, (workUnit) => MigrateFixupAtextDocument(parameters.Session!, document, mappings, workUnit));
        }

        /// <summary>
        /// Reads the current content as a thread-safe source and saves it as a new medium through
        /// the same path as MigrateDocument; text locations are not remapped here. A null source or
        /// a failed save leaves the document unchanged.
        /// </summary>
        private static void MigrateFixupAtextDocument(
            ProjectSession session,
            Document document,
            System.Collections.Generic.IEnumerable<ContentMapping> mappings,
            WorkUnit workUnit)
        {
            Medium? oldMedium = document.Medium;
            ISource? source = session.GetTextDocumentSource(oldMedium!, false, false);
            if (source == null)
            {
                return;
            }

            SourceBasedTextContents contents = SourceBasedTextContents.FromThreadSafeSource(source);
            Medium? convertedMedium = contents.Save(session, workUnit, MigrateTextContentsParameters.ForDocumentUsage());
            if (convertedMedium == null)
            {
                return;
            }

            document.Medium = convertedMedium;
        }
    }
}
