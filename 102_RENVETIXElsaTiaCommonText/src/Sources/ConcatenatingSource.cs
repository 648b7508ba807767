/*
 * Merges several sources into one document. Emit opens the outer builder once and gives each
 * source its own DocumentBuilder, whose destination is a private Destination that forwards content
 * calls back to the outer builder. It closes the outer builder after the last source. Document
 * start and end and style registrations from the inner builders are swallowed, so the outer
 * document is opened and closed only once. Run IDs and bookmark ranges from the first source pass
 * through only when the matching flags are set, and those of later sources are always dropped.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
    public sealed class ConcatenatingSource : ISource
    {
        public IReadOnlyList<ISource> Sources { get; }
        public bool PreserveFirstSourceRunIds { get; }
        public bool PreserveFirstSourceBookmarkRanges { get; }

        /// <summary>
        /// The array is used directly as the read-only list, and neither run IDs nor bookmark
        /// ranges are preserved.
        /// </summary>
        public ConcatenatingSource(params ISource[] sources)
            : this((IReadOnlyList<ISource>)sources)
        {
        }

        public ConcatenatingSource(IReadOnlyList<ISource> sources)
            : this(sources, false, false)
        {
        }

        /// <summary>
        /// The list is stored by reference, not copied, so changing it after construction changes
        /// what Emit walks.
        /// </summary>
        public ConcatenatingSource(IReadOnlyList<ISource> sources, bool preserveFirstSourceRunIds, bool preserveFirstSourceBookmarkRanges)
        {
            Contract.RequiresNotNull(sources, nameof(sources));
            Contract.CollectionMayNotContainNulls(sources, nameof(sources));
            Contract.CollectionMustContainValues(sources, nameof(sources));

            this.Sources = sources;
            this.PreserveFirstSourceRunIds = preserveFirstSourceRunIds;
            this.PreserveFirstSourceBookmarkRanges = preserveFirstSourceBookmarkRanges;
        }

        public void Emit(DocumentBuilder builder)
        {
            Contract.RequiresNotNull(builder, nameof(builder));

            builder.StartDocument();

            for (int i = 0; i < Sources.Count; i++)
            {
                bool isFirst = i == 0;
                // Only index 0 can pass the preserve flags through; every later source gets a
                // Destination with both flags false.
                var destination = new Destination(builder, isFirst && this.PreserveFirstSourceRunIds, isFirst && this.PreserveFirstSourceBookmarkRanges);

                try
                {
                    // A fresh inner builder per source keeps each source's own document start and
                    // end away from the outer builder, because Destination ignores them.
                    var currentBuilder = new DocumentBuilder(destination);
                    Sources[i].Emit(currentBuilder);
                }
                finally
                {
                    // Setting IsDone in finally makes this destination ignore any further calls
                    // from that source's builder, even after an exception, so nothing from it
                    // lands after the next source's content.
                    destination.IsDone = true;
                }
            }

            builder.EndDocument();
        }

        /// <summary>
        /// Forwards content from one inner builder to the outer builder, and the forwarding
        /// handlers return early once IsDone is set.
        /// </summary>
        private class Destination : IDestination
        {
            private readonly DocumentBuilder Builder;
            private readonly bool EmitRunIds;
            private readonly bool EmitBookmarkRanges;
            public bool IsDone;

            public Destination(DocumentBuilder builder, bool emitRunIds, bool emitBookmarkRanges)
            {
                Contract.RequiresNotNull(builder, nameof(builder));

                Builder = builder;
                this.EmitRunIds = emitRunIds;
                this.EmitBookmarkRanges = emitBookmarkRanges;
            }

            /// <summary>
            /// Document boundaries and style registrations are not forwarded; Emit opens the outer
            /// builder itself, and style objects are passed along with each paragraph, run or cell
            /// below.
            /// </summary>
            void IDestination.StartDocument(IDocument document) { }

            void IDestination.EndDocument(IDocument document) { }

            void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId) { }

            void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId) { }

            void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId) { }

            void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId) { }

            void IDestination.StartParagraph(IParagraph paragraph)
            {
                if (IsDone)
                    return;

                // Without EmitRunIds the overload without a run ID is called, so the source's run
                // ID is discarded.
                if (this.EmitRunIds)
                    Builder.StartParagraph(paragraph.ParagraphStyle, paragraph.RunId);
                else
                    Builder.StartParagraph(paragraph.ParagraphStyle);
            }

            /// <summary>
            /// Paragraph ends are not forwarded, so the outer builder receives only paragraph
            /// starts.
            /// </summary>
            void IDestination.EndParagraph(IParagraph paragraph) { }

            void IDestination.StartListParagraph(IListParagraph paragraph)
            {
                if (IsDone)
                    return;

                if (this.EmitRunIds)
                {
                    // When run IDs are kept, both the list paragraph's run ID and the run ID of
                    // its list item text are passed on.
                    Builder.StartListParagraph(
                        paragraph.ParagraphStyle,
                        paragraph.RunId,
                        paragraph.ListItem,
                        paragraph.ListItemText.CharacterStyle,
                        paragraph.ListItemText.RunId,
                        paragraph.ListItemText.Language,
                        paragraph.ListItemText.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
                }
                else
                {
                    Builder.StartListParagraph(
                        paragraph.ParagraphStyle,
                        paragraph.ListItem,
                        paragraph.ListItemText.CharacterStyle,
                        paragraph.ListItemText.Language,
                        paragraph.ListItemText.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
                }
            }

            void IDestination.EndListParagraph(IListParagraph paragraph) { }

            void IDestination.StartTable(ITable table)
            {
                if (IsDone)
                    return;

                // Tables are forwarded with their style and column definitions, and unlike rows
                // and cells, a table's end is forwarded too.
                Builder.StartTable(table.TableStyle, table.ColumnDefinitions);
            }

            void IDestination.EndTable(ITable table)
            {
                if (IsDone)
                    return;

                Builder.EndTable();
            }

            void IDestination.StartTableRow(ITableRow row)
            {
                if (IsDone)
                    return;

                Builder.StartTableRow();
            }

            void IDestination.EndTableRow(ITableRow row) { }

            void IDestination.StartTableCell(ITableCell cell)
            {
                if (IsDone)
                    return;

                // Column and row spans are passed on here, while the merged and skipped cell
                // callbacks below forward nothing.
                Builder.StartTableCell(cell.TableCellStyle, cell.ColumnSpan, cell.RowSpan);
            }

            void IDestination.EndTableCell(ITableCell cell) { }

            void IDestination.MergedTableCell(IMergedTableCell cell) { }

            void IDestination.SkippedTableCell(ISkippedTableCell cell) { }

            void IDestination.EmitTextRun(ITextRun text)
            {
                if (IsDone)
                    return;

                // IsRightToLeft becomes a Direction value for the outer builder in both overloads.
                if (this.EmitRunIds)
                    Builder.EmitTextRun(text.CharacterStyle, text.RunId, text.Text, text.Language, text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
                else
                    Builder.EmitTextRun(text.CharacterStyle, text.Text, text.Language, text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
            }

            void IDestination.EmitImage(IImageRun image)
            {
                if (IsDone)
                    return;

                if (this.EmitRunIds)
                    Builder.EmitImage(image, image.RunId);
                else
                    Builder.EmitImage(image);
            }

            void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
            {
                if (IsDone)
                    return;

                // Hyperlinks keep only their Href and are forwarded whatever the run ID and
                // bookmark flags are.
                Builder.StartHyperlink(hyperlink.Href);
            }

            void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
            {
                if (IsDone)
                    return;

                Builder.EndHyperlink();
            }

            void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
            {
                if (IsDone)
                    return;

                // Bookmark starts and ends are dropped unless EmitBookmarkRanges is set, which
                // holds only for a flagged first source.
                if (EmitBookmarkRanges)
                    Builder.StartBookmarkRange(bookmarkRange.BookmarkId);
            }

            void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
            {
                if (IsDone)
                    return;

                if (EmitBookmarkRanges)
                    Builder.EndBookmarkRange(bookmarkRange.BookmarkId);
            }

            void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
            {
                if (IsDone)
                    return;

                if (EmitBookmarkRanges)
                {
                    // A collapsed bookmark becomes an immediate start and end with the same
                    // BookmarkId.
                    Builder.StartBookmarkRange(bookmarkRange.BookmarkId);
                    Builder.EndBookmarkRange(bookmarkRange.BookmarkId);
                }
            }
        }
    }
}
