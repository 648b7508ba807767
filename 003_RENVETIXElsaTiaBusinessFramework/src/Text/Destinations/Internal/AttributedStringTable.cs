/*
 * Turns the content of one table into one attributed string per cell. A caller opens a cell with
 * StartNewCell, feeds it text and images through AppendToCurrentCell, and collects the result with
 * EndCell. Around a nested table, StartNestedTable hands back what the cell held so far and drops
 * the builder, so fragments arriving before EndNestedTable are not kept. EndNestedTable then
 * starts an empty builder for the rest of the cell. Each accepted fragment's paragraph style is
 * rewritten to list the enclosing tables' blocks followed by the current cell's block.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using ParagraphStyle = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations.Internal
{
    public class AttributedStringTable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Blocks of the enclosing tables, copied at construction; they prefix the block list of
        /// every paragraph style tagged here.
        /// </summary>
        private readonly List<TextTableBlock> OuterTextTableBlocks;

        public readonly ITable Table;
        public readonly int TableId;

        /// <summary>
        /// Null before the first StartNewCell and between StartNestedTable and EndNestedTable;
        /// appends are skipped while it is null.
        /// </summary>
        private AttributedStringBuilder CurrentCellAttributedStringBuilder;

        private TextTableBlock CurrentTextTableBlock;

        public AttributedStringTable(ITable table, int tableId, List<TextTableBlock> outerTextTableBlocks)
        {
            Table = table;
            TableId = tableId;
            // Copied so later changes to the caller's list don't alter the prefix used here.
            OuterTextTableBlocks = new List<TextTableBlock>(outerTextTableBlocks);
        }

        public void StartNewCell(TextTableBlock textTableBlock)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            CurrentTextTableBlock = textTableBlock;

            CurrentCellAttributedStringBuilder = new AttributedStringBuilder();
        }

        public AttributedString EndCell()
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // Returns null when no cell was ever started; the builder stays in place until the
            // next StartNewCell replaces it.
            return CurrentCellAttributedStringBuilder?.FinalAttributedString();
        }

        public AttributedString StartNestedTable()
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // Content appended to the cell before the nested table began.
            AttributedString result = CurrentCellAttributedStringBuilder?.FinalAttributedString();
            CurrentCellAttributedStringBuilder = null;
            return result;
        }

        public void EndNestedTable()
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // The fresh builder holds only content that comes after the nested table, so EndCell
            // will not repeat what StartNestedTable already returned.
            CurrentCellAttributedStringBuilder = new AttributedStringBuilder();
        }

        /// <summary>
        /// Paragraph breaks need no state in this class; the call is only traced.
        /// </summary>
        public void StartNewParagraph()
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }
        }

        public void AppendToCurrentCell(
            string text,
            IReadOnlyCollection<Model.Attribute> attributes)
        {
            // Fragments without a paragraph style are dropped entirely, even when a cell is open.
            ParagraphStyle paragraphStyle = ParagraphStyleInAttributes(attributes);
            if (paragraphStyle == null)
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("No paragraph style, returning");
                }

                return;
            }

            // Runs before the null-builder check, so a style is retagged even when the fragment
            // itself is then discarded inside a nested table.
            UpdateTextTableBlocksInParagraphStyle(paragraphStyle);

            if (Log.IsTraceEnabled)
            {
                Log.Trace("Text: '{Text}'", text);
            }

            AttributedStringBuilder attributedStringBuilder = CurrentCellAttributedStringBuilder;
            if (attributedStringBuilder == null)
            {
                return;
            }

            attributedStringBuilder.Append(text, attributes);

            if (Log.IsTraceEnabled)
            {
                Log.Trace(
                    "New length (cell): {CurrentCellAttributedStringLength}",
                    attributedStringBuilder.Length());
            }
        }

        public void AppendToCurrentCell(
            Model.Image image,
            IReadOnlyCollection<Model.Attribute> attributes)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace(string.Empty);
            }

            // Same filtering and tagging as the text overload, applied to an image fragment.
            ParagraphStyle paragraphStyle = ParagraphStyleInAttributes(attributes);
            if (paragraphStyle == null)
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("No paragraph style, returning");
                }

                return;
            }

            UpdateTextTableBlocksInParagraphStyle(paragraphStyle);

            if (Log.IsTraceEnabled)
            {
                Log.Trace(
                    "Image: [{ImageWidth}×{ImageHeight} px] <{Image}>",
                    image.Width,
                    image.Height,
                    image);
            }

            AttributedStringBuilder attributedStringBuilder = CurrentCellAttributedStringBuilder;
            if (attributedStringBuilder == null)
            {
                return;
            }

            attributedStringBuilder.Append(image, attributes);

            if (Log.IsTraceEnabled)
            {
                Log.Trace(
                    "New length (cell): {CurrentCellAttributedStringLength}",
                    attributedStringBuilder.Length());
            }
        }

        private static ParagraphStyle ParagraphStyleInAttributes(IReadOnlyCollection<Model.Attribute> attributes)
        {
            // Only the first paragraph-style attribute counts; the result is null when there is
            // none.
            return attributes.Where(attribute => attribute.PropertyCase == Model.Attribute.PropertyOneofCase.ParagraphStyle).Select(attribute => attribute.ParagraphStyle).FirstOrDefault();
        }

        private void UpdateTextTableBlocksInParagraphStyle(ParagraphStyle paragraphStyle)
        {
            if (paragraphStyle == null)
            {
                return;
            }

            // Clearing first keeps repeated tagging of the same style object from piling up
            // blocks. For example, outer blocks [A, B] and current block C always give [A, B, C],
            // whatever the list held before.
            paragraphStyle.TextTableBlocks.Clear();
            paragraphStyle.TextTableBlocks.AddRange(OuterTextTableBlocks);

            paragraphStyle.TextTableBlocks.Add(CurrentTextTableBlock);
        }
    }
}
