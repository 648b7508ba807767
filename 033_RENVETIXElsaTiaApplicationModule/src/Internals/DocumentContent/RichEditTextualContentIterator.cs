/*
 * Adapts a TextContentIterator to ITextualContentIterator for one document position table. The
 * type of the limiting location decides which copy of the document text is walked. A null limit or
 * a RichEditTextLocation reads the live content's document, while any other text location reads
 * the saved content's document. The inner iterator is rebuilt only when the chosen document
 * instance changes; otherwise it is reset to the new limit.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    using JetBrains.Annotations;
    using NLog;
    using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.TextualContentIteration;

    internal class RichEditTextualContentIterator : ITextualContentIterator
    {
        private readonly IDocumentPositionTable DocumentPositionTable;

        public RichEditTextualContentIterator(
                [NotNull] IDocumentPositionTable documentPositionTable,
                [NotNull] ILocation limitingLocation
            )
        {
            Contract.RequiresNotNull( documentPositionTable, nameof( documentPositionTable ) );

            this.DocumentPositionTable = documentPositionTable;

            // The Reset result from this first initialisation is discarded, and afterwards
            // InnerIterator is always set.
            this.InitInneriterator(limitingLocation);
        }

        private bool InitInneriterator(ILocation limitingLocation)
        {
            // If we're editing then we use the live content's copy of the text so that we
            // generate correct piece offsets.
            // We know the text is the same between locations because they are equal when
            // edititing.
            // Otherwise we are using the saved content's copy because that matches the
            // locations.

            var limitingTextLocation = limitingLocation as ITextLocation;

            Document myDocument;
            // A limiting location that is not an ITextLocation also becomes null through the cast
            // above, so it too reads the live document.
            if ( limitingTextLocation == null || limitingTextLocation is RichEditTextLocation )
            {
                myDocument = this.DocumentPositionTable.GetLiveContent().GetDocument();
            }
            else
            {
                myDocument = this.DocumentPositionTable.SavedContent.Document;
            }

            // When successive limits resolve to the same document instance, the existing iterator
            // is reused and only reset.
            if ( this.InnerIterator == null || !ReferenceEquals( this.InnerIteratorDocument, myDocument ) )
            {
                this.InnerIteratorDocument = myDocument;
                this.InnerIterator         = new TextContentIterator( myDocument, false );
            }

            return InnerIterator.Reset( limitingTextLocation );
        }

        TextContentIterator InnerIterator;
        Document            InnerIteratorDocument;

        /// <summary>
        /// The parameterless reset keeps the current document and leaves it to the inner iterator
        /// to restart.
        /// </summary>
        public void Reset()
        {
            this.InnerIterator.Reset();
        }

        public bool Reset( ILocation restrictingLocation )
        {
            return this.InitInneriterator( restrictingLocation );
        }

        public string NextPart()
        {
            return this.InnerIterator.NextPart();
        }

        public string UpToEnd() { return this.InnerIterator.UpToEnd( ); }
    }
}
