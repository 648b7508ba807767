/*
 * Pairs the editor's RichEditDocument with an analytics Document and records the SavedContent and
 * version it was created from. The analytics Document may be absent at construction.
 * EnsureLiveDocument builds it on first need by emitting the editor control's content into an
 * analytics destination, and it also swaps in a RichEditDocument that carries the new mappings. A
 * document range is resolved against the saved content for permanent locations and against this
 * live pair otherwise. Click positions are turned into locations that are expanded against the
 * live document.
 */
#nullable enable
using System;
using DevExpress.Utils;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using ContentPointer = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.ILiveContent;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
    /// <summary>
    /// Represents the live content contained by <see cref="DocumentPositionTable"/>. This content
    /// is a snapshot of the text document at a certain version and possibly fully associated with
    /// a table of positions.
    /// </summary>
    internal sealed class LiveContent
        : MappedContent,
          ContentPointer
    {
        internal LiveContent(
            IDocumentPositionTable owner,
            RichEditDocument richEditDocument,
            Document? document,
            SavedContent savedContent,
            int savedContentVersion)
            : base(owner, richEditDocument)
        {
            Document = document;
            SavedContent = savedContent;
            SavedContentVersion = savedContentVersion;
        }

        public Document? Document { get; private set; }

        internal SavedContent SavedContent { get; }

        /// <summary>
        /// Recorded at construction and never changed afterwards.
        /// </summary>
        internal int SavedContentVersion { get; }

        #region ILiveContent members

        object? ILiveContent.GetTextLocationProperties(
            DocumentRange documentRange,
            bool expandLocationsInUnmappedRegions,
            bool mustBePermanentLocation,
            object? existingVersionCookie,
            ref TextRange textRange,
            ref Range naturalRange,
            ref Range paragraphRange)
        {
            // The cookie is the analytics Document chosen below. A caller that passes back the
            // same instance gets null, meaning nothing changed, and the ref arguments stay
            // untouched; an unresolvable range also gives null.
            object cookie;
            RichEditDocument? srcDocument;
            Document? liveDocument;
            // Permanent locations must resolve against the saved content, so both documents come
            // from it; otherwise the live pair is built if needed and used.
            if (mustBePermanentLocation)
            {
                srcDocument = SavedContent.GetRichEditDocumentForSaving();
                liveDocument = SavedContent.Document;
                cookie = liveDocument;
            }
            else
            {
                EnsureLiveDocument();
                srcDocument = RichEditDocument;
                liveDocument = Document;
                cookie = liveDocument;
            }

            // `liveDocument' can't be null here; it would mean ever having saved content with
            // no associated live content.
            if ((existingVersionCookie != null) && (cookie == existingVersionCookie)) { return null; }

            var trRange = srcDocument.GetTextLocation(documentRange, expandLocationsInUnmappedRegions);
            if (!trRange.HasValue)
            {
                return null;
            }

            textRange = trRange.Value;
            // The natural range and the paragraph range are both derived from the same resolved
            // text range in the chosen analytics document.
            naturalRange = liveDocument!.NaturalRangeForTextRange(textRange);
            paragraphRange = liveDocument.ParagraphNumberRangeForTextRange(textRange);

            return cookie;
        }

        Document ILiveContent.GetDocument()
        {
            EnsureLiveDocument();
            return Document;
        }

        DocumentSaveResult ILiveContent.EnsureDocumentSaved(
            Func<Func<WorkUnit, WorkUnit.WorkOutcome>, WorkUnit.WorkOutcome>? workUnitContext)
        {
            return Owner.Owner.EnsureDocumentSaved(workUnitContext);
        }

        #endregion

        RichEditTextLocation ILiveContent.ConvertAndExpandPosition(
            DocumentPosition documentPosition,
            int clickCount)
        {
            Owner.Owner.Dispatcher.VerifyAccess();

            if (documentPosition == null)
            {
                return null;
            }

            // The clicked position is first resolved through the saved content and then expanded
            // against the live document.
            var location = Owner.SavedContent.GetSelectionLocation(documentPosition, null, true);

            // Click counts cycle every four, starting at two: 2 gives Word, 3 Paragraph, 4
            // AllText, 5 Disabled and 6 Word again. A single click gives (1 - 2) % 4 = -1 in C#,
            // hence Disabled.
            var type = ((clickCount - 2) % 4) switch
            {
                0 => ExpansionType.Word,
                1 => ExpansionType.Paragraph,
                2 => ExpansionType.AllText,
                _ => ExpansionType.Disabled
            };
            return ExpandLocation(location, type);
        }

        /// <summary>
        /// Returns null when the input is null, when the expansion service does not run, when it
        /// yields no result, or when the result maps to no editor range; otherwise the location is
        /// rebuilt through the owning table.
        /// </summary>
        internal RichEditTextLocation? ExpandLocation(
            RichEditTextLocation? location,
            ExpansionType expansionType)
        {
            if (location == null)
            {
                return null;
            }

            EnsureLiveDocument();

            var parameters = new TextDocumentLocationExpansionService.Parameters
            {
                ExpansionType = expansionType,
                Location = location,
                TextDocument = Document
            };

            var expansionResult = TextDocumentLocationExpansionService.Execute((Session)Owner.Owner.Session, parameters);
            if (!expansionResult.WasExecuted)
            {
                return null;
            }

            var expandedLocation = expansionResult.Result;
            if (expandedLocation == null)
            {
                return null;
            }

            var range = GetDocumentRange(expandedLocation);
            if (range == null)
            {
                return null;
            }

            return Owner.GetLocation(range);
        }

        #region Overrides of MappedContent

        protected override string? GetTextForRunId(int runId)
        {
            // Reads the run's text from the run start up to its end before terminals. This does
            // not build the live document, so it yields null until that has happened.
            return Document?.SubstringForTextRange(
                new(
                    new TextPosition(runId, RelativePosition.RunStart),
                    new TextPosition(runId, RelativePosition.RunEndBeforeTerminals)));
        }

        #endregion

        private void EnsureLiveDocument()
        {
            // Only the first call does the work; if building fails before Document is assigned,
            // the next call tries again.
            if (Document != null) { return; }

            Log.Trace(() => $"{nameof(LiveContent)}.{nameof(EnsureLiveDocument)} called.");

            // The piece table is taken before RichEditDocument is replaced, so the new document
            // wraps the same editor model with fresh mappings.
            DevExpress.XtraRichEdit.Model.PieceTable pieceTable = RichEditDocument.PieceTable;

            // The source is created through the dispatcher because it reads the viewer's document
            // control; the cast requires the owner's owner to be a TextDocumentViewer3.
            var source = Owner.Owner.Dispatcher.Invoke(() => new RichEditSource(((TextDocumentViewer3)Owner.Owner).DocumentControl, true, null));

            var analyticsDestination = new AnalyticsDestination();
            new DocumentBuilder(analyticsDestination, "Untitled");
            // Emitting fills the analytics destination, whose Document becomes the live document,
            // and leaves the source able to supply the mappings for the new RichEditDocument.
            source.Emit(new DocumentBuilder(analyticsDestination, "Untitled"));
            IRichEditMappingsProvider mappingsProvider = source.GetMappingsProvider();

            RichEditDocument = new RichEditDocument(pieceTable, mappingsProvider);

            Document = analyticsDestination.Document;
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    }
}
