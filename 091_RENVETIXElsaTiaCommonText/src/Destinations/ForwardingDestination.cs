using NLog;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    /// <summary>
    /// Abstract base class for destinations that forward data to a <see cref="DocumentBuilder"/>.
    /// </summary>
    public abstract class ForwardingDestination : IDestination, IUpstreamContext
    {
        #region Public Members

        /// <summary>
        /// Gets or sets a value indicating whether the current conversion process has been successfully completed.
        /// </summary>
        public bool IsDone { get; set; }

        /// <summary>
        /// The document builder that receives data from this destination.
        /// </summary>
        public DocumentBuilder Builder { get; }

        /// <summary>
        /// Gets a value indicating whether run IDs should be emitted [so that the <see cref="DocumentBuilder"/>
        /// takes them].
        /// </summary>
        public bool EmitRunIds { get; }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Creates a new <see cref="ForwardingDestination"/> instance.
        /// </summary>
        /// <param name="builder">The document builder.</param>
        /// <param name="emitRunIds">if set to <c>true</c>, run IDs are emitted.</param>
        protected ForwardingDestination(DocumentBuilder builder, bool emitRunIds = false)
        {
            Contract.RequiresNotNull(builder, nameof(builder));

            Builder = builder;
            EmitRunIds = emitRunIds;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the upstream context interface.
        /// </summary>
        /// <param name="upstreamContext">The upstream context.</param>
        public virtual void SetUpstreamContext(IUpstreamContext upstreamContext)
        {
            CurrentUpstreamContext = upstreamContext;
            // The builder asks this destination for services, and the request is then delegated to
            // the upstream context. This lets subclasses intercept or override the services.
            Builder.SetUpstreamContext(this);
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Gets or sets the current upstream context.
        /// </summary>
        protected IUpstreamContext CurrentUpstreamContext { get; private set; }

        /// <summary>
        /// Gets the upstream context service of the requested type from the current upstream context <see cref="CurrentUpstreamContext"/>.
        /// See <see cref="IUpstreamContext"/> for more information.
        /// </summary>
        /// <typeparam name="TService">The service type.</typeparam>
        /// <returns>The service.</returns>
        protected virtual TService GetUpstreamContextService<TService>() where TService : IUpstreamService
        {
            // With no context set, this yields default, which is null for reference service types.
            // Callers must handle that case.
            return CurrentUpstreamContext == null ? default : CurrentUpstreamContext.GetService<TService>();
        }

        #endregion

        #region IUpstreamContext implementation

        TService IUpstreamContext.GetService<TService>()
        {
            return GetUpstreamContextService<TService>();
        }

        #endregion

        #region IDestination implementation

        /// <summary>
        /// Start the document.
        /// </summary>
        /// <param name="document">The document.</param>
        public virtual void StartDocument(IDocument document)
        {
            // This is not gated by IsDone, so StartDocument and EndDocument always reach the
            // builder and keep it balanced.
            Builder.StartDocument(document.VersionId, document.MetaInformation);
        }

        /// <summary>
        /// End the document.
        /// </summary>
        /// <param name="document">The document.</param>
        public virtual void EndDocument(IDocument document)
        {
            Builder.EndDocument();
        }

        /// <summary>
        /// Called before use of the paragraph style.
        /// </summary>
        /// <param name="paragraphStyle">The paragraph style.</param>
        /// <param name="paragraphStyleId">The unique (internal) identifier of the paragraph style.</param>
        public virtual void RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
        {
            // nothing to do
        }

        /// <summary>
        /// Called before use of the character style.
        /// </summary>
        /// <param name="characterStyle">The character style.</param>
        /// <param name="characterStyleId">The unique (internal) identifier of the text style.</param>
        public virtual void RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
        {
            // nothing to do
        }

        /// <summary>
        /// Called before use of the table style.
        /// </summary>
        /// <param name="tableStyle">The table style.</param>
        /// <param name="tableStyleId">The unique (internal) identifier of the table style.</param>
        public virtual void RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
        {
            // nothing to do
        }

        /// <summary>
        /// Called before use of the table cell style.
        /// </summary>
        /// <param name="tableCellStyle">The table cell style.</param>
        /// <param name="tableCellStyleId">The unique (internal) identifier of the table cell style.</param>
        public virtual void RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
        {
            // nothing to do
        }

        /// <summary>
        /// Start a new paragraph.
        /// </summary>
        /// <param name="paragraph">The paragraph.</param>
        public virtual void StartParagraph(IParagraph paragraph)
        {
            // Once IsDone is set, new content is dropped. End calls that are not gated, such as
            // EndDocument, still pass through.
            if (IsDone)
            {
                return;
            }

            Builder.StartParagraph(paragraph.ParagraphStyle);
        }

        /// <summary>
        /// End the current paragraph.
        /// </summary>
        /// <param name="paragraph">The paragraph.</param>
        public virtual void EndParagraph(IParagraph paragraph)
        {
            // nothing to do
        }

        /// <summary>
        /// Starts a new list paragraph.
        /// </summary>
        /// <param name="paragraph">The paragraph.</param>
        public virtual void StartListParagraph(IListParagraph paragraph)
        {
            if (IsDone)
            {
                return;
            }

            // The two overloads differ only in passing the run ID, which lets the builder keep a
            // mapping to the source runs when requested.
            if (EmitRunIds)
            {
                Builder.StartListParagraph(paragraph.ParagraphStyle, paragraph.ListItem,
                    paragraph.ListItemText.CharacterStyle, paragraph.ListItemText.RunId, paragraph.ListItemText.Language,
                    //IsRightToLeft
                    (Direction?)(paragraph.ListItemText.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
            else
            {
                Builder.StartListParagraph(paragraph.ParagraphStyle, paragraph.ListItem,
                    paragraph.ListItemText.CharacterStyle, paragraph.ListItemText.Language,
                    //IsRightToLeft
                    (Direction?)(paragraph.ListItemText.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
        }

        /// <summary>
        /// Ends the current list paragraph.
        /// </summary>
        /// <param name="paragraph">The paragraph.</param>
        public virtual void EndListParagraph(IListParagraph paragraph)
        {
            // nothing to do
        }

        /// <summary>
        /// Emit the next paragraph run.
        /// </summary>
        /// <param name="paragraph">The paragraph.</param>
        /// <param name="nextParagraphRun">The next paragraph run.</param>
        public virtual void EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
        {
            // Like the other content methods, this method is gated by IsDone.
            if (IsDone)
            {
                return;
            }

            if (EmitRunIds)
            {
                Builder.EmitNextParagraphRun(nextParagraphRun.CharacterStyle, nextParagraphRun.RunId,
                    nextParagraphRun.Language,
                    //IsRightToLeft
                    (Direction?)(nextParagraphRun.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
            else
            {
                Builder.EmitNextParagraphRun(nextParagraphRun.CharacterStyle, nextParagraphRun.Language,
                    //IsRightToLeft
                    (Direction?)(nextParagraphRun.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
        }

        /// <summary>
        /// Start a new table.
        /// </summary>
        /// <param name="table">The table.</param>
        public virtual void StartTable(ITable table)
        {
            if (IsDone)
            {
                return;
            }

            Builder.StartTable(table.TableStyle, table.ColumnDefinitions);
        }

        /// <summary>
        /// End the table.
        /// </summary>
        /// <param name="table">The table.</param>
        public virtual void EndTable(ITable table)
        {
            if (IsDone)
            {
                return;
            }

            // EndTable is gated. If IsDone is set between StartTable and EndTable, the builder
            // sees an unclosed table.
            Builder.EndTable();
        }

        /// <summary>
        /// Start a table row.
        /// </summary>
        /// <param name="row">The row.</param>
        public virtual void StartTableRow(ITableRow row)
        {
            if (IsDone)
            {
                return;
            }

            Builder.StartTableRow();
        }

        /// <summary>
        /// End the current table row.
        /// </summary>
        /// <param name="row">The row.</param>
        public virtual void EndTableRow(ITableRow row)
        {
            // nothing to do
        }

        /// <summary>
        /// Starts a table cell. 
        /// </summary>
        /// <param name="cell">The cell.</param>
        public virtual void StartTableCell(ITableCell cell)
        {
            if (IsDone)
            {
                return;
            }

            // The builder takes the column span before the row span, which is the reverse of the
            // cell's own property order.
            Builder.StartTableCell(cell.TableCellStyle, cell.ColumnSpan, cell.RowSpan);
        }

        /// <summary>
        /// Ends the current table cell.
        /// </summary>
        /// <param name="cell">The cell.</param>
        public virtual void EndTableCell(ITableCell cell)
        {
            // nothing to do
        }

        /// <summary>
        /// Handles a merged table cell.
        /// </summary>
        /// <param name="cell">The cell.</param>
        public virtual void MergedTableCell(IMergedTableCell cell)
        {
            // nothing to do
        }

        /// <summary>
        /// Handles a skipped table cell.
        /// </summary>
        /// <param name="cell">The cell.</param>
        public virtual void SkippedTableCell(ISkippedTableCell cell)
        {
            // nothing to do
        }

        /// <summary>
        /// Emit a run of text.
        /// </summary>
        /// <param name="text">The text run.</param>
        public virtual void EmitTextRun(ITextRun text)
        {
            if (IsDone)
            {
                return;
            }

            if (EmitRunIds)
            {
                Builder.EmitTextRun(text.CharacterStyle, text.RunId, text.Text, text.Language,
                    //IsRightToLeft
                    (Direction?)(text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
            else
            {
                Builder.EmitTextRun(text.CharacterStyle, text.Text, text.Language,
                    //IsRightToLeft
                    (Direction?)(text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
        }

        /// <summary>
        /// Emit an image.
        /// </summary>
        /// <param name="image">The image.</param>
        public virtual void EmitImage(IImageRun image)
        {
            if (IsDone)
            {
                return;
            }

            if (EmitRunIds)
            {
                Builder.EmitImage(image, image.RunId);
            }
            else
            {
                Builder.EmitImage(image);
            }
        }

        /// <summary>
        /// Starts a hyperlink and any contained text or other content.
        /// </summary>
        /// <param name="hyperlink">The hyperlink.</param>
        public virtual void StartHyperlink(IHyperlinkStart hyperlink)
        {
            if (IsDone)
            {
                return;
            }

            Builder.StartHyperlink(hyperlink.Href);
        }

        /// <summary>
        /// Ends a hyperlink.
        /// </summary>
        /// <param name="hyperlink">The hyperlink.</param>
        public virtual void EndHyperlink(IHyperlinkEnd hyperlink)
        {
            if (IsDone)
            {
                return;
            }

            Builder.EndHyperlink();
        }

        /// <summary>
        /// Starts a bookmark range.
        /// </summary>
        /// <param name="bookmarkRange">The bookmark range.</param>
        public virtual void StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
        {
            if (IsDone)
            {
                return;
            }

            Builder.StartBookmarkRange(bookmarkRange.BookmarkId);
        }

        /// <summary>
        /// Ends a bookmark range.
        /// </summary>
        /// <param name="bookmarkRange">The bookmark range.</param>
        public virtual void EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
        {
            if (IsDone)
            {
                return;
            }

            Builder.EndBookmarkRange(bookmarkRange.BookmarkId);
        }

        /// <summary>
        /// Handles collapsed bookmark range.
        /// </summary>
        /// <param name="bookmarkRange">The bookmark range.</param>
        public virtual void CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
        {
            if (IsDone)
            {
                return;
            }

            // A collapsed range is forwarded as an immediately closed start/end pair with the same
            // bookmark ID.
            Builder.StartBookmarkRange(bookmarkRange.BookmarkId);
            Builder.EndBookmarkRange(bookmarkRange.BookmarkId);
        }

        #endregion
    }
}
