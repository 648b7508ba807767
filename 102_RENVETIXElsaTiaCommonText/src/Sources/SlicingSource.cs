using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using MathExtensions = System.MathExtensions;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{


/// <summary>
///     A <see cref="ISource" /> that wraps another <see cref="ISource" /> and only allows emitting ranges over selected
///     sub-ranges of the wrapped <see cref="ISource" />.
/// </summary>
/// <remarks>
///     <para /> ⚠ The sub-ranges must not intersect. ⚠
/// </remarks>
public sealed class SlicingSource : ISource
{

    /// <summary>
    ///     Exception used internally to abort emitting the <see cref="Source" />.
    /// </summary>
    /// <remarks>
    ///     This class is internal only, because it must not be caught (useless) or thrown (unclear semantics) in client
    ///     code.
    /// </remarks>
    private class AbortEmitException : Exception
    {
    }


    /// <summary>
    ///     Destination that filters content on-the-fly from the underlying <see cref="Source" />.
    /// </summary>
    /// <remarks>
    ///     This destination passes-through document content when it is in one of the <see cref="Ranges" /> and ignores
    ///     it otherwise.
    ///     <para />
    ///     Documents begin and end events are not passed-through to the <see cref="Builder" />, they are constructed in
    ///     <see cref="SlicingSource.Emit" />.
    /// </remarks>
    private class Destination : IDestination
    {

        /// <summary>
        ///     Message that will be replayed on <see cref="Builder" /> if the content of its associated
        ///     <see cref="TextRange" /> must be emitted.
        /// </summary>
        private abstract class ReplayMessage
        {

            /// <summary>
            ///     Parent message or null if this is the root message.
            /// </summary>
            public readonly ReplayMessage? Parent;


            /// <summary>
            ///     Indicates whether this message has already been replayed (recursively).
            /// </summary>
            public bool HasBeenReplayed { get; private set; }


            /// <summary>
            ///     Initializes a new instance.
            /// </summary>
            /// <param name="parent">
            ///     Parent message or null if this is the root message.
            /// </param>
            public ReplayMessage(ReplayMessage? parent)
            {
                Parent = parent;
            }


            /// <summary>
            ///     Performs the specific payload of this message.
            /// </summary>
            /// <param name="builder">
            ///     <see cref="DocumentBuilder" /> to replay the message in.
            /// </param>
            protected abstract void ReplayOverride(DocumentBuilder builder);


            /// <summary>
            ///     Replays this message, recursively replaying the <see cref="Parent" /> first.
            /// </summary>
            /// <param name="builder">
            ///     <see cref="DocumentBuilder" /> to replay the message in.
            /// </param>
            public void Replay(DocumentBuilder builder)
            {
                // The flag stops a message from being started twice when several kept runs share
                // it as an ancestor. Parents are replayed first, so outer containers are opened in
                // the builder before inner ones.
                if(HasBeenReplayed) return;
                Parent?.Replay(builder);
                // The flag is set before the payload runs, so a re-entrant Replay on this message
                // during its own payload returns at once instead of opening the container a second
                // time.
                HasBeenReplayed = true;
                ReplayOverride(builder);
            }


            /// <summary>
            ///     Pops this message of the stack of replay messages, optionally emitting a completing message in the
            ///     specified <paramref name="builder" /> if the message has been replayed.
            /// </summary>
            /// <param name="builder">
            ///     <see cref="DocumentBuilder" /> for which the message has been replayed.
            /// </param>
            /// <returns>
            ///     <see cref="Parent" />, i.e. the new top-most message in the stack.
            /// </returns>
            public ReplayMessage? Pop(DocumentBuilder builder)
            {
                // Only tables close their builder element here. Paragraphs and cells emit no end
                // call, and a row's cells are replayed together with the row itself.
                PopOverride(builder);
                return Parent;
            }


            /// <summary>
            ///     Performs the specific payload of <see cref="Pop" />.
            /// </summary>
            /// <param name="builder">
            ///     <see cref="DocumentBuilder" /> for which the message has been replayed.
            /// </param>
            protected virtual void PopOverride(DocumentBuilder builder)
            {
            }
        }


        /// <summary>
        ///     Message for starting a new paragraph.
        /// </summary>
        private class StartParagraphReplayMessage : ReplayMessage
        {

            /// <summary>
            ///     Paragraph to start.
            /// </summary>
            private readonly Generation.IParagraph Paragraph;


            /// <summary>
            ///     Initializes a new instance.
            /// </summary>
            /// <param name="parent">
            ///     Parent message or null if this is the root message.
            /// </param>
            /// <param name="paragraph">
            ///     Paragraph to start.
            /// </param>
            public StartParagraphReplayMessage(ReplayMessage? parent, Generation.IParagraph paragraph) : base(parent)
            {
                Paragraph = paragraph;
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void ReplayOverride(DocumentBuilder builder)
            {
                builder.StartParagraph(Paragraph.ParagraphStyle);
            }
        }


        /// <summary>
        ///     Message for starting a new list paragraph.
        /// </summary>
        private class StartListParagraphReplayMessage : ReplayMessage
        {

            /// <summary>
            ///     List paragraph to start.
            /// </summary>
            private readonly Generation.IListParagraph Paragraph;


            /// <summary>
            ///     Initializes a new instance.
            /// </summary>
            /// <param name="parent">
            ///     Parent message or null if this is the root message.
            /// </param>
            /// <param name="paragraph">
            ///     List paragraph to start.
            /// </param>
            public StartListParagraphReplayMessage(ReplayMessage? parent, Generation.IListParagraph paragraph) :
                base(parent)
            {
                Paragraph = paragraph;
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void ReplayOverride(DocumentBuilder builder)
            {
                builder.StartListParagraph(Paragraph.ParagraphStyle, Paragraph.ListItem,
                    Paragraph.ListItemText.CharacterStyle,
                    Paragraph.ListItemText.Language,
                    Paragraph.ListItemText.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
            }
        }


        /// <summary>
        ///     Message for starting a new table.
        /// </summary>
        private class StartTableReplayMessage : ReplayMessage
        {

            /// <summary>
            ///     Table to start.
            /// </summary>
            private readonly Generation.ITable Table;


            /// <summary>
            ///     Initializes a new instance.
            /// </summary>
            /// <param name="parent">
            ///     Parent message or null if this is the root message.
            /// </param>
            /// <param name="table">
            ///     Table to start.
            /// </param>
            public StartTableReplayMessage(ReplayMessage? parent, Generation.ITable table) : base(parent)
            {
                Table = table;
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void ReplayOverride(DocumentBuilder builder)
            {
                builder.StartTable(Table.TableStyle, Table.ColumnDefinitions);
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void PopOverride(DocumentBuilder builder)
            {
                // A table that never held kept content was never started in the builder, so ending
                // it here would leave the builder's start and end calls unbalanced.
                if(HasBeenReplayed) builder.EndTable();
                base.PopOverride(builder);
            }
        }


        /// <summary>
        ///     Message for starting a new table row.
        /// </summary>
        private class StartTableRowReplayMessage : ReplayMessage
        {

            /// <summary>
            ///     Table row to start.
            /// </summary>
            private readonly Generation.ITableRow Row;


            /// <summary>
            ///     Parent message as a <see cref="StartTableReplayMessage" />.
            /// </summary>
            public StartTableReplayMessage TableReplayMessage
            {
                // This holds only while rows are always pushed directly beneath a table message.
                // Any other parent makes the cast throw.
                get { return (StartTableReplayMessage)Parent!; }
            }


            /// <summary>
            ///     Messages for table cells in this row.
            /// </summary>
            public readonly List<Action<DocumentBuilder>> CellReplayMessages = new List<Action<DocumentBuilder>>();


            /// <summary>
            ///     Initializes a new instance.
            /// </summary>
            /// <param name="parent">
            ///     Parent message or null if this is the root message.
            /// </param>
            /// <param name="row">
            ///     Table row to start.
            /// </param>
            public StartTableRowReplayMessage(ReplayMessage? parent, Generation.ITableRow row) : base(parent)
            {
                Row = row;
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void ReplayOverride(DocumentBuilder builder)
            {
                builder.StartTableRow();

                // Cells of this row that were left without kept content are replayed when the row
                // starts, so the rebuilt row keeps its earlier columns. Cells recorded this way
                // are only ever started, never ended.
                foreach(var message in CellReplayMessages) message(builder);
            }
        }


        /// <summary>
        ///     Message for starting a new table cell.
        /// </summary>
        private class StartTableCellReplayMessage : ReplayMessage
        {

            /// <summary>
            ///     Table cell to start.
            /// </summary>
            private readonly Generation.ITableCell TableCell;

            /// <summary>
            ///     Parent message as a <see cref="StartTableRowReplayMessage" />.
            /// </summary>
            public StartTableRowReplayMessage RowReplayMessage
            {
                // This holds only while cells are always pushed directly beneath a row message.
                get { return (StartTableRowReplayMessage)Parent!; }
            }


            /// <summary>
            ///     Initializes a new instance.
            /// </summary>
            /// <param name="parent">
            ///     Parent message or null if this is the root message.
            /// </param>
            /// <param name="tableCell">
            ///     Table cell to start.
            /// </param>
            public StartTableCellReplayMessage(ReplayMessage? parent, Generation.ITableCell tableCell) : base(parent)
            {
                TableCell = tableCell;
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void ReplayOverride(DocumentBuilder builder)
            {
                builder.StartTableCell(TableCell.TableCellStyle, TableCell.ColumnSpan, TableCell.RowSpan);
            }


            /// <summary>
            ///     <inheritdoc />
            /// </summary>
            protected override void PopOverride(DocumentBuilder builder)
            {
                base.PopOverride(builder);

                // A cell that was never replayed is stored on its row, or started at once if the
                // row has already been replayed, so if a later cell of the same row holds kept
                // content, the empty cell is still started before it and column positions stay
                // aligned.
                if(!HasBeenReplayed)
                {
                    if(RowReplayMessage.HasBeenReplayed) ReplayOverride(builder);
                    else RowReplayMessage.CellReplayMessages.Add(ReplayOverride);
                }
            }
        }


        /// <summary>
        ///     Builder that receives the (filtered) messages.
        /// </summary>
        private readonly DocumentBuilder Builder;

        /// <summary>
        ///     Dictionary for mapping text ranges to their start runs.
        /// </summary>
        /// <remarks>
        ///     This dictionary will be reduced while calls are being streamed.
        /// </remarks>
        private readonly Dictionary<int, List<TextRange>> Ranges = new Dictionary<int, List<TextRange>>();

        /// <summary>
        ///     Ranges that are currently active.
        /// </summary>
        public readonly Dictionary<int, List<TextRange>> ActiveRanges = new Dictionary<int, List<TextRange>>();

        /// <summary>
        ///     Head of the liked list of replay messages.
        /// </summary>
        private ReplayMessage? ReplayMessageHead;

        /// <summary>
        ///     Indicates whether the destination is done processing (no ranges remain).
        /// </summary>
        /// <remarks>
        ///     Also, there really shouldn't be better ideas than to name a property like this "IsDone", sigh...
        /// </remarks>
        public bool IsDone;


        /// <summary>
        ///     Initializes  a new instance.
        /// </summary>
        /// <param name="builder">
        ///     <see cref="DocumentBuilder" /> to emit to.
        /// </param>
        /// <param name="ranges">
        ///     Ranges to filter the source's content by.
        /// </param>
        public Destination(DocumentBuilder builder, IReadOnlyCollection<TextRange> ranges)
        {
            Contract.RequiresNotNull(builder, nameof(builder));

            Builder = builder;
            // Ranges are keyed by the run where they begin, so EnterRunId can find with a single
            // lookup every range that opens at a run. Two ranges starting in the same run land in
            // one list.
            Ranges = ranges.GroupBy(range => range.Start.RunId)
                .ToDictionary(group => group.Key, group => group.ToList());
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.SetUpstreamContext(Generation.IUpstreamContext upstreamContext)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartDocument(Generation.IDocument document)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndDocument(Generation.IDocument document)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.RegisterParagraphStyle(DocumentModel.ParagraphStyle paragraphStyle,
            int paragraphStyleId)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.RegisterCharacterStyle(DocumentModel.CharacterStyle characterStyle, int characterStyleId)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.RegisterTableStyle(DocumentModel.TableStyle tableStyle, int tableStyleId)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.RegisterTableCellStyle(DocumentModel.TableCellStyle tableCellStyle, int tableCellStyleId)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartParagraph(Generation.IParagraph paragraph)
        {
            if(IsDone) return;

            // The message is only pushed here. It reaches the builder later, if a run inside it
            // enters or continues a kept range.
            ReplayMessageHead = new StartParagraphReplayMessage(ReplayMessageHead, paragraph);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndParagraph(Generation.IParagraph paragraph)
        {
            if(IsDone) return;

            // Each end event pops exactly the message its start event pushed. Start and end events
            // must therefore be strictly nested, or the wrong container is closed.
            ReplayMessageHead = ReplayMessageHead!.Pop(Builder);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartListParagraph(Generation.IListParagraph paragraph)
        {
            if(IsDone) return;

            ReplayMessageHead = new StartListParagraphReplayMessage(ReplayMessageHead, paragraph);

            // HACK! The ListItem and ListItemText RunIds will never be streamed, but we need to enter/exit them to preserve the order!
            EnterRunId(paragraph.ListItemText.RunId);
            // Entering and leaving the list item text run at once lets ranges that begin or end on
            // it move between the dictionaries in document order, although that run never shows up
            // as a text run of its own.
            ExitRunId(paragraph.ListItemText.RunId);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndListParagraph(Generation.IListParagraph paragraph)
        {
            if(IsDone) return;

            ReplayMessageHead = ReplayMessageHead!.Pop(Builder);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartTable(Generation.ITable table)
        {
            if(IsDone) return;

            ReplayMessageHead = new StartTableReplayMessage(ReplayMessageHead, table);

            // A table has no run id of its own, so it can neither open nor close a range. It only
            // waits on the stack to be replayed.
            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndTable(Generation.ITable table)
        {
            if(IsDone) return;

            ReplayMessageHead = ReplayMessageHead!.Pop(Builder);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartTableRow(Generation.ITableRow row)
        {
            if(IsDone) return;

            ReplayMessageHead = new StartTableRowReplayMessage(ReplayMessageHead, row);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndTableRow(Generation.ITableRow row)
        {
            if(IsDone) return;

            ReplayMessageHead = ReplayMessageHead!.Pop(Builder);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartTableCell(Generation.ITableCell cell)
        {
            if(IsDone) return;

            ReplayMessageHead = new StartTableCellReplayMessage(ReplayMessageHead, cell);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndTableCell(Generation.ITableCell cell)
        {
            if(IsDone) return;

            ReplayMessageHead = ReplayMessageHead!.Pop(Builder);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.MergedTableCell(Generation.IMergedTableCell cell)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.SkippedTableCell(Generation.ISkippedTableCell cell)
        {
        }


        /// <summary>
        ///     The run that closes a paragraph carries the paragraph's position: ranges that start or
        ///     end there are entered and left here; the builder closes the replayed paragraph itself.
        /// </summary>
        void IDestination.EmitNextParagraphRun(Generation.IParagraph paragraph, Generation.ITextRun nextParagraphRun)
        {
            if(IsDone) return;

            EnterRunId(nextParagraphRun.RunId);
            ExitRunId(nextParagraphRun.RunId);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EmitTextRun(Generation.ITextRun text)
        {
            if(IsDone) return;

            // Comparing the active count before and after tells a run lying wholly inside a range
            // apart from one where ranges only begin or end.
            var hasActiveRangesBeforeEnter = ActiveRanges.Count != 0;

            var entered = EnterRunId(text.RunId) ?? Array.Empty<TextRange>();
            var exited = ExitRunId(text.RunId) ?? Array.Empty<TextRange>();

            var hasActiveRangesAfterEnter = ActiveRanges.Count != 0;

            // With nothing entered or exited, and ranges active both before and after, the run
            // lies wholly inside a kept range and is copied unchanged.
            if(hasActiveRangesBeforeEnter && hasActiveRangesAfterEnter && entered.Count == 0 && exited.Count == 0)
                // Shortcut: The range does already cover the text run fully
                Builder.EmitTextRun(text.CharacterStyle, text.Text, text.Language,
                    text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
            else if(entered.Count != 0 || exited.Count != 0)
            {
                // Some runs are entered and/or some are exited here, so figure out which parts of the run to send

                var remainingText = text.Text;
                var ranges = new List<Range>();

                foreach(var range in entered.Concat(exited))
                {
                    int start;
                    // Offsets are computed for this run only. A range that began in an earlier run
                    // starts at 0 here, and one ending in a later run covers through to the end of
                    // the text.
                    if(range.Start.RunId == text.RunId)
                    {
                        if(range.Start.IsAtAtomicRunStart) start = 0;
                        else if(range.Start.IsAtAtomicRunEnd) start = remainingText.Length;
                        else start = range.Start.TextOffset;
                    }
                    else
                        start = 0;

                    int end;
                    if(range.End.RunId == text.RunId)
                    {
                        // End offsets are inclusive. The range ends before this run at -1, which
                        // the start > end check then drops, and a text offset of 5 gives an
                        // inclusive end of 4.
                        if(range.End.IsAtAtomicRunStart) end = -1;
                        else if(range.End.IsAtAtomicRunEnd) end = remainingText.Length;
                        else end = range.End.TextOffset - 1;
                    }
                    else
                        end = remainingText.Length;

                    // Empty or inverted pieces are skipped, for example a range that both starts
                    // and ends at the start of this run.
                    if(start > end) continue;
                    ranges.Add(Range.StartEnd(start, end));
                }

                // Overlapping or touching pieces are merged first, so each character is written no
                // more than once. Pieces 0..3 and 4..9 become a single piece 0..9.
                NormalizeRanges(ranges);

                foreach(var range in ranges)
                {
                    var start = range.Start;
                    // The length is clamped so an end set to the full text length (one past the
                    // last index) cannot read past the string. With a 10-char text, a piece 2..10
                    // gives length 8.
                    var length = MathExtensions.AtMost(range.Length, remainingText.Length - start);
                    if(length == 0) continue;
                    else if(length == remainingText.Length)
                        // Shortcut: The range does cover the text run fully
                        Builder.EmitTextRun(text.CharacterStyle, text.Text, text.Language,
                            text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
                    else
                        Builder.EmitTextRun(text.CharacterStyle, remainingText.Substring(start, length), text.Language,
                            text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
                }
            }

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EmitImage(Generation.IImageRun image)
        {
            if(IsDone) return;

            var hasActiveRangesBeforeEnter = ActiveRanges.Count != 0;

            var entered = EnterRunId(image.RunId) ?? Array.Empty<TextRange>();
            var exited = ExitRunId(image.RunId) ?? Array.Empty<TextRange>();

            var hasActiveRangesAfterEnter = ActiveRanges.Count != 0;

            if(hasActiveRangesBeforeEnter && hasActiveRangesAfterEnter && entered.Count == 0 && exited.Count == 0)
                // Shortcut: The range does already cover the image fully
                Builder.EmitImage(image);
            else if(entered.Count != 0 || exited.Count != 0)
            {
                // Some runs are entered and/or some are exited here, so figure out which parts of the run to send

                foreach(var range in entered.Concat(exited))
                {
                    // NOTE: Images are zero-size, so only bother if the range is a point exactly on the image
                    if(range.Start.RunId == image.RunId)
                    {
                        // A range that starts just after the image does not include it.
                        if(range.Start.IsAtAtomicRunEnd)
                            continue;
                    }

                    if(range.End.RunId == image.RunId)
                    {
                        if(range.End.IsAtAtomicRunStart)
                            continue;
                        // A range ending at the start of the image, or at text offset 0 of its
                        // run, stops before the image. Such a range still counts toward emitting
                        // when it starts at or before the image.
                        if(range.End.IsText && range.End.TextOffset == 0)
                            continue;
                    }

                    Builder.EmitImage(image);
                    // The image is written once, no matter how many ranges cover it.
                    break;
                }
            }

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartHyperlink(Generation.IHyperlinkStart hyperlink)
        {
            if(IsDone) return;

            // Links are passed on whether or not they fall inside a kept range. Only the text and
            // images around them are filtered.
            Builder.StartHyperlink(hyperlink.Href);

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndHyperlink(Generation.IHyperlinkEnd hyperlink)
        {
            if(IsDone) return;

            Builder.EndHyperlink();

            TestEnded();
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.StartBookmarkRange(Generation.IBookmarkRangeStart bookmarkRange)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.EndBookmarkRange(Generation.IBookmarkRangeEnd bookmarkRange)
        {
        }


        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        void IDestination.CollapsedBookmarkRange(Generation.ICollapsedBookmarkRange bookmarkRange)
        {
        }


        /// <summary>
        ///     Signals entering the run identified by <paramref name="id" />.
        /// </summary>
        /// <param name="id">
        ///     ID of the run to enter.
        /// </param>
        /// <returns>
        ///     List of entered (start) ranges or null if none.
        /// </returns>
        private IReadOnlyList<TextRange>? EnterRunId(int id)
        {
            // Find ranges starting here, updating the ranges dictionary and moving them to the active ranges dictionary
            List<TextRange>? rangesEntered = Ranges.GetValueOrDefault(id);
            if(rangesEntered != null)
            {
                Ranges.Remove(id);
                foreach(var range in rangesEntered)
                {
                    // A range that ends in the same run where it starts is never made active. It
                    // is handed to the caller only through the returned list.
                    if(range.End.RunId != id)
                        ActiveRanges.GetOrAddValue(range.End.RunId,
                            _ => new List<TextRange>()).Add(range);
                }
            }

            // Replay message if there are any active ranges or ranges entered here
            if(ActiveRanges.Count != 0 || rangesEntered != null)
            {
                // Opening any enclosing containers that have not yet been written happens before
                // the run's content is emitted. ActiveRanges being non-empty implies a message
                // stack exists, so the null-forgiving access assumes every run sits inside a
                // paragraph.
                ReplayMessageHead!.Replay(Builder);
            }

            // Find ranges that end here
            if(ActiveRanges.GetValueOrDefault(id) is {} evalue)
            {
                for(var i = 0; i < evalue.Count;)
                {
                    var range = evalue[i];
                    // A range ending inside this run, not after it, is returned as entered so the
                    // caller can slice the text up to its end offset. Ranges that end at the end
                    // of the run stay active and are reported by ExitRunId.
                    if(!range.End.IsAtAtomicRunEnd)
                    {
                        // Add to entered ranges
                        rangesEntered ??= new List<TextRange>();
                        rangesEntered.Add(range);

                        // Remove from active ranges
                        evalue.RemoveAt(i);
                    }
                    else i++;
                }

                if(evalue.Count == 0)
                {
                    // Remove empty list from active ranges
                    ActiveRanges.Remove(id);
                }
            }

            // Return result
            return rangesEntered;
        }


        /// <summary>
        ///     Signals exiting the run identified by <paramref name="id" />.
        /// </summary>
        /// <param name="id">
        ///     ID of the run to exit.
        /// </param>
        /// <returns>
        ///     List of exited (end) ranges or null if none.
        /// </returns>
        private IReadOnlyList<TextRange>? ExitRunId(int id)
        {
            // Early-out if no ranges remain
            if(ActiveRanges.Count == 0) return null;

            // Find ranges that end here
            List<TextRange>? rangesExited = null;
            // All ranges that end at this run are returned together and removed, whichever end
            // position inside the run they have.
            if(ActiveRanges.GetValueOrDefault(id) is {} value)
            {
                ActiveRanges.Remove(id);
                rangesExited = value;
            }

            // Return result
            return rangesExited;
        }


        /// <summary>
        ///     Test whether the destination is done emitting, i.e. all ranges have been streamed through.
        /// </summary>
        /// <remarks>
        ///     If the destination is done, <see cref="AbortEmitException" /> is thrown which terminates any current call
        ///     at <see cref="SlicingSource.Source" />, effectively aborting further emitting.
        /// </remarks>
        private void TestEnded()
        {
            if(IsDone) return;
            // Stopping on the first event after the last range closes saves reading the rest of
            // the source. Containers that are still open in the builder are then left unclosed.
            if(Ranges.Count == 0 && ActiveRanges.Count == 0) throw new AbortEmitException();
        }


        /// <summary>
        ///     Normalizes the specified list of ranges by sorting them and merging overlapping ranges.
        /// </summary>
        /// <param name="ranges">
        ///     Ranges to normalize.
        /// </param>
        private static void NormalizeRanges(List<Range> ranges)
        {
            Contract.RequiresNotNull(ranges, nameof(ranges));

            ranges.Sort(RangeComparisonByStartLength);

            // Each pass absorbs every later piece whose start is at most one past the running end,
            // because the ends here are inclusive indexes.
            for(var i = 0; i < ranges.Count - 1; i++)
            {
                var range = ranges[i];
                var end = range.End;

                for(int j = i + 1; j < ranges.Count; j++)
                {
                    var other = ranges[j];
                    // Because the pieces are sorted by start, the first one that fails this test
                    // ends the merge for the current piece.
                    if(other.Start > end + 1) break;

                    end = Math.Max(end, other.End);
                    ranges.RemoveAt(j);
                    --j;
                }

                if(end != range.End)
                {
                    ranges[i] = Range.StartEnd(range.Start, end);
                }
            }
        }


        /// <summary>
        ///     Compares <see cref="Range" />s for ordering.
        /// </summary>
        /// <param name="a">
        ///     Left-hand range to compare.
        /// </param>
        /// <param name="b">
        ///     Right-hand range to compare.
        /// </param>
        /// <returns>
        ///     Result of the comparison (↓less ↑more).
        /// </returns>
        private static int RangeComparisonByStartLength(Range a, Range b)
        {
            if(a.Start < b.Start) return -1;
            else if(b.Start < a.Start) return 1;
            else if(a.Length < b.Length) return -1;
            else if(b.Length < a.Length) return 1;
            else return 0;
        }
    }


    /// <summary>
    ///     The document to slice content from.
    /// </summary>
    public ISource Source { get; }

    /// <summary>
    ///     Ranges to keep.
    /// </summary>
    public IReadOnlyCollection<TextRange> Ranges { get; }


    /// <summary>
    ///     Initializes a new instance.
    /// </summary>
    /// <param name="source">
    ///     The document to slice content from.
    /// </param>
    /// <param name="ranges">
    ///     Ranges to keep.
    /// </param>
    public SlicingSource(ISource source, IReadOnlyCollection<TextRange> ranges)
    {
        Contract.RequiresNotNull(source, nameof(source));

        Contract.RequiresNotNull(ranges, nameof(ranges));

        Source = source;
        // Collapsed ranges hold no content and are dropped here. If every range is collapsed, Emit
        // writes an empty document.
        Ranges = ranges.Where(range => !range.IsCollapsed).ToArray();
    }


    /// <summary>
    ///     <inheritdoc />
    /// </summary>
    public void Emit(DocumentBuilder builder)
    {
        Contract.RequiresNotNull(builder, nameof(builder));

        builder.StartDocument();

        if(Ranges.Count != 0)
        {
            var destination = new Destination(builder, Ranges);
            try
            {
                // The proxy builder routes the source's calls through the filtering destination.
                // The real builder's own StartDocument and EndDocument calls are written only by
                // this method.
                using(var proxyBuilder = new DocumentBuilder(destination))
                {
                    Source.Emit(proxyBuilder);
                }
            }
            catch(AbortEmitException)
            {
                // Aborting is to be expected
            }
            finally
            {
                // Once IsDone is set, every later call reaching the destination, including calls
                // made while the proxy is disposed, becomes a no-op.
                destination.IsDone = true;
            }
        }

        // The document is ended even after an abort, so the outer builder always receives a
        // matched start and end of the document.
        builder.EndDocument();
    }


}
}
