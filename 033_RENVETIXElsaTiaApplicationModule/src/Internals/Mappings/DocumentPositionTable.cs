/*
 * Keeps the saved content and a cached live content of one owner's rich-edit document, and turns
 * editor ranges, the caret, the selection and paragraphs into RichEditTextLocation values bound to
 * this table. Both contents live in the PropertyObject storage declared by the nested Properties
 * class and are reached through the private properties. SetContent must run before GetLiveContent,
 * GetDocumentPositionRange, ExpandLocation or the navigation table are used, because each of them
 * reads SavedContent without a null check. Locations of editor text are expanded against the live
 * content and other locations against the saved content. Navigation is offered only while the
 * owner reports no unsaved edits.
 */
#nullable enable
using System;
using System.Threading.Tasks;
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using ContentPointer = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.IDocumentPositionTable;
using Document = DevExpress.XtraRichEdit.API.Native.Document;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
    /// <summary>
    /// Computes and stores the relations between <see cref="DocumentPosition"/>s and <see cref="ITextLocation"/>s.
    /// </summary>
    internal sealed class DocumentPositionTable :
        PropertyObject,
        ContentPointer,
        IProjectLibraryRelatedObject
    {
        /// <summary>
        /// Supplies the dispatcher, session, editor document and save state that the methods below
        /// rely on.
        /// </summary>
        public IDocumentPositionTableOwner Owner { get; }

        ISavedContent ContentPointer.SavedContent => SavedContent;

        public ILiveContent GetLiveContent()
        {
            // Hands the previously cached live content to the saved content and caches whatever
            // comes back, so each call may replace LiveContent and the next call passes that
            // replacement in.
            return LiveContent = SavedContent.GetLiveContent(LiveContent);
        }

        public DocumentPositionTable(IDocumentPositionTableOwner owner)
        {
            // A null owner is rejected here, so the members below dereference Owner without
            // checking it.
            Contract.RequiresNotNull(owner, nameof(owner));

            Owner = owner;
        }

        #region IProjectLibraryRelatedObject members

        /// <summary>
        /// Both library members report the session's current library, and the cast requires the
        /// owner's session to be a ProjectSession.
        /// </summary>
        ProjectLibrary IProjectLibraryRelatedObject.Library => ((ProjectSession)this.Owner.Session).CurrentLibrary;

        ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => ((ProjectSession)this.Owner.Session).CurrentLibrary;

        #endregion

        #region Overrides of PropertyObject

        /// <summary>
        /// Supplies the storage object that holds the two content fields targeted by the property
        /// definitions.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #endregion

        /// <summary>
        /// Read and written through the property storage rather than a field, using the definition
        /// in Properties.
        /// </summary>
        private SavedContent SavedContent
        {
            get
            {
                return GetProperty(Properties.SavedContentProperty);
            }

            set
            {
                SetProperty(Properties.SavedContentProperty, value);
            }
        }

        internal void SetContent(SavedContent content)
        {
            SavedContent = content;
        }

        private LiveContent LiveContent
        {
            get
            {
                return GetProperty(Properties.LiveContentProperty);
            }

            set
            {
                SetProperty(Properties.LiveContentProperty, value);
            }
        }

        #region Location Generation

        /// <summary>
        /// A null range yields null, which GetSelection relies on to fall back to the caret.
        /// </summary>
        public RichEditTextLocation GetLocation(DocumentRange? documentRange)
        {
            if (documentRange == null) { return null; }

            return new RichEditTextLocation(this, documentRange);
        }

        public RichEditTextLocation GetCaret()
        {
            // Must run on the owner's dispatcher thread, which VerifyAccess enforces.
            Owner.Dispatcher.VerifyAccess();

            Document document = Owner.GetRichEditDocument();
            DocumentPosition? caretPosition = document?.CaretPosition;
            // With no editor document or no caret there is no location; otherwise the caret
            // becomes a zero-length range.
            if (caretPosition == null)
            {
                return null;
            }

            return this.GetLocation(document.CreateRange(caretPosition, 0));
        }

        public RichEditTextLocation GetSelection()
        {
            Owner.Dispatcher.VerifyAccess();

            Document document = Owner.GetRichEditDocument();
            // When the smart selection gives no range, GetLocation returns null and the caret
            // location is used instead.
            return GetLocation(document?.SingleSelectionSmart()) ?? GetCaret();
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task that holds one location per
        /// paragraph range, in the order the editor returns them.
        /// </summary>
        public Task<ITextLocation[]> GetParagraphLocationsAsync()
        {
            Owner.Dispatcher.VerifyAccess();

            var ranges = Owner.GetRichEditDocument().GetParagraphRanges();
            var locations = new ITextLocation[ranges.Count];
            for (int i = 0; i < locations.Length; i++)
            {
                locations[i] = GetLocation(ranges[i]);
            }

            return Task.FromResult(locations);
        }

        #endregion

        #region ITextLocationService members

        public DocumentPositionRange GetDocumentPositionRange(DocumentRange documentRange)
        {
            return SavedContent.GetDocumentPositionRange(documentRange);
        }

        public ITextualContentIterator GetTextualContentIterator(ILocation location)
        {
            return new RichEditTextualContentIterator(this, location);
        }

        #endregion

        #region ITextLocationExpansionService members

        public ILocation ExpandLocation(ILocation location, ExpansionType expansionType)
        {
            if (location == null)
            {
                return null;
            }

            // Editor-backed locations expand against the freshly obtained live content, and any
            // other kind of location goes to the saved content.
            if (location is RichEditTextLocation textLocation)
            {
                return ((LiveContent)GetLiveContent()).ExpandLocation(textLocation, expansionType);
            }

            return SavedContent.ExpandLocation(location, expansionType);
        }

        #endregion

        #region ISearchableDocument

        public IAssociatedDocumentNavigationTable? AssociatedDocumentNavigationTable
        {
            get
            {

                // No table is offered while the owner reports unsaved edits; otherwise a new
                // wrapper is created on every read.
                if (Owner.IsDocumentEditedAndShouldBeSaved())
                {
                    return null;
                }

                return new SavedContentAssociatedDocumentNavigationTable(this);
            }
        }

        /// <summary>
        /// Reads SavedContent from the parent table on every call, so content set later through
        /// SetContent is seen.
        /// </summary>
        class SavedContentAssociatedDocumentNavigationTable
            : IAssociatedDocumentNavigationTable
        {
            readonly DocumentPositionTable DocumentPositionTable;

            public SavedContentAssociatedDocumentNavigationTable(DocumentPositionTable documentPositionTable)
            {
                DocumentPositionTable = documentPositionTable;
            }

            public RENVETIX.ElsaTia.Common.Text.Analytics.Document Document => DocumentPositionTable.SavedContent.Document;

            #region IAssociatedDocumentNavigationTable

            public ITextLocation GetDeltaLocation(ITextLocation first, ITextLocation second)
            {
                var natFirst = Document.NaturalRangeForTextLocation(first);
                var natSecond = Document.NaturalRangeForTextLocation(second);
                // The delta spans from the first location's natural start to one before the
                // second's start; for example, starts of 10 and 25 give StartEnd(10, 24).
                var natural = Range.StartEnd(natFirst.Start, natSecond.Start - 1);
                return Document.TextLocationForNaturalRange(natural);
            }

            public DocumentPositionRange? GetDocumentPositionRange(
                ITextLocation textLocation)
            {
                return DocumentPositionTable.SavedContent.GetDocumentPositionRange(textLocation);
            }

            #endregion

        }
        #endregion

        #region Nested type: Properties

        /// <summary>
        /// Backing storage for the two content properties; each definition pairs a name with a
        /// getter and a setter on these private fields.
        /// </summary>
        class Properties
            : PropertyObject.Properties
        {
            #region Property definitions

            internal static readonly ProjectLibraryObjectPropertyDefinition<DocumentPositionTable, Properties, SavedContent?> SavedContentProperty =
                new(
                    nameof(SavedContent),
                    (_, storage) => storage.SavedContent,
                    (_, storage, value) => storage.SavedContent = value);
            internal static readonly ProjectLibraryObjectPropertyDefinition<DocumentPositionTable, Properties, LiveContent?> LiveContentProperty =
                new(
                    nameof(LiveContent),
                    (_, storage) => storage.LiveContent,
                    (_, storage, value) => storage.LiveContent = value);

            #endregion
            private SavedContent? SavedContent;
            private LiveContent? LiveContent;
        }

        #endregion

    }
}
