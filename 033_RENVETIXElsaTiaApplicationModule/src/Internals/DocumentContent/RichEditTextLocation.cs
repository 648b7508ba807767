/*
 * Represents a quotation location as a range in a rich edit document, bound to one
 * IDocumentPositionTable. Equality and ordering are answered by comparing DocumentRange start and
 * end positions. The text-model values (TextRange, NaturalRange and the start and end paragraph
 * numbers) are computed lazily: each getter calls EnsureTextLocationProperties, which asks the
 * table's live content for them only while _TextRange is invalid. ToLibraryLocation and
 * ILocationPromise.GetLocation first request a document save, demand a permanent location when the
 * save result allows it, and then build a TextLocation from the refreshed values. Text iterators
 * are RichEditTextualContentIterator instances over the same table.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    using System;
    using DevExpress.XtraRichEdit.API.Native;
    using DevExpress.XtraRichEdit.Model;
    using JetBrains.Annotations;
    using NLog;
    using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
    using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;
    using RENVETIX.ElsaTia.Common.Text.Versioning;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.TextualContentIteration;
    using DocRange = DevExpress.XtraRichEdit.API.Native.DocumentRange;
    using Range = RENVETIX.ElsaTia.Common.Range;

    internal class RichEditTextLocation :
        RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation,
        RENVETIX.ElsaTia.Model.QuotationLocation.ILocation,
        IEquatable<RENVETIX.ElsaTia.Model.QuotationLocation.ILocation>,
        RENVETIX.ElsaTia.Model.QuotationLocation.ILocationComparable<RENVETIX.ElsaTia.Model.QuotationLocation.ILocation>,
        System.ComponentModel.INotifyPropertyChanged,
        RENVETIX.ElsaTia.Model.QuotationLocation.ILocationComparable<RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation>,
        RENVETIX.ElsaTia.Model.QuotationLocation.IInverseDispatchableLocationComparable<RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation>,
        RENVETIX.ElsaTia.Model.BusinessModel.Quotations.ILocationPromise,
        RENVETIX.ElsaTia.Model.BusinessModel.Quotations.ITextIteratorPromise
    {
        /// <summary>
        /// Other locations may share this table. Reference identity of the table decides whether
        /// another RichEditTextLocation's DocumentRange can be compared with this one directly.
        /// </summary>
        private readonly IDocumentPositionTable DocumentPositionTable;

        /// <summary>
        /// These are caches filled by EnsureTextLocationPropertiesWorker. _TextRange.IsValid marks
        /// whether they have been populated.
        /// </summary>
        private TextRange _TextRange;
        /// <summary>
        /// The paragraph numbers are copied from the worker's third ref result, not from
        /// _NaturalRange. They change only when the live content returns a non-null version cookie.
        /// </summary>
        private int _StartParagraphNumber;
        private int _EndParagraphNumber;
        private Range _NaturalRange;

        [NotNull]
        public DocRange DocumentRange { get; }

        public RichEditTextLocation(
                [NotNull] IDocumentPositionTable documentPositionTable,
                [NotNull] DocRange documentRange
            )
        {
            this.DocumentPositionTable = documentPositionTable;
            this.DocumentRange = documentRange;
        }

        public override string ToString()
        {
            // This reads the field rather than the property, so printing a location never triggers
            // the live-content lookup.
            if (!_TextRange.IsValid)
            {
                return $"RichTextLoc: <unvalidated> (DocRange: {DocumentRange?.Start}-{DocumentRange?.End})";
            }

            return $"RichTextLoc: {_TextRange} ({_NaturalRange})";
        }

        /// <summary>
        /// Two locations are equal only when they share the same position table instance and their
        /// DocumentRanges match through EqualsTo. The cached text values play no part in the
        /// comparison.
        /// </summary>
        public bool Equals(RichEditTextLocation other)
        {
            if (other == null)
            {
                return false;
            }

            this.ValidateState();
            other.ValidateState();

            return ReferenceEquals(DocumentPositionTable, other.DocumentPositionTable)
                && this.DocumentRange.EqualsTo(other.DocumentRange);
        }

        /// <summary>
        /// Reading this triggers the lazy lookup through the TextRange and NaturalRange getters. A
        /// NaturalRange of length 0 gives false even when TextRange is not collapsed.
        /// </summary>
        public bool CanProvideTextualRepresentation => !TextRange.IsCollapsed && NaturalRange.Length > 0;

        public TextRange TextRange
        {
            get
            {
                this.EnsureTextLocationProperties();
                return _TextRange;
            }
        }

        public int StartParagraphNumber
        {
            get
            {
                this.EnsureTextLocationProperties();
                return _StartParagraphNumber;
            }
        }

        public int EndParagraphNumber
        {
            get
            {
                this.EnsureTextLocationProperties();
                return _EndParagraphNumber;
            }
        }

        public Range NaturalRange
        {
            get
            {
                this.EnsureTextLocationProperties();
                return _NaturalRange;
            }
        }

        /// <summary>
        /// This uses only the rich edit range, so it needs no live-content lookup. A range of zero
        /// or negative length counts as empty.
        /// </summary>
        public bool IsEmpty => DocumentRange.Length <= 0;

        public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation ToLibraryLocation()
        {
            this.ValidateState();

            // This is here for the API for getting text from locations.  For example, the
            // QuotationReferenceWrapper getting text allows you to pass across locations.
            // We silently ignore the result from the call here, except for trace logging
            // the reason it might have failed.
            var saveResult = this.DocumentPositionTable.Owner.EnsureDocumentSaved();
            // A canceled, aborted or already-running save is only logged. The method still goes on
            // to produce a location from the current state.
            if ( saveResult.Is(
                    DocumentSaveResult.UserCanceled,
                    DocumentSaveResult.Aborted,
                    DocumentSaveResult.AlreadySaving
                ) )
            {
                Log.Trace( () => "failed to ensured document is saved." );
            }

            // A permanent location is demanded only when the saved content is known to be current:
            // the document is unmodified, not in edit mode, or was just saved. Any other result,
            // including the failures above, allows a non-permanent location.
            bool mustBePermanentLocation = saveResult.Is(
                    DocumentSaveResult.DocumentNotModified,
                    DocumentSaveResult.NotInEditMode,
                    DocumentSaveResult.SuccessfullySaved
                );

            // This calls the worker directly instead of EnsureTextLocationProperties, so the
            // lookup runs even when _TextRange is already valid, this time with the permanence
            // requirement applied.
            this.EnsureTextLocationPropertiesWorker(
                    true, // Must set text location
                    mustBePermanentLocation
                );

            // The getters read the values the worker just cached. They call the worker again only
            // if _TextRange is still invalid.
            return new RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation(
                    TextRange,
                    NaturalRange,
                    Range.StartEnd( StartParagraphNumber, EndParagraphNumber )
                );
        }

        /// <summary>
        /// The untyped ILocation version forwards to the ITextLocation version, which is the public
        /// ToLibraryLocation above.
        /// </summary>
        RENVETIX.ElsaTia.Model.QuotationLocation.Location RENVETIX.ElsaTia.Model.QuotationLocation.ILocation.ToLibraryLocation( )
        {
            return ( this as RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation ).ToLibraryLocation( );
        }

        /// <summary>
        /// Unlike the typed overload, this does not require the same position table. A text
        /// location of another kind, or one from another table, is first mapped to a DocRange
        /// through the saved content, so equality is decided by range position. A location that is
        /// not a text location is never equal.
        /// </summary>
        public bool Equals( RENVETIX.ElsaTia.Model.QuotationLocation.ILocation other )
        {
            if ( other == null )
            {
                return false;
            }

            if ( ReferenceEquals( other, this ) )
            {
                return true;
            }

            if ( !( other is RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation otherAsTextLocation ) )
            {
                return false;
            }

            // If the lookup returns a null range, the two locations are treated as unequal.
            var otherDocRange = GetDocumentRange(otherAsTextLocation);
            if ( otherDocRange == null )
            {
                return false;
            }

            return this.DocumentRange.EqualsTo( otherDocRange );
        }

        /// <summary>
        /// Equality is decided by DocumentRange, while the hash comes from the shared
        /// EqualsHelpers. Equal locations must keep producing equal hashes if either side changes.
        /// </summary>
        public override int GetHashCode()
        {
            this.ValidateState();

            return RENVETIX.ElsaTia.Model.QuotationLocation.EqualsHelpers.GetHashCodeImplementation( this );
        }

        public bool StartsBefore( RENVETIX.ElsaTia.Model.QuotationLocation.ILocation other )
        {
            Contract.RequiresNotNull( other, nameof( other ) );
            // Any ILocation that is not an ITextLocation fails this contract before the typed
            // comparison runs.
            Contract.RequiresType<RENVETIX.ElsaTia.Model.QuotationLocation.ILocation, RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation>( other, "other" );

            return ( this as RENVETIX.ElsaTia.Model.QuotationLocation.ILocationComparable<RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation> ).StartsBefore( (RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation)other );
        }

        public bool EndsAfter( RENVETIX.ElsaTia.Model.QuotationLocation.ILocation other )
        {
            Contract.RequiresNotNull( other, nameof( other ) );
            Contract.RequiresType<RENVETIX.ElsaTia.Model.QuotationLocation.ILocation, RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation>( other, "other" );

            return ( this as RENVETIX.ElsaTia.Model.QuotationLocation.ILocationComparable<RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation> ).EndsAfter( (RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation)other );
        }

        public bool LocationEquals( RENVETIX.ElsaTia.Model.QuotationLocation.ILocation other )
        {
            return this.Equals( other );
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( string propertyName )
        {
            this.PropertyChanged?.Invoke( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// This compares start positions strictly, so equal starts give false both here and in
        /// StartsAfter. When the other range cannot be mapped, all four ordering methods return
        /// false.
        /// </summary>
        public bool StartsBefore( RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation other )
        {
            Contract.RequiresNotNull( other, nameof( other ) );

            var otherDocRange = GetDocumentRange(other);
            if ( otherDocRange == null )
            {
                return false;
            }

            return this.DocumentRange.Start < otherDocRange.Start;
        }

        /// <summary>
        /// For example, an End of 40 against another End of 30 gives true, while equal ends give
        /// false.
        /// </summary>
        public bool EndsAfter( RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation other )
        {
            Contract.RequiresNotNull( other, nameof( other ) );

            var otherDocRange = GetDocumentRange(other);
            if ( otherDocRange == null )
            {
                return false;
            }

            return this.DocumentRange.End > otherDocRange.End;
        }

        public bool LocationEquals( RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation other )
        {
            return this.Equals( (RENVETIX.ElsaTia.Model.QuotationLocation.ILocation)other );
        }

        public bool StartsAfter( RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation other )
        {
            Contract.RequiresNotNull( other, nameof( other ) );

            var otherDocRange = GetDocumentRange( other );
            if ( otherDocRange == null )
            {
                return false;
            }

            return this.DocumentRange.Start > otherDocRange.Start;

        }

        public bool EndsBefore( RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation other )
        {
            Contract.RequiresNotNull( other, nameof( other ) );

            var otherDocRange = GetDocumentRange( other );
            if ( otherDocRange == null )
            {
                return false;
            }

            return this.DocumentRange.End < otherDocRange.End;
        }

        public event EventHandler Invalidated { add { /* no-op because all is done immediately when we get requests */ } remove { } }

        public bool EqualsLocation( RENVETIX.ElsaTia.Model.QuotationLocation.Location location )
        {
            return ( this as IEquatable<RENVETIX.ElsaTia.Model.QuotationLocation.ILocation> ).Equals( location );
        }

        /// <summary>
        /// A library LocationPromise is compared through its Location using the ILocation overload.
        /// Another RichEditTextLocation uses the stricter same-table comparison. Any other promise
        /// type throws NotImplementedException instead of returning false.
        /// </summary>
        public bool EqualsLocation( RENVETIX.ElsaTia.Model.BusinessModel.Quotations.ILocationPromise locationPromise )
        {
            if ( locationPromise == null )
            {
                return false;
            }

            if ( locationPromise is global::RENVETIX.ElsaTia.Model.BusinessModel.Quotations.LocationPromise libraryLocationPromise)
            {
                return ( (IEquatable<RENVETIX.ElsaTia.Model.QuotationLocation.ILocation>)this ).Equals( libraryLocationPromise.Location );
            }

            if ( locationPromise is RichEditTextLocation otherRichEditTextLocation)
            {
                return this.Equals( otherRichEditTextLocation );
            }


            throw new NotImplementedException( "We have no implementation for " + locationPromise.GetType( ).Name + "." );
        }

        /// <summary>
        /// This follows the same save-then-resolve path as ToLibraryLocation, except that the save
        /// goes through the live content and each save action runs with the caller's WorkUnit.
        /// </summary>
        RENVETIX.ElsaTia.Model.QuotationLocation.Location RENVETIX.ElsaTia.Model.BusinessModel.Quotations.ILocationPromise.GetLocation(
                WorkUnit workUnit
            )
        {
            // To get an appropriately complete location in this object we need a validated range.
            // So, we'll ensure the document is saved so that the live content is current and
            // moved over to become the saved content.  Then we can resolve all of this immediately.

            DocumentSaveResult saveResult = this.DocumentPositionTable.GetLiveContent().EnsureDocumentSaved(
                    action => action( workUnit )
                );
            if ( saveResult.Is(
                    DocumentSaveResult.UserCanceled,
                    DocumentSaveResult.Aborted,
                    DocumentSaveResult.AlreadySaving
                ) )
            {
                Log.Trace( () => "failed to ensured document is saved." );
            }

            bool mustBePermanentLocation = saveResult.Is(
                    DocumentSaveResult.DocumentNotModified,
                    DocumentSaveResult.NotInEditMode,
                    DocumentSaveResult.SuccessfullySaved
                );

            this.EnsureTextLocationPropertiesWorker(
                    true, // Must set text location
                    mustBePermanentLocation
                );

            return new RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation(
                    TextRange,
                    NaturalRange,
                    Range.StartEnd( StartParagraphNumber, EndParagraphNumber )
                );
        }

        public bool ContainsText => true;

        /// <summary>
        /// No save is requested here. Because the limiting location is a RichEditTextLocation, the
        /// iterator walks the live document.
        /// </summary>
        RENVETIX.ElsaTia.Model.TextualContentIteration.ITextualContentIterator RENVETIX.ElsaTia.Model.BusinessModel.Quotations.ITextIteratorPromise.GetPreliminaryTextIterator( )
        {
            return new RichEditTextualContentIterator( this.DocumentPositionTable, this );
        }

        /// <summary>
        /// Unlike GetPreliminaryTextIterator, this requests a save through the live content before
        /// building the iterator, running each save action with the given WorkUnit.
        /// </summary>
        RENVETIX.ElsaTia.Model.TextualContentIteration.ITextualContentIterator RENVETIX.ElsaTia.Model.BusinessModel.Quotations.ITextIteratorPromise.GetTextIterator( WorkUnit workUnit )
        {
            // We don't need the return value for this call, except for trace logging
            // the reason it might have failed.
            if ( this.DocumentPositionTable.GetLiveContent().EnsureDocumentSaved( action => action( workUnit ) )
                .Is( DocumentSaveResult.UserCanceled,
                DocumentSaveResult.Aborted,
                DocumentSaveResult.AlreadySaving ) )
            {
                Log.Trace( () => "failed to ensured document is saved." );
            }
            return new RichEditTextualContentIterator( this.DocumentPositionTable, this );
        }

        /// <summary>
        /// Only a RichEditTextLocation on the same table contributes its own DocumentRange. Any
        /// other text location, including a RichEditTextLocation from a different table, is
        /// translated by this table's saved content.
        /// </summary>
        [NotNull]
        private DocRange GetDocumentRange( [NotNull] RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation textLocation )
        {
            Contract.RequiresNotNull( textLocation, nameof( textLocation ) );

            this.ValidateState();

            if ( !( textLocation is RichEditTextLocation richEditTextLocation ) ||
                    !ReferenceEquals(
                            this.DocumentPositionTable,
                            richEditTextLocation.DocumentPositionTable
                        ) )
            {
                return this.DocumentPositionTable.SavedContent.GetDocumentRange( textLocation );
            }
            richEditTextLocation.ValidateState( );
            return richEditTextLocation.DocumentRange;
        }

        private void ValidateState( )
        {
        }


        /// <summary>
        /// This token is passed back to the live content on every lookup and replaced only when a
        /// lookup returns a non-null one. It is volatile, so reads see the most recently written
        /// reference.
        /// </summary>
        private volatile object VersionCookie;

        private static readonly Logger Log = NLog.LogManager.GetCurrentClassLogger( );

        private void EnsureTextLocationProperties()
        {
            Log.Trace(
                    () => "EnsureTextLocationProperties called."
                );

            // Once _TextRange is valid, the getters never refresh the cache; only
            // ToLibraryLocation and GetLocation force a new lookup.
            if ( this._TextRange.IsValid )
            {
                return;
            }

            this.EnsureTextLocationPropertiesWorker(
                    true, // Must set text location
                    false // Don't mind whether the text location is permanent or not
                );
        }

        /// <summary>
        /// Makes sure at least the <see cref="_TextRange"/> value is valid in the instance, by
        /// retrieving the text location properties from the live content of the private
        /// <see cref="DocumentPositionTable"/>.
        /// </summary>
        private void EnsureTextLocationPropertiesWorker(
                bool mustSetTextLocation,
                bool mustBePermanentLocation
            )
        {
            // This receives the paragraph range from the lookup; its Start and End become the
            // paragraph numbers.
            Range naturalRange = new Range();

            object versionCookie = this.DocumentPositionTable.GetLiveContent( ).
                GetTextLocationProperties( DocumentRange, mustSetTextLocation, mustBePermanentLocation, this.VersionCookie, ref this._TextRange, ref this._NaturalRange, ref naturalRange );

            // A null cookie leaves VersionCookie and the paragraph numbers unchanged.
            if ( versionCookie == null )
            {
                return;
            }

            this.VersionCookie = versionCookie;

            this._StartParagraphNumber = naturalRange.Start;
            this._EndParagraphNumber = naturalRange.End;
        }

        /// <remarks>
        /// This function can only be called on a live document backed by a RichTextFrame that
        /// is bound to this document's position table.
        /// </remarks>
        internal DocumentPositionRange AsDocumentPositionRange( )
        {
            // The table does the whole translation; this location supplies only its DocumentRange.
            return DocumentPositionTable.GetDocumentPositionRange( this.DocumentRange );
        }
    }
}
