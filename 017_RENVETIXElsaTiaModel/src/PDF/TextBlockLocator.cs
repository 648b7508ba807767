/*
 * Groups a page's character rectangles into text blocks and rewrites the page's Text from them, by
 * one of two paths. Analyse numbers the rectangles from 1, lets TextBlockGenerator group them with
 * 40-unit thresholds, builds each block's text, links blocks to followers and joins the block
 * texts into page.Text. AnalyseNeighbourhood instead needs SortedCharacterRectanglesWithIndices
 * and RecognitionThreshold set first. It grows clusters from that sequence through the shared
 * validRectangles and rectanglesWithinRange lists and fills each block's key gaps from a chosen
 * line-break block. It then links followers by index and position and turns the filled-in entries
 * into spaces in page.Text.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Model.PDF
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.PDF.PageModel;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// This Class is used to locate TextBlocks in a given input page
    /// </summary>
    public partial class TextBlockLocator : IDisposable
    {
        /// <summary>
        /// Source of character text through GetText(key, key) and target of the rebuilt Text;
        /// Dispose sets it to null, so the analyse methods can't run afterwards.
        /// </summary>
        private Page page;
       
        /// <summary>
        /// Blocks gathered by AnalyseNeighbourhood, or replaced by the generator's list in Analyse;
        /// the TextBlocks property hands out this same list instance.
        /// </summary>
        private List<TextBlock> textBlocks;
        
        /// <summary>
        /// Input for AnalyseNeighbourhood; it must be set before that call, because it is
        /// enumerated without a null check.
        /// </summary>
        IOrderedEnumerable<KeyValuePair<int, System.Windows.Rect>> sortedCharacterRectanglesWithIndex;
    
        /// <summary>
        /// Working set of rectangles not yet claimed by any cluster; entries are removed as they
        /// join a block, and the clustering loop ends when it is empty.
        /// </summary>
        private List<KeyValuePair<int, System.Windows.Rect>> validRectangles;
    
        List<KeyValuePair<int, System.Windows.Rect>> newneigbours = new List<KeyValuePair<int, System.Windows.Rect>>();
        
        /// <summary>
        /// Shared scratch list filled by GetAllRectanglesWithinThreshold; it is cleared before each
        /// fill, and the recursion reads it right away into its own list before going deeper.
        /// </summary>
        List<KeyValuePair<int, System.Windows.Rect>> rectanglesWithinRange = new List<KeyValuePair<int, System.Windows.Rect>>();
        
        /// <summary>
        /// A block whose Text has this many characters or fewer (25) never gets a following block.
        /// </summary>
        private int minSizeToFindFollowingTextblock;
        
        /// <summary>
        /// A following block's first key must lie strictly within this distance (10) of the block's
        /// last key.
        /// </summary>
        private int maxAllowedIndexDifference;
        
        /// <summary>
        /// Horizontal tolerance (20) passed to CompareGeographicalProximity by the parameterless
        /// follower search.
        /// </summary>
        private int maxCoordinateDifference;

        public TextBlockLocator(Page currentPage)
        {
            this.page = currentPage;
            this.textBlocks = new List<TextBlock>();
            minSizeToFindFollowingTextblock = 25;
            maxAllowedIndexDifference = 10;
            maxCoordinateDifference = 20;
        }

        private double recognitionThreshold;

        /// <summary>
        /// The setter stores the square of the value, so the getter returns that square; setting 5
        /// makes the neighbour search use 25 both for the edge pre-checks and for the distance
        /// test.
        /// </summary>
        public double RecognitionThreshold
        {
            get
            {
                return recognitionThreshold;
            }
            set
            {
                recognitionThreshold = Math.Pow(value, 2);
            }
        }

        public IOrderedEnumerable<KeyValuePair<int, System.Windows.Rect>> SortedCharacterRectanglesWithIndices
        {
            get { return sortedCharacterRectanglesWithIndex; }
            set { sortedCharacterRectanglesWithIndex = value; }
        }

        public List<TextBlock> TextBlocks
        {
            get { return textBlocks; }
            set { textBlocks = value; }
        }

        /// <summary>
        /// This method starts the Analysing of the page for TextBlocks
        /// </summary>
        public void Analyse()
        {
            // Grouping here is done entirely by the generator; RecognitionThreshold and the
            // neighbour search are not used on this path.
            using (TextBlockGenerator tbg = new TextBlockGenerator())
            {
                tbg.XThreshold = 40;
                tbg.YThreshold = 40;
                // Keys start at 1 and follow the enumeration order of CharacterRectangles, so the
                // key of a rectangle is the position passed to page.GetText for that character.
                var index = 1;
                foreach (System.Windows.Rect rect in page.CharacterRectangles)
                {
                    tbg.Add(new KeyValuePair<int, System.Windows.Rect>(index, rect));
                    index++;
                }
                
                foreach (TextBlock textBlock in tbg.TextBlocks)
                {
                    textBlock.CalculateBounding();
                    this.GenerateText(textBlock);
                    // ProcessVisibleText reads characters from the page again through the keys, so
                    // the reformatted Text does not affect CorrectedText.
                    textBlock.Text = this.ReformatText(textBlock.Text);
                    this.ProcessVisibleText(textBlock);
                }
                // This overload links followers only by key distance, without the geometric check
                // used on the neighbourhood path.
                this.FindAndAttachFollowingTextBlock(tbg.TextBlocks);
                
                this.TextBlocks = tbg.TextBlocks;
                // Runs after TextBlocks has been replaced, so the page text is built from the
                // generator's blocks.
                IntegrateTextBlockInformationsIntoPage();
            }
        }

        private void IntegrateTextBlockInformationsIntoPage()
        {
            // Concatenates block texts in list order with no separator between blocks, replacing
            // the page's previous text.
            var sb = new StringBuilder();
            foreach (TextBlock tb in this.textBlocks)
            {
                sb.Append(tb.Text);
            }
            this.page.Text = sb.ToString();
        }
       
        /// <summary>
        /// This method searches the neigbourhood of first element of validRectangles as long as neigbours are found
        /// </summary>
        public void AnalyseNeighbourhood()
        {
            // Copies the sorted input into a new list, so removing claimed rectangles leaves the
            // caller's sequence untouched.
            this.validRectangles = RemoveAllRectanglesWithoutValidDimension().ToList();
            // iterate over the characterrectangles
            while (validRectangles.Count() > 0)
            {
                List<KeyValuePair<int, System.Windows.Rect>> textPiece = new List<KeyValuePair<int, System.Windows.Rect>>();
                KeyValuePair<int, System.Windows.Rect> startElement;
                // The first remaining rectangle seeds the next cluster; because Except works as a
                // set, any duplicate entries left in the list also collapse to one here.
                validRectangles = GetAndRemoveStartElement(validRectangles, out startElement).ToList();
                textPiece.Add(startElement);
                // Neighbours of the seed are tested against all remaining rectangles, while deeper
                // levels first narrow the candidates to a 30-unit window.
                var neigbours = GetAllElementsWithinRangeBasedOnThreshold(validRectangles, startElement);

                // Grows the cluster outward until no rectangle within RecognitionThreshold of any
                // member is left; everything it adds is removed from validRectangles, so each
                // rectangle joins exactly one block.
                RemoveTheNeigboursAddThemToTextBlockAndRecursiveSearchForMore(neigbours, textPiece);
                var count = validRectangles.Count();
                TextBlockKeyValueComparer tbkComparer = new TextBlockKeyValueComparer();
                // Later steps compare consecutive Keys and take the last entry's Key as the
                // block's end, so they rely on the order this comparer gives.
                textPiece.Sort(tbkComparer);
                var tb = new TextBlock();
                tb.Add(textPiece);
                tb.CalculateBounding();
                this.textBlocks.Add(tb);
                textPiece.Clear();
            }
            
            foreach (TextBlock element in this.textBlocks)
            {
                    this.SortText(element);
            }

            // identify Linebreak TextBlock
            TextBlock linebreakTextBlock = this.IdentifyLineBreakTextBlock(this.TextBlocks);

            // Entries borrowed from the line-break block; they also stay in that block, so one key
            // can end up in two blocks.
            var missingEntries = new List<KeyValuePair<int, System.Windows.Rect>>();
            foreach (TextBlock tblock in this.textBlocks)
            {
                // Each block is filled first and its Text and CorrectedText are built afterwards,
                // so the borrowed characters appear in both.
                missingEntries.AddRange(this.FillUpTextBlocksWithLinebreaks(tblock, linebreakTextBlock));
                this.GenerateText(tblock);
                this.ProcessVisibleText(tblock);
            }
         
            // IntegrateTextBlockInformationsInPage walks these entries and expects them in
            // ascending key order.
            missingEntries.Sort(new TextBlockKeyValueComparer());
            // Needs Text on every block, which the loop above has just built.
            this.FindAndAttachFollowingTextBlock();
           
            List<int> entriesBetweenFollowingTextBlocks = new List<int>();
            
            // Filled by ReduceMisssingEntries with the end keys of blocks that have a follower;
            // IntegrateTextBlockInformationsInPage later uses them to join lines.
            var reducedMissingEntries = ReduceMisssingEntries(missingEntries, entriesBetweenFollowingTextBlocks);
            this.IntegrateTextBlockInformationsInPage(reducedMissingEntries, entriesBetweenFollowingTextBlocks);
        }

        /// <summary>
        /// Only blocks with more than 10 entries count. For such a block ending at key L, the
        /// entries L and L+1 are either removed from the missing list (no follower) or recorded as
        /// line-join positions (follower). Example: a 12-entry block ending at 40 with no follower
        /// drops missing keys 40 and 41, so those characters keep their page text instead of
        /// becoming spaces.
        /// </summary>
        private List<KeyValuePair<int, System.Windows.Rect>> ReduceMisssingEntries(List<KeyValuePair<int, System.Windows.Rect>> missingEntries, List<int> entriesBetweenFollowingTextBlocks)
        {
            var reducedEntries = new List<int>();


            foreach (TextBlock textblock in TextBlocks)
            {
                if (textblock.CharacterRectanglesWithIndices.Count > 10)
                {
                    int lastIndex = textblock.CharacterRectanglesWithIndices.Last().Key;
                    if (!textblock.HasFollowingTextblock)
                    {
                        reducedEntries.Add(lastIndex);
                        reducedEntries.Add(lastIndex + 1);
                    }
                    else if (textblock.HasFollowingTextblock)
                    {
                        entriesBetweenFollowingTextBlocks.Add(lastIndex);
                        entriesBetweenFollowingTextBlocks.Add(lastIndex + 1);
                    }
                }
            }

            var missingEntriesRemoved = new List<KeyValuePair<int, System.Windows.Rect>>();

            foreach(var entry in missingEntries)
            {
                if(!reducedEntries.Contains(entry.Key))
                {
                    missingEntriesRemoved.Add(entry);
                }
            }
            return missingEntriesRemoved;
        }

        private bool VerifyTextblock(TextBlock tb)
        {
            int maxErrors = 3;
            int maxDifference = 10;
            int errorCount = 0;
            int lastIndex = int.MaxValue;
            foreach (var kvr in tb.CharacterRectanglesWithIndices)
            {
                if (lastIndex == int.MaxValue)
                {
                    lastIndex = kvr.Key;
                }
                else
                {
                    if (lastIndex + maxDifference <= kvr.Key)
                    {
                        errorCount++;
                        if (errorCount >= maxErrors)
                        {
                            return false;
                        }
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// This method uses a list of missing indices and generates a string with all of them, so that the result corresponds with the DB Page
        /// </summary>
        /// <param name="missingEntries">A list of indices of possible missing characters from the DB Page in the analysed TextBlocks</param>
        private void IntegrateTextBlockInformationsInPage(List<KeyValuePair<int, System.Windows.Rect>> missingEntries, List<int> entriesBetweenFollowingTextBlocks)
        {
            var strBuilder = new StringBuilder();
            int lastValue = 0;
            // lastValue starts at 0 and only grows; entries whose key is not above lastValue, such
            // as duplicates, are skipped. Example with missing keys 3, 4, 9: GetText(1,2), space,
            // space, GetText(5,8), space, then the tail from 10.
            foreach (var entry in missingEntries)
            {
                // For key 1, lastValue is still 0, so this branch writes the same space as the
                // next one.
                if (entry.Key == 1)
                {
                    strBuilder.Append(" ".NlsNeutral());
                    lastValue = entry.Key;
                }
                else if (entry.Key == lastValue + 1)
                {
                    strBuilder.Append(" ".NlsNeutral());
                    lastValue = entry.Key;
                }
                else if (entry.Key > lastValue + 1)
                {
                    strBuilder.Append(this.page.GetText(lastValue + 1, entry.Key - 1));
                    strBuilder.Append(" ".NlsNeutral());
                    lastValue = entry.Key;
                }

            }

            // Copies the rest of the page after the last missing key; with no missing entries it
            // copies from 1 to the old text length.
            if(lastValue < page.Text.Length)
            {
                strBuilder.Append(page.GetText(lastValue + 1, page.Text.Length));
            }

            // Each builder position whose index appears in the recorded list and holds a carriage
            // return or line feed becomes a space, so a block and its follower join on one line.
            for(int i = 0; i < strBuilder.Length; i++)
            {
                if(entriesBetweenFollowingTextBlocks.Contains(i) &&(strBuilder[i].Equals('\r') || strBuilder[i].Equals('\n')))
                {
                    strBuilder[i] = ' ';
                }
            }

            
            this.page.Text = strBuilder.ToString();
        }

        /// <summary>
        /// For each gap of more than 1 between consecutive keys, takes the line-break block's
        /// entries strictly inside the gap. Example: keys 7 and 10 with line-break entries 8 and 20
        /// add only 8. The block is re-sorted, and the added entries are returned.
        /// </summary>
        private List<KeyValuePair<int, System.Windows.Rect>> FillUpTextBlocksWithLinebreaks(TextBlock tb2Check, TextBlock linebreakTextBlock)
        {
            List<KeyValuePair<int, System.Windows.Rect>> missingEntries = new List<KeyValuePair<int, System.Windows.Rect>>();
            for (int i = 1; i < tb2Check.CharacterRectanglesWithIndices.Count; i++)
            {
                if (tb2Check.CharacterRectanglesWithIndices[i].Key - tb2Check.CharacterRectanglesWithIndices[i - 1].Key > 1)
                {
                    var found = GetItemsInRange(tb2Check.CharacterRectanglesWithIndices[i - 1].Key, tb2Check.CharacterRectanglesWithIndices[i].Key, linebreakTextBlock);
                    missingEntries.AddRange(found);
                }
            }

            // Adds a copy of the list, so the block's contents don't depend on the list returned
            // to the caller.
            tb2Check.Add(missingEntries.ToList());
            
            TextBlockKeyValueComparer tbkComparer = new TextBlockKeyValueComparer();
            tb2Check.CharacterRectanglesWithIndices.Sort(tbkComparer);
            return missingEntries;
        }


        private IEnumerable<KeyValuePair<int, System.Windows.Rect>> GetItemsInRange(int startKey, int endKey, TextBlock linebreakTextBlock)
        {
            // With no line-break block, gaps stay unfilled and nothing is reported as missing.
            if (linebreakTextBlock == null)
            {
                return Enumerable.Empty<KeyValuePair<int, System.Windows.Rect>>();
            }
            return linebreakTextBlock.CharacterRectanglesWithIndices
                .Where(kv => kv.Key > startKey && kv.Key < endKey);
        }

        /// <summary>
        /// Returns the first block in list order that passes the check below, or null when none
        /// does. For example, a list of blocks with a single entry each returns null.
        /// </summary>
        private TextBlock IdentifyLineBreakTextBlock(List<TextBlock> textBlocks)
        {
            foreach (var tb in textBlocks)
            {
                if (this.IdentifyLineBreakTextBlock(tb))
                {
                    return tb;
                }
            }
            return null;
        }
        /// <summary>
        /// True as soon as two consecutive keys differ by 10 or less. Example: keys 5 and 12 differ
        /// by 7, which passes, and so do adjacent characters such as 5 and 6.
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
        /// For each long block that does not end a sentence, the follower is another block whose
        /// first key lies strictly between last−10 and last+10. Example: last key 100 accepts first
        /// keys 91 through 109. When several blocks match, the last one in list order wins, and a
        /// block with no match keeps its earlier FollowingTextblock.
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

                // Requires Text to be set, which the caller does through GenerateText before this
                // runs.
                if (textBlock.Text.Length <= minSizeToFindFollowingTextblock)
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }
                var lastchar = textBlock.Text[textBlock.Text.Length - 1];
                
                if(IsLastValidCharOfStringPuncation(textBlock.Text))
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }

                var firstIndexOfTextblock = textBlock.CharacterRectanglesWithIndices[0].Key;
                var lastIndexOfTextblock = textBlock.CharacterRectanglesWithIndices[textBlock.CharacterRectanglesWithIndices.Count - 1].Key;
                foreach (var compareTextBlock in textblocks)
                {
                    if (compareTextBlock == textBlock)
                    {
                        continue;
                    }
                    // Reads the first entry of every other block, so each block in the list must
                    // have at least one entry.
                    if (compareTextBlock.CharacterRectanglesWithIndices[0].Key < lastIndexOfTextblock + maxAllowedIndexDifference)
                    {
                        if (compareTextBlock.CharacterRectanglesWithIndices[0].Key > lastIndexOfTextblock - maxAllowedIndexDifference)
                        {
                            textBlock.FollowingTextblock = compareTextBlock;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same selection as the overload that takes a list, but over textBlocks. A candidate also
        /// has to pass CompareGeographicalProximity, so key distance alone is not enough.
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
                var lastchar = textBlock.Text[textBlock.Text.Length - 1];
                
                if (IsLastValidCharOfStringPuncation(textBlock.Text))
                {
                    textBlock.FollowingTextblock = null;
                    continue;
                }

                var firstIndexOfTextblock = textBlock.CharacterRectanglesWithIndices[0].Key;
                var lastIndexOfTextblock = textBlock.CharacterRectanglesWithIndices[textBlock.CharacterRectanglesWithIndices.Count - 1].Key;
                foreach (var compareTextBlock in textBlocks)
                {
                    if (compareTextBlock == textBlock)
                    {
                        continue;
                    }
                    if (compareTextBlock.CharacterRectanglesWithIndices[0].Key < lastIndexOfTextblock + maxAllowedIndexDifference)
                    {
                        if (compareTextBlock.CharacterRectanglesWithIndices[0].Key > lastIndexOfTextblock - maxAllowedIndexDifference)
                        {
                            if (CompareGeographicalProximity(textBlock, compareTextBlock, maxCoordinateDifference))
                            {
                                textBlock.FollowingTextblock = compareTextBlock;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans backwards past trailing characters that are neither letters nor digits. It returns
        /// true if '.', '?' or '!' comes before any letter or digit. Examples: "end.)" gives true,
        /// "1.5" gives false because '5' is found first, and an empty string gives false.
        /// </summary>
        private bool IsLastValidCharOfStringPuncation(string text)
        {
            for(int i = text.Length - 1; i >=0; i--)
            {
                if(text.Substring(i,1).Equals(".".NlsNeutral()) || text.Substring(i, 1).Equals("?".NlsNeutral()) || text.Substring(i, 1).Equals("!".NlsNeutral()))
                {
                    
                    return true;
                }
                
                if(char.IsLetterOrDigit(text,i))
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the left X and top Y of the bounding boxes, with d as the tolerance. If second's X
        /// lies strictly within d of first's X, the result is whether second's Y is greater.
        /// Otherwise the result is true only when second starts more than d to the right. Example
        /// with first.X=100 and d=20: X=110 compares Y, X=120 or 150 gives true, and X=70 or 80
        /// gives false.
        /// </summary>
        private bool CompareGeographicalProximity(TextBlock first, TextBlock second, int maxAllowedCoordinateDifference)
        {
            if (first.Bounding.X - maxAllowedCoordinateDifference < second.Bounding.X && first.Bounding.X + maxAllowedCoordinateDifference > second.Bounding.X)
            {
                return first.Bounding.Y < second.Bounding.Y;
            }
            if(first.Bounding.X - maxAllowedCoordinateDifference < second.Bounding.X)
            {
                return true;
            }
            return false;
        }

        private void SortText(TextBlock tb)
        {
            var comparer = new TextBlockKeyValueComparer();
            tb.CharacterRectanglesWithIndices.Sort(comparer);
        }

        /// <summary>
        /// Text is assigned inside the loop, so a block with no entries keeps whatever Text it had
        /// before.
        /// </summary>
        private void GenerateText(TextBlock tb)
        {
            StringBuilder text = new StringBuilder();
            foreach (var item in tb.CharacterRectanglesWithIndices)
            {
                text.Append(this.page.GetText(item.Key, item.Key));
                tb.Text = text.ToString();
            }
        }
        
        /// <summary>
        /// Builds CorrectedText and inserts a space whenever a character's Y differs from the
        /// previous one, unless the character is whitespace, a separator or a control character.
        /// Example: "ab" at Y=10 followed by "c" at Y=22 gives "ab c". The first character never
        /// gets a space, and any Y difference counts, however small.
        /// </summary>
        private void ProcessVisibleText(TextBlock tb)
        {
            double lastY = double.MinValue;
            StringBuilder text = new StringBuilder();
            foreach (var item in tb.CharacterRectanglesWithIndices)
            {
                string curText = this.page.GetText(item.Key, item.Key);
                if ((lastY != item.Value.Y) && (lastY != double.MinValue) && ShouldIAddASpace(curText))
                {
                    text.Append(" ".NlsNeutral());
                }
                text.Append(curText);
                lastY = item.Value.Y;
                tb.CorrectedText = text.ToString();
            }
        }

        /// <summary>
        /// Tests only index 0, so GetText must return at least one character for each key.
        /// </summary>
        private bool ShouldIAddASpace(string character)
        {
            if (char.IsWhiteSpace(character, 0) ||
                char.IsSeparator(character, 0) ||
                char.IsControl(character, 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method removes given rectangles from the set of valid rectangles
        /// </summary>
        /// <param name="neigbours">A list of character rectangles that should be removed from the valid character rectangles list</param>
        private void RemoveRectangles(List<KeyValuePair<int, System.Windows.Rect>> neigbours)
        {
            foreach (var rect in neigbours)
            {
                this.validRectangles.Remove(rect);
            }
        }


        /// <summary>
        /// This method removes the found neighbours from the validRectangles list, appends the character positions to the found list and starts the search for more neighbours for each found neighbour
        /// </summary>
        /// <param name="neigbours">A list of character rectangles that are the found neigbours of one element of validRectangles</param>
        /// <param name="found">A list of found character reactangles that can be added to a textblock</param>
        private void RemoveTheNeigboursAddThemToTextBlockAndRecursiveSearchForMore(List<KeyValuePair<int, System.Windows.Rect>> neigbours, List<KeyValuePair<int, System.Windows.Rect>> found)
        {
            // Claimed rectangles are removed before the search goes deeper, so a rectangle can't
            // be found again through another member. Recursion depth grows with the length of a
            // chain of neighbours.
            this.RemoveRectangles(neigbours);
            var testCount = this.validRectangles.Count();
            found.AddRange(neigbours);
            
            foreach (var neighbour in neigbours)
            {
                rectanglesWithinRange.Clear();
                // The 30-unit window is a pre-filter on top-left corners, and the threshold test
                // below makes the final choice.
                this.GetAllRectanglesWithinThreshold(this.validRectangles, neighbour, 30);
                var newneigbours = GetAllElementsWithinRangeBasedOnThreshold(rectanglesWithinRange, neighbour);
                this.RemoveTheNeigboursAddThemToTextBlockAndRecursiveSearchForMore(newneigbours, found);
                var count = this.validRectangles.Count();
            }
        }

        /// <summary>
        /// This method starts from an element and searches a neigbourhood within a given threshold around that element
        /// </summary>
        /// <param name="rectangles">A list of textboxes</param>
        /// <param name="elem">A given element to start searching from</param>
        private List<KeyValuePair<int, System.Windows.Rect>> GetAllElementsWithinRangeBasedOnThreshold(IEnumerable<KeyValuePair<int, System.Windows.Rect>> rectangles, KeyValuePair<int, System.Windows.Rect> elem)
        {
            // The four edge tests reject, without a distance calculation, any rectangle lying more
            // than the threshold beyond one side of elem. Example with threshold 25:
            // elem.Right=100 and rect.Left=130 give 125 < 130, so the rectangle is skipped. The
            // rest go to RectangleUtilitiy.IsDistanceSmallerThen.
            List<KeyValuePair<int, System.Windows.Rect>> neigbours = new List<KeyValuePair<int, System.Windows.Rect>>();
            foreach (var rect in rectangles)
            {
                if (elem.Value.Top - this.RecognitionThreshold > rect.Value.Bottom)
                {
                    continue;
                }
                if (elem.Value.Right + this.RecognitionThreshold < rect.Value.Left)
                {
                    continue;
                }
                if (elem.Value.Bottom + this.RecognitionThreshold < rect.Value.Top)
                {
                    continue;
                }
                if (elem.Value.Left - this.RecognitionThreshold > rect.Value.Right)
                {
                    continue;
                }

                if (RectangleUtilitiy.IsDistanceSmallerThen(elem.Value, rect.Value, this.RecognitionThreshold))
                {
                    neigbours.Add(rect);
                }
            }

            return neigbours;
        }

        /// <summary>
        /// This method returns a start element from a collection of character rectangles and deletes it from that list
        /// </summary>
        /// <param name="validRectangles">A list all rectangles that are assumed to be valid characters</param>
        /// <param name="elem">The first element from the validRectangles collection</param>
        /// <returns>Returns the validRectangles without the start element</returns>
        private IEnumerable<KeyValuePair<int, System.Windows.Rect>> GetAndRemoveStartElement(IEnumerable<KeyValuePair<int, System.Windows.Rect>> validRectangles, out KeyValuePair<int, System.Windows.Rect> elem)
        {
            // Throws on an empty sequence; the caller's Count check prevents that. The returned
            // sequence is lazy until the caller calls ToList.
            elem = validRectangles.First();
            
            List<KeyValuePair<int, System.Windows.Rect>> tmp = new List<KeyValuePair<int, System.Windows.Rect>>();
            tmp.Add(elem);
            return validRectangles.Except(tmp);
        }

        /// <summary>
        /// This Method returns all rectangles within a threshhold around a given rectangle
        /// </summary>
        /// <param name="rectangles">Rectangles that should be checked</param>
        /// <param name="item">The rectangle around which all rectangles within a certen threshold are returned</param>
        /// <param name="threshold">The maximum distance threshold</param>
        private void GetAllRectanglesWithinThreshold(IEnumerable<KeyValuePair<int, System.Windows.Rect>> rectangles, KeyValuePair<int, System.Windows.Rect> item, double threshold)
        {
            // Adds to rectanglesWithinRange instead of returning a list, so callers must clear it
            // first. Example: a top-left corner at (100, 50) with threshold 30 accepts X strictly
            // between 70 and 130, and Y from 20 to 80 inclusive.
            double xlower = item.Value.X - threshold;
            double xupper = item.Value.X + threshold;
            double ylower = item.Value.Y - threshold;
            double yupper = item.Value.Y + threshold;
            foreach (var rect in rectangles.Where(kv => kv.Value.X > xlower && kv.Value.X < xupper))
            {
                if (rect.Value.Y < ylower)
                {
                    continue;
                }
                if (rect.Value.Y > yupper)
                {
                    continue;
                }
                rectanglesWithinRange.Add(rect);
            }
        }

        /// <summary>
        /// This method returns all sorted character rectangles
        /// </summary>
        private IEnumerable<KeyValuePair<int, System.Windows.Rect>> RemoveAllRectanglesWithoutValidDimension()
        {
            // Returns every element of the sorted sequence unchanged and in order; nothing is
            // filtered out.
            return sortedCharacterRectanglesWithIndex.Select(element => element);
        }
        
        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Clearing textBlocks also empties any list previously obtained through TextBlocks, since
        /// it is the same instance. A second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    this.page = null;
                    this.textBlocks.Clear();
                    if (this.validRectangles != null)
                    {
                        this.validRectangles.Clear();
                    }
                    this.newneigbours.Clear();
                    this.rectanglesWithinRange.Clear();
                }

                disposedValue = true;
            }
        }

        
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

    }
}
