/*
 * Groups a PDF page's character rectangles into text blocks, gives each block its text, links
 * blocks whose character keys run on into another block, and writes the result back to the page.
 * Analyse hands the grouping to TextBlockGenerator with fixed 40-unit thresholds, joins line
 * breaks, and stores the blocks and their joined text on the page. AnalyseNeighbourhood instead
 * grows each block from the first unclaimed rectangle using RecognitionThreshold. It then borrows
 * characters from a line-break block to fill key gaps and rebuilds page.Text from the page's own
 * text, with those borrowed positions turned into spaces. Both paths treat each rectangle's
 * integer key as its 1-based character position, which page.GetText reads back;
 * AnalyseNeighbourhood also needs SortedCharacterRectanglesWithIndices and RecognitionThreshold
 * set before it runs.
 */
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Geometry;
    using PageModel;

    /// <summary>
    /// The analysis methods never clear textBlocks, so calling AnalyseNeighbourhood twice on one
    /// instance appends the second run's blocks to the first run's.
    /// </summary>
    public class TextBlockLocator : IDisposable
    {
        private readonly PdfModelPage page;
        private List<TextBlock> textBlocks;
        /// <summary>
        /// Caller-supplied rectangles with their character keys; AnalyseNeighbourhood takes the
        /// seed of each block from the front of this sequence, so its order decides where blocks
        /// start.
        /// </summary>
        private IOrderedEnumerable<KeyValuePair<int, Rect>> sortedCharacterRectanglesWithIndex;
        /// <summary>
        /// A block whose text has 25 characters or fewer never gets a following block.
        /// </summary>
        private readonly int minSizeToFindFollowingTextblock;
        /// <summary>
        /// A candidate's first key must lie strictly within 10 of a block's last key for it to
        /// follow that block.
        /// </summary>
        private readonly int maxAllowedIndexDifference;
        /// <summary>
        /// Horizontal tolerance passed to CompareGeographicalProximity, used only by the
        /// parameterless follower search.
        /// </summary>
        private readonly int maxCoordinateDifference;
        /// <summary>
        /// Holds the square of the value assigned through RecognitionThreshold, and 0 until
        /// something is assigned.
        /// </summary>
        private double recognitionThreshold;
        private bool disposedValue;
        /// <summary>
        /// Rectangles not yet claimed by a block during AnalyseNeighbourhood; RemoveRectangles
        /// shrinks it as neighbours are claimed.
        /// </summary>
        private List<KeyValuePair<int, Rect>> validRectangles = new List<KeyValuePair<int, Rect>>();
        private readonly List<KeyValuePair<int, Rect>> newNeigbours = new List<KeyValuePair<int, Rect>>();
        /// <summary>
        /// Scratch list that GetAllRectanglesWithinThreshold only appends to, so it is cleared
        /// before each search.
        /// </summary>
        private readonly List<KeyValuePair<int, Rect>> rectanglesWithinRange = new List<KeyValuePair<int, Rect>>();

        #region "ctor"
        /// <summary>
        /// Stores only the page and fixed limits; SortedCharacterRectanglesWithIndices stays null
        /// and the threshold stays 0 until the caller sets them.
        /// </summary>
        public TextBlockLocator(PdfModelPage currentPage)
        {
            page = currentPage;
            textBlocks = new List<TextBlock>();
            minSizeToFindFollowingTextblock = 25;
            maxAllowedIndexDifference = 10;
            maxCoordinateDifference = 20;
        }
        #endregion

        #region "properties"
        public double RecognitionThreshold
        {
            get => recognitionThreshold;
            // Assigning 5 stores 25, and the getter returns 25; that squared value serves both as
            // the edge margin and as the distance limit in
            // GetAllElementsWithinRangeBasedOnThreshold.
            set => recognitionThreshold = Math.Pow(value, 2);
        }

        public IOrderedEnumerable<KeyValuePair<int, Rect>> SortedCharacterRectanglesWithIndices
        {
            get => sortedCharacterRectanglesWithIndex;
            set => sortedCharacterRectanglesWithIndex = value;
        }

        public List<TextBlock> TextBlocks
        {
            get => textBlocks;
            set => textBlocks = value;
        }
        #endregion

        #region "public methods"
        public void Analyse()
        {
            using (var tbGenerator = new TextBlockGenerator())
            {
                tbGenerator.XThreshold = 40;
                tbGenerator.YThreshold = 40;
                // Keys start at 1 and follow the order of page.CharacterRectangles, so each key is
                // that character's position as GenerateText reads it back.
                var index = 1;
                foreach (var rect in page.CharacterRectangles)
                {
                    tbGenerator.Add(new KeyValuePair<int, Rect>(index, rect));
                    index += 1;
                }
                // Text has to exist before FindAndAttachFollowingTextBlock runs, because that
                // method checks its length and final punctuation.
                foreach (var tb in tbGenerator.TextBlocks)
                {
                    tb.CalculateBounding();
                    GenerateText(tb);
                    tb.Text = ReformatText(tb.Text);
                }
                // This overload has no geometric check, so here blocks are linked by character-key
                // closeness alone.
                FindAndAttachFollowingTextBlock(tbGenerator.TextBlocks);
                TextBlocks = tbGenerator.TextBlocks;
                IntegrateTextBlockInformationsIntoPage();
            }
        }
        /// <summary>
        /// Page text becomes the blocks' texts joined with no separator, in list order; this path
        /// sets page.TextBlocks as well.
        /// </summary>
        private void IntegrateTextBlockInformationsIntoPage()
        {
            var pageContent = new StringBuilder();
            foreach (var tb in textBlocks)
            {
                pageContent.Append(tb.Text);
            }
            page.TextBlocks = textBlocks;
            page.Text = pageContent.ToString();
        }
        /// <summary>
        /// Flood-fills blocks from the valid rectangles, fills key gaps from a line-break block,
        /// links followers by key and position, then rewrites page.Text; unlike Analyse it does not
        /// assign page.TextBlocks.
        /// </summary>
        public void AnalyseNeighbourhood()
        {
            validRectangles = RemoveAllRectanglesWithoutValidDimension().ToList();
            while (validRectangles.Count() > 0)
            {
                var found = new List<KeyValuePair<int, Rect>>();
                // Takes the first remaining rectangle as seed; the loop condition guarantees the
                // list is not empty, so First() cannot throw here.
                var iterStartElement = GetAndRemoveStartElement(validRectangles, out var elem);
                validRectangles = iterStartElement.ToList();
                found.Add(elem);
                // Direct neighbours of the seed are searched among all remaining rectangles, while
                // deeper levels in the recursive search first narrow the candidates to a 30-unit
                // window.
                var iterToRemove = GetAllElementsWithinRangeBasedOnThreshold(validRectangles, elem);

                RemoveTheNeigboursAddThemToTextBlockAndRecursiveSearchForMore(iterToRemove, found);
                var comparer = new TextBlockKeyValueComparer();
                found.Sort(comparer);

                var newTbl = new TextBlock();
                newTbl.Add(found);
                newTbl.CalculateBounding();
                textBlocks.Add(newTbl);
                found.Clear();
            }
            foreach (var tb in textBlocks)
            {
                SortText(tb);
            }

            // If no block qualifies, this is null, and gap filling is skipped so each block keeps
            // only its own characters.
            var itbLinebreak = IdentifyLineBreakTextBlock(TextBlocks);
            var missingEntriesInCharacterRects = new List<KeyValuePair<int, Rect>>();
            foreach (var tb in textBlocks)
            {
                if (itbLinebreak != null)
                {
                    // The line-break block is itself in textBlocks and is passed through this step
                    // too; one borrowed entry can land in several blocks and appear in the missing
                    // list more than once.
                    var missing = FillUpTextBlocksWithLinebreaks(tb, itbLinebreak);
                    missingEntriesInCharacterRects.AddRange(missing);
                }
                // Text is rebuilt after filling so that borrowed characters, such as line breaks,
                // appear in each block's text.
                GenerateText(tb);
            }
            // IntegrateTextBlockInformationsInPage walks this list in order; an entry whose key is
            // not above the previous one adds nothing there.
            missingEntriesInCharacterRects.Sort(new TextBlockKeyValueComparer());
            // Must run after GenerateText, since it reads each block's text length and final
            // punctuation.
            FindAndAttachFollowingTextBlock();
            var entriesBetweenFollowingTextBlocks = new List<int>();
            var reducedMissingList = ReduceMisssingEntries(missingEntriesInCharacterRects, entriesBetweenFollowingTextBlocks);
            IntegrateTextBlockInformationsInPage(reducedMissingList, entriesBetweenFollowingTextBlocks);
        }
        #endregion

        #region "private methods"
        /// <summary>
        /// The regex captures a CRLF that follows '.', '?' or '!' plus optional whitespace and
        /// marks it "#R#N"; every other CRLF becomes two spaces, then the marks turn back into
        /// CRLF. Example: "End.\r\nNext\r\nline" becomes "End.\r\nNext  line".
        /// </summary>
        private string ReformatText(string text)
        {
            var regEx = new Regex(@"(?<matchGroup>(\.|\?|\!)(\s)*)(?<secondMatchGroup>\r\n)".NlsNeutral());

            var firstStepFormat = text.Replace(regEx, "secondMatchGroup".NlsNeutral(), "#R#N".NlsNeutral())
                       .Replace("\r\n".NlsNeutral(), "  ".NlsNeutral())
                       .Replace("#R#N".NlsNeutral(), "\r\n".NlsNeutral());
            return firstStepFormat;
        }

        /// <summary>
        /// Only blocks with more than 10 characters count. For a block ending at key 57 with no
        /// follower, missing entries 57 and 58 are dropped; with a follower, 57 and 58 are recorded
        /// in entriesBetweenFollowingTextBlocks and the entries stay.
        /// </summary>
        private List<KeyValuePair<int, Rect>> ReduceMisssingEntries(List<KeyValuePair<int, Rect>> missingEntries, List<int> entriesBetweenFollowingTextBlocks)
        {
            var skipValuesForFollowingTextblock = new List<int>();
            foreach (var tb in TextBlocks)
            {
                if (tb.CharacterRectanglesWithIndices.Count > 10)
                {
                    var lastIndexOfTextBlock = tb.CharacterRectanglesWithIndices.Last().Key;
                    if (!tb.HasFollowingTextblock)
                    {
                        skipValuesForFollowingTextblock.Add(lastIndexOfTextBlock);
                        skipValuesForFollowingTextblock.Add(lastIndexOfTextBlock + 1);
                    }
                    else if (tb.HasFollowingTextblock)
                    {
                        entriesBetweenFollowingTextBlocks.Add(lastIndexOfTextBlock);
                        entriesBetweenFollowingTextBlocks.Add(lastIndexOfTextBlock + 1);
                    }
                }
            }
            var reduced = new List<KeyValuePair<int, Rect>>();
            foreach (var missingEntry in missingEntries)
            {
                if (!skipValuesForFollowingTextblock.Contains(missingEntry.Key))
                {
                    reduced.Add(missingEntry);
                }
            }
            return reduced;
        }
        /// <summary>
        /// lastIndex is set from the first entry only, so each later key is compared with the first
        /// key. Keys 5, 6, 15, 20, 30 give three keys of at least 15, and the third one returns
        /// false.
        /// </summary>
        private bool VerifyTextblock(TextBlock tb)
        {
            var acceptedValues = 3;
            var maxDiffValues = 10;
            var rejectedValues = 0;
            var lastIndex = int.MaxValue;
            foreach (var value in tb.CharacterRectanglesWithIndices)
            {
                if (lastIndex == int.MaxValue)
                {
                    lastIndex = value.Key;
                    continue;
                }
                if (lastIndex + maxDiffValues <= value.Key)
                {
                    rejectedValues += 1;
                    if (rejectedValues >= acceptedValues)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds page text from the sorted, reduced missing entries, writing a space for each of
        /// them. With missing keys 4, 5, 9 and a 12-character page, the result is text 1..3, space,
        /// space, text 6..8, space, text 10..12.
        /// </summary>
        private void IntegrateTextBlockInformationsInPage(List<KeyValuePair<int, Rect>> missingEntries, List<int> entriesBetweenFollowingTextBlocks)
        {
            var sb = new StringBuilder();
            int lastEntryIndex = 0;

            foreach (var missingEntry in missingEntries)
            {
                if (missingEntry.Key == 1)
                {
                    sb.Append(" ".NlsNeutral());
                    lastEntryIndex = missingEntry.Key;
                }
                else if (missingEntry.Key == lastEntryIndex + 1)
                {
                    sb.Append(" ".NlsNeutral());
                    lastEntryIndex = missingEntry.Key;
                }
                else if (missingEntry.Key > lastEntryIndex + 1)
                {
                    // Copies the original characters between the previous missing key and this
                    // one, using page.GetText with a start and end key as GenerateText does.
                    sb.Append(page.GetText(lastEntryIndex + 1, missingEntry.Key - 1));
                    sb.Append(" ".NlsNeutral());
                    lastEntryIndex = missingEntry.Key;
                }
            }
            // Appends whatever follows the last missing key; with no missing entries
            // lastEntryIndex is 0 and the whole page text is copied.
            if (lastEntryIndex < page.Text.Length)
            {
                sb.Append(page.GetText(lastEntryIndex + 1, page.Text.Length));
            }
            // Positions listed in entriesBetweenFollowingTextBlocks are matched against the
            // builder's 0-based index, and a CR or LF found there becomes a space.
            for (int i = 0; i < sb.Length; i++)
            {
                if (entriesBetweenFollowingTextBlocks.Contains(i))
                {
                    if (sb[i].Equals('\r') || sb[i].Equals('\n'))
                    {
                        sb[i] = ' ';
                    }
                }
            }
            page.Text = sb.ToString();
        }

        /// <summary>
        /// For each gap between neighbouring keys, borrows the line-break block's entries with keys
        /// strictly inside it, re-sorts, and returns what was added. Keys 10 and 13 pull in entries
        /// 11 and 12 if the line-break block has them.
        /// </summary>
        private List<KeyValuePair<int, Rect>> FillUpTextBlocksWithLinebreaks(TextBlock tb2Check, TextBlock linebreakTextBlock)
        {
            var missingEntriesFillup = new List<KeyValuePair<int, Rect>>();
            for (int i = 1; i < tb2Check.CharacterRectanglesWithIndices.Count; i++)
            {
                if (tb2Check.CharacterRectanglesWithIndices[i].Key - tb2Check.CharacterRectanglesWithIndices[i - 1].Key > 1)
                {
                    var missing = GetItemsInRange(tb2Check.CharacterRectanglesWithIndices[i - 1].Key, tb2Check.CharacterRectanglesWithIndices[i].Key, linebreakTextBlock);
                    missingEntriesFillup.AddRange(missing);
                }
            }
            // The borrowed entries also stay in the line-break block; they are added here, not
            // moved.
            tb2Check.Add(missingEntriesFillup.ToList());
            var comparer = new TextBlockKeyValueComparer();
            tb2Check.CharacterRectanglesWithIndices.Sort(comparer);
            return missingEntriesFillup;
        }

        private IEnumerable<KeyValuePair<int, Rect>> GetItemsInRange(int startKey, int endKey, TextBlock linebreakTextBlock)
        {
            return linebreakTextBlock.CharacterRectanglesWithIndices.
                Where(kv => kv.Key > startKey && kv.Key < endKey);
        }

        /// <summary>
        /// Returns the first block in list order that passes the per-block test, or null when none
        /// does.
        /// </summary>
        private TextBlock IdentifyLineBreakTextBlock(List<TextBlock> textBlocks)
        {
            foreach (var item in textBlocks)
            {
                if (IdentifyLineBreakTextBlock(item))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// True as soon as two neighbouring entries differ by 10 or less, so any block with two
        /// adjacent characters in key order qualifies; blocks with fewer than two entries never do.
        /// </summary>
        private bool IdentifyLineBreakTextBlock(TextBlock tb)
        {
            for (int i = 1; i < tb.CharacterRectanglesWithIndices.Count; i++)
            {
                if (tb.CharacterRectanglesWithIndices[i].Key - tb.CharacterRectanglesWithIndices[i - 1].Key <= 10)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// For every block longer than 25 characters that does not end in sentence punctuation,
        /// looks for a block whose first key lies strictly within 10 of this block's last key. With
        /// a last key of 120, first keys 111 to 129 match, and the last match in list order wins.
        /// </summary>
        private void FindAndAttachFollowingTextBlock(List<TextBlock> textblocks)
        {
            foreach (var textBlock in textblocks)
            {
                if (textBlock.CharacterRectanglesWithIndices.Count <= 0)
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                if (textBlock.Text.Length <= minSizeToFindFollowingTextblock)
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                if (IsLastValidCharOfStringPuncation(textBlock.Text))
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                var maxIndexInTextblock = textBlock.CharacterRectanglesWithIndices[textBlock.CharacterRectanglesWithIndices.Count - 1].Key;
                foreach (var other in textblocks)
                {
                    if (!ReferenceEquals(other, textBlock))
                    {
                        var minIndexOfFollowingTextBlock = other.CharacterRectanglesWithIndices[0].Key;
                        if (minIndexOfFollowingTextBlock < maxIndexInTextblock + maxAllowedIndexDifference)
                        {
                            if (minIndexOfFollowingTextBlock > maxIndexInTextblock - maxAllowedIndexDifference)
                            {
                                textBlock.FollowingTextblock = other;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same search as the overload above over the textBlocks field, with the extra requirement
        /// that CompareGeographicalProximity accepts the pair.
        /// </summary>
        private void FindAndAttachFollowingTextBlock()
        {
            foreach (var textBlock in textBlocks)
            {
                if (textBlock.CharacterRectanglesWithIndices.Count <= 0)
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                if (textBlock.Text.Length <= minSizeToFindFollowingTextblock)
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                if (IsLastValidCharOfStringPuncation(textBlock.Text))
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                var maxIndexInTextblock = textBlock.CharacterRectanglesWithIndices[textBlock.CharacterRectanglesWithIndices.Count - 1].Key;
                foreach (var other in textBlocks)
                {
                    if (!ReferenceEquals(other, textBlock))
                    {
                        var minIndexOfFollowingTextBlock = other.CharacterRectanglesWithIndices[0].Key;
                        if (minIndexOfFollowingTextBlock < maxIndexInTextblock + maxAllowedIndexDifference)
                        {
                            if (minIndexOfFollowingTextBlock > maxIndexInTextblock - maxAllowedIndexDifference && CompareGeographicalProximity(textBlock, other, maxCoordinateDifference))
                            {
                                textBlock.FollowingTextblock = other;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans backwards past characters that are neither letters nor digits: "end.)" gives true,
        /// "end" gives false, and empty or symbol-only text gives false.
        /// </summary>
        private bool IsLastValidCharOfStringPuncation(string text)
        {
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (text.Substring(i, 1).Equals(".".NlsNeutral()) || text.Substring(i, 1).Equals("?".NlsNeutral()) || text.Substring(i, 1).Equals("!".NlsNeutral()))
                {
                    return true;
                }
                if (char.IsLetterOrDigit(text, i))
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// With first.X at 100 and a tolerance of 20, a second X of 110 is a column match and
        /// depends on first.Y being smaller; 130 returns true; 70 returns false.
        /// </summary>
        private bool CompareGeographicalProximity(TextBlock first, TextBlock second, int maxAllowedCoordinateDifference)
        {
            if (first.Bounding.X - maxAllowedCoordinateDifference < second.Bounding.X)
            {
                if (first.Bounding.X + maxAllowedCoordinateDifference > second.Bounding.X)
                {
                    return first.Bounding.Y < second.Bounding.Y;
                }
            }
            if (first.Bounding.X - maxAllowedCoordinateDifference < second.Bounding.X)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The gap checks in FillUpTextBlocksWithLinebreaks and IdentifyLineBreakTextBlock and the
        /// text order in GenerateText all read entries in this sorted order.
        /// </summary>
        private void SortText(TextBlock tb)
        {
            var comparer = new TextBlockKeyValueComparer();
            tb.CharacterRectanglesWithIndices.Sort(comparer);
        }
        /// <summary>
        /// Reads one character per entry through page.GetText(key, key), so the block's text
        /// follows its entry order exactly.
        /// </summary>
        private void GenerateText(TextBlock tb)
        {
            var bld = new StringBuilder();
            foreach (var iter in tb.CharacterRectanglesWithIndices)
            {
                bld.Append(page.GetText(iter.Key, iter.Key));
            }
            tb.Text = bld.ToString();
        }
        #region remove
        /// <summary>
        /// List.Remove drops only the first equal pair for each neighbour.
        /// </summary>
        private void RemoveRectangles(List<KeyValuePair<int, Rect>> neigbours)
        {
            foreach (var item in neigbours)
            {
                validRectangles.Remove(item);
            }
        }
        /// <summary>
        /// Claims the neighbours before recursing, so later searches cannot find them again; the
        /// recursion stops when a level finds no new neighbours.
        /// </summary>
        private void RemoveTheNeigboursAddThemToTextBlockAndRecursiveSearchForMore(List<KeyValuePair<int, Rect>> neigbours, List<KeyValuePair<int, Rect>> found)
        {
            RemoveRectangles(neigbours);
            found.AddRange(neigbours);
            foreach (var elem in neigbours)
            {
                rectanglesWithinRange.Clear();
                GetAllRectanglesWithinThreshold(validRectangles, elem, 30d);
                var iterToRemove = GetAllElementsWithinRangeBasedOnThreshold(rectanglesWithinRange, elem);
                RemoveTheNeigboursAddThemToTextBlockAndRecursiveSearchForMore(iterToRemove, found);
            }
        }

        #endregion

        /// <summary>
        /// The four edge checks keep items whose box overlaps elem's box widened by the threshold
        /// on every side; only those reach the distance test in
        /// RectangleUtilitiy.IsDistanceSmallerThen.
        /// </summary>
        private List<KeyValuePair<int, Rect>> GetAllElementsWithinRangeBasedOnThreshold(IEnumerable<KeyValuePair<int, Rect>> rectangles, KeyValuePair<int, Rect> elem)
        {
            var elements = new List<KeyValuePair<int, Rect>>();
            foreach (var item in rectangles)
            {
                if (elem.Value.Top - RecognitionThreshold <= item.Value.Bottom)
                {
                    if (elem.Value.Right + RecognitionThreshold >= item.Value.Left)
                    {
                        if (elem.Value.Bottom + RecognitionThreshold >= item.Value.Top)
                        {
                            if (elem.Value.Left - RecognitionThreshold <= item.Value.Right)
                            {
                                if (RectangleUtilitiy.IsDistanceSmallerThen(elem.Value, item.Value, RecognitionThreshold))
                                {
                                    elements.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            return elements;
        }


        /// <summary>
        /// Except returns distinct elements, so besides the seed it also drops duplicate pairs; the
        /// caller materialises the result right away with ToList.
        /// </summary>
        private IEnumerable<KeyValuePair<int, Rect>> GetAndRemoveStartElement(IEnumerable<KeyValuePair<int, Rect>> validRectangles, out KeyValuePair<int, Rect> elem)
        {
            elem = validRectangles.First();
            var remElem = new List<KeyValuePair<int, Rect>>();
            remElem.Add(elem);
            return validRectangles.Except(remElem);
        }

        /// <summary>
        /// Window around item's X/Y corner: X bounds are exclusive, Y bounds inclusive; matches are
        /// appended to rectanglesWithinRange, not returned.
        /// </summary>
        private void GetAllRectanglesWithinThreshold(IEnumerable<KeyValuePair<int, Rect>> rectangles, KeyValuePair<int, Rect> item, double threshold)
        {
            var xlower = item.Value.X - threshold;
            var xupper = item.Value.X + threshold;
            var ylower = item.Value.Y - threshold;
            var yupper = item.Value.Y + threshold;
            foreach (var kv in rectangles.Where(kv => kv.Value.X > xlower && kv.Value.X < xupper))
            {
                if (kv.Value.Y >= ylower)
                {
                    if (kv.Value.Y <= yupper)
                    {
                        rectanglesWithinRange.Add(kv);
                    }
                }
            }
        }

        /// <summary>
        /// Throws if SortedCharacterRectanglesWithIndices was never set; the sequence is passed
        /// through element for element, in the caller's order.
        /// </summary>
        private IEnumerable<KeyValuePair<int, Rect>> RemoveAllRectanglesWithoutValidDimension()
        {
            return sortedCharacterRectanglesWithIndex.Select(element => element);
        }

        /// <summary>
        /// Resets textBlocks to a new empty list, so TextBlocks reads empty afterwards, and clears
        /// the working lists; the page and the blocks already written to it are left as they are,
        /// and a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    textBlocks = new List<TextBlock>();
                    validRectangles?.Clear();
                    newNeigbours.Clear();
                    rectanglesWithinRange.Clear();

                }
                disposedValue = true;
            }
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
