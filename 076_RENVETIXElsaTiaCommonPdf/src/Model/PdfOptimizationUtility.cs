using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Common.Text;


namespace RENVETIX.ElsaTia.Common.Pdf.Model;


public static class PdfOptimizationUtility
    {
        /// <summary>
        /// Determines whether the optimization of a text is necessary based on various criteria.
        /// </summary>
        /// <param name="nrOfParagraphsBeforeOptimization">Number of paragraphs in the text before optimization.</param>
        /// <param name="nrOfParagraphsAfterOptimization">Number of paragraphs in the text after optimization.</param>
        /// <param name="permittedDeviationInPercent">Permitted deviation in percent.</param>
        /// <param name="minNumberOfRectangles">Minimum number of rectangles required.</param>
        /// <param name="numberOfRectangles">Number of rectangles in the text.</param>
        /// <returns>True if optimization is necessary, false otherwise.</returns>
        public static bool IsTextOptimizationNecessary(
            int nrOfParagraphsBeforeOptimization,
            int nrOfParagraphsAfterOptimization,
            int permittedDeviationInPercent,
            int minNumberOfRectangles,
            int numberOfRectangles)
        {
            // Perform optimization since we don't have enough rectangles
            if (numberOfRectangles < minNumberOfRectangles)
                return true;

            // Compares paragraph counts as a ratio. Example: 8 before and 10 after give 80%, a 20%
            // deviation. With a permitted 25 no optimization is needed. When both counts are 0 the
            // ratio is NaN, the comparison is false and the method returns true.
            var maxValue = Math.Max(nrOfParagraphsAfterOptimization, nrOfParagraphsBeforeOptimization);
            var minValue = Math.Min(nrOfParagraphsAfterOptimization, nrOfParagraphsBeforeOptimization);
            var percentage = (double)minValue * 100 / maxValue;

            // The difference is within the permitted deviation -> don't perform any optimization
            if (100 - percentage < permittedDeviationInPercent)
                return false;

            // We don't know the layout -> use the optimized text
            return true;
        }

        
        // Get the number of paragraphs in the specified text
        public static int GetNumberOfParagraphs(string text)
        {
            return TextSplitter.GetParagraphs(text, false).Count();
        }

        
        // Get the number of character rectangles with zero height and width
        public static int GetNumberOfCharacterRectanglesWithoutDimension(IReadOnlyList<Rect> characterRectangles)
        {
            return characterRectangles.Where(rect => rect.Height == 0 && rect.Width == 0).Count();
        }

        
        // Assumption: the rectangles are organized from left to right and from top to bottom
        public static void GenerateTextBlocks(PdfModelPage page)
        {
            // The text block locator needs the rectangles in visual order.
            var pdfStructureAnalyser = new PdfStructureAnalyser(TextEnumerationType.VisualOrder, page);
            var sortedRectangles = pdfStructureAnalyser.SortedCharacterRectanglesWithIndices;

            using (var textBlockLocator = new TextBlockLocator(page))
            {
                textBlockLocator.SortedCharacterRectanglesWithIndices = sortedRectangles;
                // Blocks must be located before flow analysis. Page blocks are set after both
                // steps, while the locator is still open.
                textBlockLocator.RecognitionThreshold = 17;
                textBlockLocator.Analyse();

                using (var textBlockFlowLocator = new TextBlockFlowLocator(ReadingDirection.Latin))
                {
                    foreach (TextBlock textBlock in textBlockLocator.TextBlocks)
                    {
                        textBlockFlowLocator.Add(textBlock);
                    }

                    textBlockFlowLocator.Analyse();
                }

                page.InitializeTextBlocks(textBlockLocator.TextBlocks);
            }
        }
        
        
        /// <summary>
        /// Processes role blocks in a PDF page to adjust character rectangles.
        /// </summary>
        /// <param name="page">The PDF page model containing the rectangles to process.</param>
        public static void ResizeCharacterRectangles(PdfModelPage page)
        {
            ProcessRectangles(page.CharacterRectangles, page);
        }
        
        
        /// <summary>
        /// Processes an array of rectangles to adjust their dimensions and positions.
        /// </summary>
        /// <param name="rectangles">The array of rectangles to process.</param>
        private static void ProcessRectangles(Rect[] rectangles, PdfModelPage page)
        {
            if (rectangles == null || rectangles.Length == 0)
            {
                return;
            }

            int index = 0; // Index to keep track of the position in the rectangle array.

            // Dictionary to store the index and the corresponding rectangle.
            var indexDictionary = new Dictionary<int, Rect>();

            // Populate the indexDictionary by iterating through the rectangles array.
            foreach (var rect in rectangles)
            {
                if (rectangles.Length > 0)
                {
                    indexDictionary.Add(index, rect);
                }

                index++;
            }
            
            // Initialize lastRect with the first rectangle and prepare for line grouping.
            Rect lastRect = rectangles[0];
            List<KeyValuePair<int, Rect>> currentLine = new List<KeyValuePair<int, Rect>>();
            List<List<KeyValuePair<int, Rect>>> linesOfRects = new List<List<KeyValuePair<int, Rect>>>();

            int tolerance = 4;
            // Heights are bucketed in steps of 4, for example 9.5 falls in bucket 2. The average
            // of the most populated bucket is the typical character height.
            var mostCommonHeight = rectangles
                .GroupBy(r => (int)(r.Height / tolerance))
                .Select(group => new
                {
                    Key = group.Key,
                    Rectangles = group,
                    AverageHeight = group.Average(r => r.Height),
                })
                .OrderByDescending(g => g.Rectangles.Count()).FirstOrDefault();

            if (mostCommonHeight == null)
            {
                return;
            }
            double averageHeight = mostCommonHeight.AverageHeight;
            bool breakFound = false;

            // Organize rectangles into lines based on Top coordinates.
            foreach (var rect in indexDictionary)
            {
                // A box more than 4 times the typical height breaks the line, and so does the
                // first normal box after it. This isolates tall boxes in their own line.
                if (!breakFound && rect.Value.Height > averageHeight * 4) // break was not found on the line yet && it is time to break
                {
                    breakFound = true;

                    if (currentLine.Count > 0)
                    {
                        linesOfRects.Add(currentLine);
                        currentLine = new List<KeyValuePair<int, Rect>>();
                        currentLine.Add(rect);
                    }
                    else
                    {
                        currentLine.Add(rect);
                        linesOfRects.Add(currentLine);
                        currentLine = new List<KeyValuePair<int, Rect>>();
                    }
                }
                else if (breakFound && rect.Value.Height <= averageHeight * 4) // break was found on the line && we have to reset breaking
                {
                    breakFound = false;
                    // Skip break finding for this line.
                    lastRect = rect.Value;
                    linesOfRects.Add(currentLine);
                    currentLine = new List<KeyValuePair<int, Rect>>();

                    currentLine.Add(rect);
                }
                else if (rect.Value.IntersectsWith(new Rect(rect.Value.X, lastRect.Y, lastRect.Width, lastRect.Height)))
                {
                    // Add rectangles to the current line if they intersect with the last rectangle.
                    currentLine.Add(rect);
                }
                else
                {
                    lastRect = rect.Value; // New line, not in the previous line
                    linesOfRects.Add(currentLine);
                    currentLine = new List<KeyValuePair<int, Rect>>();
                    currentLine.Add(rect);
                }
            }

            // Add the final line of rectangles if it contains any.
            if (currentLine.Count > 0)
            {
                linesOfRects.Add(currentLine);
            }

            // Collect minimum and maximum coordinates for all lines.
            List<double> lineHeights = GetLineHeights(linesOfRects);

            // Group heights to determine the most common height.
            var groupHeights = GroupHeights(lineHeights);

            // Store new rectangle values with adjusted dimensions.
            StoreRectangleValues(linesOfRects, rectangles, groupHeights);
        }

        /// <summary>
        /// Stores the adjusted rectangle values based on the 
        /// determined minimum and maximum coordinates for each line.
        /// </summary>
        /// <param name="lines">Lines of rectangles with index and coordinates.</param>
        /// <param name="rectangles">The array of rectangles to update.</param>
        /// <param name="groupHeights">The dictionary of grouped line heights.</param>
        private static void StoreRectangleValues(List<List<KeyValuePair<int, Rect>>> lines, Rect[] rectangles, Dictionary<double, List<double>> groupHeights)
        {
            foreach (var line in lines)
            {
                if (line.Count != 0) // Only process non-empty lines.
                {
                    // Every box in the line gets the line's top and a snapped height. The extra
                    // height is split evenly above and below. Example: span 10 snapped to 12 moves
                    // the top up by 1.
                    double newTopValue = line.Min(r => r.Value.Top);
                    double rectangleHeight = line.Max(r => r.Value.Bottom) - newTopValue;
                    double newHeightValue = GetNewLineHeight(rectangleHeight, groupHeights);
                    var offset = newHeightValue - (line.Max(r => r.Value.Bottom) - newTopValue);
                    newTopValue -= offset / 2;
                    
                    foreach (var rect in line)
                    {
                        // Update the rectangles array with new values.
                        rectangles[rect.Key] = new Rect(rect.Value.Left, newTopValue, rect.Value.Width, newHeightValue);
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts the rectangles within lines to ensure proper alignment and spacing.
        /// </summary>
        /// <param name="lines">The lines of rectangles with index and coordinates.</param>
        private static void AdjustRectanglesInLines(List<List<KeyValuePair<int, Rect>>> lines)
        {
            // Compare top of rectangles with the bottom of rectangles in the next line.
            for (int i = 0; i < lines.Count - 1; i++)
            {
                if (lines[i].Count > 0 && lines[i + 1].Count > 0)
                {
                    // Both uses take the first rectangle of each line.
                    var lastRectInCurrentLine = lines[i][0].Value;
                    var firstRectInNextLine = lines[i + 1][0].Value;
                    double difference = firstRectInNextLine.Top - lastRectInCurrentLine.Bottom;

                    if (Math.Abs(difference) < 10) // Only consider small differences.
                    {
                        double half = difference / 2;
                        // Adjust bottom height of current lines and top height of the next line.
                        UpdateRectanglesInLineNewBottom(lines[i], half);
                        UpdateRectanglesInLineNewTop(lines[i + 1], half);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the bottom height of rectangles within a line by being lowered by the adjustment value.
        /// </summary>
        /// <param name="line">The line of rectangles to update.</param>
        /// <param name="adjustment">The adjustment value to apply.</param>
        private static void UpdateRectanglesInLineNewBottom(List<KeyValuePair<int, Rect>> line, double adjustment)
        {
            for (int i = 0; i < line.Count; i++)
            {
                var rect = line[i].Value;
                // Create a new rectangle with adjusted bottom height.
                var newRect = new Rect(rect.X, rect.Top, rect.Width, rect.Height + adjustment);
                line[i] = new KeyValuePair<int, Rect>(line[i].Key, newRect);
            }
        }

        /// <summary>
        /// Updates the top height of rectangles within a line by the adjustment value.
        /// Bottom remains the same point.
        /// </summary>
        /// <param name="line">The line of rectangles to update.</param>
        private static void UpdateRectanglesInLineNewTop(List<KeyValuePair<int, Rect>> line, double adjustment)
        {
            for (int i = 0; i < line.Count; i++)
            {
                var rect = line[i].Value;
                var heightTop = rect.Top - adjustment;
                // Create a new rectangle with adjusted height.
                var newRect = new Rect(rect.X, heightTop, rect.Width, rect.Height);
                line[i] = new KeyValuePair<int, Rect>(line[i].Key, newRect);
            }
        }

        /// <summary>
        /// Extracts the minimum and maximum coordinates from the lines of rectangles.
        /// </summary>
        /// <param name="lines">The lines of rectangles with individual rectangle coordinates.</param>
        /// <returns>A list containing the height of each line.</returns>
        private static List<double> GetLineHeights(List<List<KeyValuePair<int, Rect>>> lines)
        {
            var lineHeights = new List<double>();

            foreach (var line in lines)
            {
                if (line.Count == 0) // Add zero values for empty lines.
                {
                    lineHeights.Add(0);
                }
                else
                {
                    // Extract min and max coordinates from each line.
                    double min = line.Min(r => r.Value.Top);
                    double max = line.Max(r => r.Value.Bottom) - min;
         
                    lineHeights.Add(max);
                }
            }

            return lineHeights;
        }

        /// <summary>
        /// Groups line heights into a dictionary to identify the most common heights.
        /// </summary>
        /// <param name="lineHeights">A list of line heights to group.</param>
        /// <returns>A dictionary with grouped heights.</returns>
        private static Dictionary<double, List<double>> GroupHeights(List<double> lineHeights)
        {
            double range = 2; // Define the range for grouping heights.

            // Sorting in ascending order makes the dictionary keys ascending. GetNewLineHeight
            // depends on that order when it picks the first larger key.
            lineHeights.Sort(); // Sort line heights for consistent grouping.

            var groupedHeights = lineHeights
                .GroupBy(h => Math.Floor(h / range))
                .ToList();

            // Create a dictionary to store the grouped heights.
            var result = new Dictionary<double, List<double>>();

            // Populate the dictionary with grouped heights.
            foreach (var group in groupedHeights)
            {
                double max = group.Max();
                result[max] = group.ToList();
            }

            return result;
        }

        /// <summary>
        /// Determines the optimal line height based on the provided old height
        /// and the most common heights stored in the groupHeights dictionary.
        /// </summary>
        /// <param name="oldHeight">The original height value to compare against.</param>
        /// <param name="groupHeights">
        /// A dictionary where the keys are height thresholds, and the values are the corresponding
        /// rectangles with heights within the threshold range.
        /// </param>
        /// <returns>
        /// The new optimal height, which is the smallest threshold greater than or equal to the provided oldHeight
        /// or the oldHeight itself if no such threshold exists.
        /// </returns>
        private static double GetNewLineHeight(double oldHeight, Dictionary<double, List<double>> groupHeights)
        {
            double newOldHeight = oldHeight; // Initialize newOldHeight with the original oldHeight value.
        
            // Iterate through the groupHeights dictionary to find the smallest threshold
            // greater than or equal to the provided oldHeight.
            foreach (var group in groupHeights)
            {
                // Returns the first key that is equal to or larger than the height. Line heights
                // above every key stay the same.
                if (oldHeight <= group.Key)
                {
                    return group.Key;
                }
            }
        
            return newOldHeight; // Return the original oldHeight if no larger threshold is found.
        }
        

        
        /// <summary>
        /// Splits the input text into paragraphs and returns a list of tuples containing the paragraph and the corresponding rectangles.
        /// </summary>
        /// <param name="text">The input text to split into paragraphs.</param>
        /// <param name="rectangles">The list of rectangles corresponding to the input text.</param>
        /// <returns>A list of tuples containing the paragraph and the corresponding rectangles.</returns>
        /// <exception cref="ArgumentException">Thrown when the length of the text and the number of rectangles are not identical.</exception>
        public static List<Tuple<string, List<Rect>>> SplitInParagraphs(string text, List<Rect> rectangles)
        {
            // One rectangle per UTF-16 char is required. Every later index calculation depends on
            // this pairing.
            if (text.Length != rectangles.Count)
            {
                throw new ArgumentException("The length of the text and the number of rectangles must be identical.");
            }

            var result = new List<Tuple<string, List<Rect>>>();
            var paragraphs = SplitIntoParagraphs(text);

            int index = 0;
            foreach (var tuple in paragraphs)
            {
                var paragraphRectangles = new List<Rect>();
                int length = tuple.Item2.Length;

                // The markers are the literal escaped strings set by SplitIntoParagraphs, not real
                // newline chars. They move the rectangle index past the 2 or 1 separator chars
                // that come before this paragraph.
                if (tuple.Item1 == "\\r\\n")
                {
                    index += 2;
                }
                else if (tuple.Item1 == "\\n")
                {
                    index += 1;
                }

                for (int i = 0; i < length; i++)
                {
                    paragraphRectangles.Add(rectangles[i + index]);
                }

                index += length;
                result.Add(new Tuple<string, List<Rect>>(tuple.Item2, paragraphRectangles));
            }

            return result;
        }

        /// <summary>
        /// Splits the input string into paragraphs based on newline characters ("\r\n" or "\n").
        /// </summary>
        /// <param name="input">The input string to split into paragraphs.</param>
        /// <returns>A list of tuples, where each tuple contains the newline characters found and the corresponding paragraph.</returns>
        private static List<(string, string)> SplitIntoParagraphs(string input)
        {
            var result = new List<(string, string)>();
            int start = 0;
            string foundChars = string.Empty;

            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == '\r' && i + 1 < input.Length && input[i + 1] == '\n')
                {
                    string paragraph = input.Substring(start, i - start);
                    result.Add((foundChars, paragraph));
                    // The separator is stored on the paragraph that follows it, so the first
                    // paragraph always carries the empty marker.
                    foundChars = "\\r\\n";
                    i++; // Skip the next character as we have processed it.
                    start = i + 1;
                }
                else if (input[i] == '\n')
                {
                    string paragraph = input.Substring(start, i - start);
                    result.Add((foundChars, paragraph));
                    foundChars = "\\n";
                    start = i + 1;
                }
            }

            // A trailing newline produces no empty final paragraph, and empty input gives an empty
            // list.
            if (start < input.Length)
            {
                string lastParagraph = input.Substring(start);
                result.Add((foundChars, lastParagraph));
            }

            return result;
        }

        /// <summary>
        /// Processes the given text and rectangles, removing surrogate spaces and newlines,
        /// and updating the corresponding rectangles accordingly.
        /// </summary>
        /// <param name="text">The input text to be processed.</param>
        /// <param name="rectangles">The list of rectangles associated with the text.</param>
        /// <returns>A tuple containing the processed text and the updated rectangles.</returns>
        public static (string, List<Rect>) ProcessText(string text, List<Rect> rectangles)
        {
            var newText = new List<char>();
            var newRects = new List<Rect>();
            
            if(text.Length == 0)
            {
                return (new string(newText.ToArray()), newRects);
            }
            
            var paragraphList = SplitInParagraphs(text, rectangles);

            if(paragraphList == null || paragraphList.Count == 0)
            {
                return (new string(newText.ToArray()), newRects);
            }
            
            // process in cases where no SURROGATE space was used.
            for (int i = 0; i < paragraphList.Count; i++)
            {
                var tuple = paragraphList[i];
                (string text, List<Rect> rectangles) tupleOfTextAndRects = RemoveSpacesAndRectangle(tuple.Item1,tuple.Item2.ToList());
                var currentText = tupleOfTextAndRects.text;
                var currentRectangles = tupleOfTextAndRects.rectangles;

                // Paragraphs that become empty after collapsing spaces are dropped, along with
                // their following CRLF.
                if(currentText.Length == 0 || currentRectangles.Count == 0)
                {
                    continue;
                }
                
                // Both the CR and the LF get the same zero-width box at the right edge of the
                // paragraph's last char. Paragraphs are always rejoined with CRLF, whatever the
                // original separator was.
                var addedRect = GetNewRectangleBasedOnRectangleBefore(currentRectangles[currentText.Length -1]);
                
                newText.AddRange(currentText);
                newRects.AddRange(currentRectangles);
                
                // all paragraphs, which are not the last one, are missing the newline variants \r \n, which were split off, we need to set those back in.
                if (i < paragraphList.Count -1)
                {
                    //set zero width rectangles
                    newRects.Add(addedRect);
                    newText.Add('\r');
                    
                    newRects.Add(addedRect);
                    newText.Add('\n'); 
                }
            }
            
            return (new string(newText.ToArray()), newRects);
        }
        
        /// <summary>
        /// Creates a new rectangle based on the rectangle before it by removing the width.
        /// </summary>
        /// <param name="rect">The original rectangle.</param>
        /// <returns>A new rectangle placed at the right edge of the original, with the same Y coordinate and height, but with a width of 0.</returns>
        public static Rect GetNewRectangleBasedOnRectangleBefore(Rect rect)
        {
            return new Rect(rect.X + rect.Width, rect.Y, 0, rect.Height);
        }

        
        /// <summary>
        /// Removes consecutive spaces and their corresponding rectangles from the given text and rectangles.
        /// </summary>
        /// <param name="text">The input text.</param>
        /// <param name="rectangles">The list of rectangles corresponding to the text.</param>
        /// <returns>A tuple containing the processed text and the updated rectangles.</returns>
        /// <exception cref="ArgumentException">Thrown when the lengths of the texts are not identical.</exception>
        public static (string, List<Rect>) RemoveSpacesAndRectangle(string text, List<Rect> rectangles)
        {
            if (text.Length != rectangles.Count)
            {
                throw new ArgumentException("The length of the text and the number of rectangles must be identical.");
            }
            
            var paragraphList = SplitInParagraphs(text, rectangles);
            
            var newText = new List<char>();
            var newRect = new List<Rect>();
            Rect? currentRect = null;

            // remove space if multiple spaces are found, and collect the rectangles according to the mutliple spaces
            // used if SURROGATE_SPACES were used, and should be removed. Also changes the rectangles according to the input text
            //example: Do This -> Do_This , false rects, which needs to get combined to one rectangle, true rect->True rectangle with full text distance
            bool changed = false;
            for (int i = 0; i < text.Length; i++)
            {
                // Leading whitespace is dropped together with its rectangle. changed stays true,
                // so the first visible char that follows is preceded by one inserted space.
                if (i == 0)
                {
                    if (IsWhiteSpaceOrInvisibleCharacter(text[i]))
                    {
                        changed = true;
                        continue;
                    }
                    else
                    {
                        newText.Add(text[i]);
                        newRect.Add(rectangles[i]);
                    }
                }
                else if (IsWhiteSpaceOrInvisibleCharacter(text[i]) && changed)
                {
                    if (!currentRect.HasValue)
                    {
                        // A run of two or more whitespace chars is merged into one box by union.
                        // The box starts with the previous char's rectangle, which is the first
                        // whitespace or the char before it.
                        currentRect = CombineRectangles(rectangles[i - 1], rectangles[i]);
                    }
                    else
                    {
                        currentRect = CombineRectangles(currentRect.Value, rectangles[i]);
                    }
                    changed = true;
                    continue;
                }
                else if (IsWhiteSpaceOrInvisibleCharacter(text[i]) && !changed)
                {
                    changed = true;
                    continue;
                }
                else if (changed && IsLineBreak(text[i]))
                {
                    if (!currentRect.HasValue)
                    {
                        currentRect = CombineRectangles(rectangles[i - 1], rectangles[i]);
                    }
                    else
                    {
                        currentRect = CombineRectangles(currentRect.Value, rectangles[i]);
                    }
                    changed = false;
                    newText.Add(text[i]);
                    newRect.Add(currentRect.Value);
                }
                else if (!IsWhiteSpaceOrInvisibleCharacter(text[i]) && changed)
                {
                    // A whole whitespace run becomes a single ' '. Its box is the union of the
                    // run, or for a one-char run the rectangle of that char at i-1.
                    newText.Add(' ');
                    if (currentRect.HasValue)
                    {
                        newRect.Add(currentRect.Value);
                        currentRect = null;
                    }
                    else
                    {
                        newRect.Add(rectangles[i - 1]);
                    }
                    newText.Add(text[i]);
                    newRect.Add(rectangles[i]);
                    changed = false;
                }
                else if (!IsWhiteSpaceOrInvisibleCharacter(text[i]) && !changed)
                {
                    newRect.Add(rectangles[i]);
                    newText.Add(text[i]);
                    changed = false;
                }
            }

            // The output must keep one rectangle per char for later steps.
            if (newText.Count != newRect.Count)
            {
                throw new ArgumentException("The length of the resulting text and the number of resulting rectangles must be identical.");
            }

            return (new string(newText.ToArray()), newRect);
        }

        /// <summary>
        /// Checks if the given character is a line break character.
        /// </summary>
        /// <param name="c">The character to check.</param>
        /// <returns>True if the character is a line break, false otherwise.</returns>
        public static bool IsLineBreak(char c)
        {
            return (c == '\n' || c == '\r');
        }
        
        
        
        
        /// <summary>
        /// Checks if the given character is a whitespace character or an invisible character.
        /// </summary>
        /// <param name="c">The character to check.</param>
        /// <returns>True if the character is a whitespace or an invisible character, false otherwise.</returns>
        public static bool IsWhiteSpaceOrInvisibleCharacter(char c)
        {
            switch (c)
            {
                // Regular spaces and tabs
                case ' ':
                case '\t':
                // Control characters
                case >= '\x0001' and <= '\x0009': // SOH to HT
                case '\x000B': // VT
                case >= '\x000E' and <= '\x001F': // SO to US
                // Delete character
                case '\x007F':
                // Extended control characters
                case >= '\x0080' and <= '\x009F':
                // Zero Width Space (ZWSP)
                case '\u200B':
                // Byte Order Mark (BOM)
                case '\uFEFF':
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Combines two rectangles into a single rectangle that encompasses both.
        /// </summary>
        /// <param name="rect1">The first rectangle.</param>
        /// <param name="rect2">The second rectangle.</param>
        /// <returns>The combined rectangle encompassing both input rectangles.</returns>
        private static Rect CombineRectangles(Rect rect1, Rect rect2)
        {
            return Rect.Union(rect1, rect2);
        }

        /// <summary>
        /// Retrieves a subset of rectangles from the whole rectangles array, starting from the specified start index to the end index.
        /// </summary>
        /// <param name="start">The start index.</param>
        /// <param name="end">The end index.</param>
        /// <param name="rects">The whole rectangles array.</param>
        /// <returns>The rectangles within the specified range.</returns>
        private static Rect[] GetRects(int start, int end, Rect[] rects)
        {
            var rectangles = new Rect[end - start];
            for (int i = start; i < end; i++)
            {
                rectangles[i - start] = rects[i];
            }
            return rectangles;
        }
        
        
        /// <summary>
        /// Checks if the given rectangles are based on a surrogate character.
        /// </summary>
        /// <param name="rects">The array of rectangles.</param>
        /// <returns>True if the rectangles are based on a surrogate character, false otherwise.</returns>
        private static bool AreTheRectsBasedOnASurrogate(Rect[] rects)
        {
            if (rects.Length == 0)
            {
                return false;
            }

            // A width between 0.49 and 0.51 on the first box marks a placeholder. The run only
            // counts when the first box is such a placeholder and no later box is one.
            if (!(rects[0].Width >= 0.49) || !(rects[0].Width <= 0.51))
            {
                return false;
            }

            for (int i = 1; i < rects.Length; i++)
            {
                if (rects[i].Width >= 0.49 && rects[i].Width <= 0.51)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Changes the dimensions of the rectangles in the given array.
        /// </summary>
        /// <param name="rects">The array of rectangles.</param>
        /// <returns>An array of rectangles with adjusted dimensions.</returns>
        private static Rect[] ChangeTheRectangleDimensions(Rect[] rects)
        {
            if (rects.Length == 0)
            {
                return rects;
            }

            double fullWidth = 0;
            foreach (var rect in rects)
            {
                fullWidth += rect.Width;
            }

            // Spreads the total width evenly from the first X. Example: widths 0.5 and 9.5 give 5
            // each, at X and X+5. Y and height stay per rectangle.
            double newWidth = fullWidth / rects.Length;

            double beginningX = 0;

            Rect[] newRects = new Rect[rects.Length];
            for (int i = 0; i < rects.Length; i++)
            {
                if (i > 0)
                {
                    beginningX += newWidth;
                }
                else
                {
                    beginningX = rects[i].X;
                }

                newRects[i] = new Rect(beginningX, rects[i].Y, newWidth, rects[i].Height);
            }

            return newRects;
        }
        
        
        /// <summary>
        /// Changes the rectangles in an array of rectangles at a specific index with given changed ligature rectangles.
        /// </summary>
        /// <param name="originalRects">The original array of rectangles.</param>
        /// <param name="index">The index to change the rectangles at.</param>
        /// <param name="changedLigatureRects">The changed ligature rectangles to replace the original rectangles.</param>
        /// <returns>The modified array of rectangles.</returns>
        private static Rect[] ChangeTheRectsInListOnIndex(Rect[] originalRects, int index, Rect[] changedLigatureRects)
        {
            if (index < 0 || index >= originalRects.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            if (index + changedLigatureRects.Length > originalRects.Length)
            {
                throw new ArgumentException("changedLigatureRects exceeds the limits of originalRects.");
            }

            Rect[] newRects = new Rect[originalRects.Length];
            originalRects.CopyTo(newRects, 0);
            // Copies into a new array, so the caller must assign the result. The argument checks
            // mean the whole replacement always fits.
            for (int i = 0; i < changedLigatureRects.Length && (index + i) < originalRects.Length; i++)
            {
                newRects[index + i] = changedLigatureRects[i];
            }

            return newRects;
        }

        /// <summary>
        /// Finds ligatures in the text and changes the corresponding rectangles.
        /// </summary>
        /// <param name="page">The PDF model page.</param>
        public static void FindLigaturesAndChangeRectsAndText(PdfModelPage page)
        {
            Rect[] rects = page.CharacterRectangles;
            string text = page.Text;

            Dictionary<char, string> ligatureMap = new Dictionary<char, string>();
            ligatureMap.Add('\u01C7', "LJ");
            ligatureMap.Add('\u01C8', "Lj");
            ligatureMap.Add('\u01C9', "lj");
            ligatureMap.Add('\u01CA', "NJ");
            ligatureMap.Add('\u01CB', "Nj");
            ligatureMap.Add('\u01CC', "nj");
            ligatureMap.Add('\u0132', "IJ");
            ligatureMap.Add('\u0133', "ij");
            ligatureMap.Add('\uFB06', "st");
            
            List<string> multiCharLigatures = new List<string>();
            multiCharLigatures.Add("ff");
            multiCharLigatures.Add("Ff");
            multiCharLigatures.Add("fl");
            multiCharLigatures.Add("Fl");
            multiCharLigatures.Add("fi");
            multiCharLigatures.Add("Fi");
            multiCharLigatures.Add("ft");
            multiCharLigatures.Add("Ft");
            multiCharLigatures.Add("st");
            multiCharLigatures.Add("St");
            multiCharLigatures.Add("ffi");
            multiCharLigatures.Add("Ffi");
            multiCharLigatures.Add("ffl");
            multiCharLigatures.Add("Ffl");
            multiCharLigatures.Add("th");
            multiCharLigatures.Add("Th");
            multiCharLigatures.Add("tt");
            multiCharLigatures.Add("Tt");
            
            // Process multi-character ligatures.
            rects = ProcessMulticharLigatures(multiCharLigatures, text, rects);

            // Process single-character ligatures.
            text = ProcessSingleLigatures(ligatureMap, text, ref rects);

            // Change Rectangles for Surrogates if finding them
            rects = ChangeRectanglesForSurrogates(text, rects);
            
            page.Text = text;
            page.CharacterRectangles = rects;
        }

        /// <summary>
        /// Finds ligatures in the text and changes the corresponding rectangles.
        /// </summary>
        ///<param name="multiCharLigatures"></param>
        ///<param name="text"></param>
        ///<param name="rects"></param>
        private static Rect[] ProcessMulticharLigatures(List<string> multiCharLigatures, string text, Rect[] rects)
        {
            foreach (var multiCharLigature in multiCharLigatures)
            {
                // Every occurrence is found, including overlapping ones, because the search
                // restarts at ligatureStart+1. The text is not changed here, only the rectangles.
                int ligatureStart = text.IndexOf(multiCharLigature);
                while (ligatureStart != -1)
                {
                    var rectsOfLigature = GetRects(ligatureStart, ligatureStart + multiCharLigature.Length, rects);
                    if (AreTheRectsBasedOnASurrogate(rectsOfLigature))
                    {
                        Rect[] restructuredRects = ChangeTheRectangleDimensions(rectsOfLigature);
                        rects = ChangeTheRectsInListOnIndex(rects, ligatureStart, restructuredRects);
                    }

                    // Search for more occurrences of the ligature in the text.
                    ligatureStart = text.IndexOf(multiCharLigature, ligatureStart + 1);
                }
            }
            return rects;
        }
        
        
        /// <summary>
        /// Process single-character ligatures and change the corresponding rectangles and text.
        /// </summary>
        /// <param name="ligatureMap">The dictionary mapping ligatures to their replacements.</param>
        /// <param name="text">The text to process.</param>
        /// <param name="rects">The rectangles associated with the text.</param>
        private static string ProcessSingleLigatures(Dictionary<char, string> ligatureMap, string text, ref Rect[] rects)
        {
            foreach (var ligature in ligatureMap)
            {
                int index = text.IndexOf(ligature.Key);
                while (index != -1)
                {
                    // Replace the ligature in the text and rectangles.
                    var newText = ReplaceLigatureAtIndexWith(index, ligature.Value, text);
                    // One rectangle becomes Value.Length rectangles, so text and array both grow
                    // by Length-1. Text and rects are replaced together only when their lengths
                    // match, which keeps them aligned.
                    var newRects = ReplaceRectAtIndex(rects, index, ligature.Value.Length);

                    if (newText.Length == newRects.Length)
                    {
                        text = newText;
                        rects = newRects;
                    }

                    // Search for more occurrences of the ligature in the text.
                    index = text.IndexOf(ligature.Key, index + 1);
                }
            }

            return text;
        }
        
        
        /// <summary>
        /// Changes the rectangles for surrogates in the given text and rectangles.
        /// </summary>
        /// <param name="text">The text containing surrogates.</param>
        /// <param name="rects">The rectangles corresponding to the text.</param>
        /// <returns>The updated rectangles.</returns>
        private static Rect[] ChangeRectanglesForSurrogates(string text, Rect[] rects)
        {
            char high_start = '\uD800', high_end = '\uDBFF';
            char low_start = '\uDC00', low_end = '\uDFFF';

            // Stops at Length-2 because a pair needs two chars. A lone final high surrogate is
            // left as is.
            for (int i = 0; i < text.Length - 1; i++)
            {
                char charOne = text[i];
                char charTwo = text[i + 1];

                if (charOne >= high_start && charOne <= high_end
                                          && charTwo >= low_start && charTwo <= low_end)
                {
                    var surrogateRects = GetRects(i, i + 2, rects);
                    if (AreTheRectsBasedOnASurrogate(surrogateRects))
                    {
                        Rect[] restructuredRects = ChangeTheRectangleDimensions(surrogateRects);
                        rects = ChangeTheRectsInListOnIndex(rects, i, restructuredRects);
                    }

                    // Skips the low surrogate so a pair is never looked at twice.
                    i++;
                }
            }

            return rects;
        }
        
        
        /// <summary>
        /// Replaces the ligature at the specified index with the specified replacement.
        /// </summary>
        /// <param name="index">The index of the ligature.</param>
        /// <param name="replaceWith">The replacement for the ligature.</param>
        /// <param name="originalString">The original string.</param>
        /// <returns>The modified string with the ligature replaced.</returns>
        public static string ReplaceLigatureAtIndexWith(int index, string replaceWith, string originalString)
        {
            string newString = string.Empty;
            if (index >= 0 && index < originalString.Length)
            {
                string beforeIndex = originalString.Substring(0, index);
                // The result is empty when the index is out of range. The caller's length check
                // then rejects the change.
                string afterIndex = index + 1 < originalString.Length ? originalString.Substring(index + 1) : string.Empty;
                newString = beforeIndex + replaceWith + afterIndex;
            }
            return newString;
        }
        
        
        /// <summary>
        /// Replaces a rectangle at the specified index in the array with a specified number of new rectangles.
        /// </summary>
        /// <param name="originalArray">The original array of rectangles.</param>
        /// <param name="index">The index of the rectangle to be replaced.</param>
        /// <param name="numberOfNewRects">The number of new rectangles to insert.</param>
        /// <returns>The modified array of rectangles.</returns>
        public static Rect[] ReplaceRectAtIndex(Rect[] originalArray, int index, int numberOfNewRects)
        {
            if (index < 0 || index >= originalArray.Length)
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");

            if (numberOfNewRects <= 0)
                throw new ArgumentException("Number of new rectangles must be greater than 0.", nameof(numberOfNewRects));

            Rect[] newArray = new Rect[originalArray.Length - 1 + numberOfNewRects];

            Rect rectToReplace = originalArray[index];
            // Splits the width evenly. Example: width 12 into "LJ" gives two 6-wide boxes at X and
            // X+6.
            double offset = rectToReplace.Width / numberOfNewRects;

            Rect[] newRects = new Rect[numberOfNewRects];
            for (int i = 0; i < numberOfNewRects; i++)
            {
                newRects[i] = new Rect(rectToReplace.X + offset * Convert.ToDouble(i), rectToReplace.Y, offset,
                    rectToReplace.Height);
            }

            Array.Copy(originalArray, 0, newArray, 0, index); 
            Array.Copy(newRects, 0, newArray, index, newRects.Length); 
            Array.Copy(originalArray, index + 1, newArray, index + newRects.Length,
                originalArray.Length - index - 1);

            return newArray;
        }

        /// <summary>
        /// Combines grapheme clusters in the PDF model page by spanning a combined rectangle around the grapheme clusters.
        /// </summary>
        /// <param name="page">The PDF model page.</param>
        public static void CombineGraphemeClusters(PdfModelPage page)
        {
            Rect[] rects = page.CharacterRectangles;
            int start = 0;

            foreach (string grapheme in GetGraphemeClusters(page.Text))
            {
                int oldStart = start;
                start += grapheme.Length;

                // Create a new array of rectangles with the same length as the grapheme
                var tmpRectStorageArray = new Rect[grapheme.Length];

                // Only clusters of two or more UTF-16 chars are merged. Line-break clusters such
                // as CRLF are left alone so their rectangles keep their positions.
                if (grapheme.Length > 1 && !IsLineBreak(grapheme[0]))
                {
                    // Copy the rectangles within the start/end indices
                    Array.Copy(rects, oldStart, tmpRectStorageArray, 0, grapheme.Length);

                    // Create a combined rectangle
                    Rect combinedRect = new Rect(rects[oldStart].X, rects[oldStart].Y,
                        rects[oldStart + grapheme.Length - 1].Right - rects[oldStart].Left,
                        Math.Max(rects[oldStart].Height, rects[oldStart + grapheme.Length - 1].Height));

                    // Spans from the left of the first char to the right of the last char. The
                    // height is the larger of the first and last only, so taller middle chars are
                    // not counted.
                    Rect emptyRect = new Rect(combinedRect.X, combinedRect.Y, 0, combinedRect.Height);

                    // Set the rectangles in the page
                    for (int i = 0; i < grapheme.Length; i++)
                    {
                        // The first char of the cluster carries the whole cluster box and the
                        // others get zero-width boxes at its origin. The array length stays the
                        // same as the text length, so indices remain aligned.
                        page.CharacterRectangles[oldStart + i] = (i == 0) ? combinedRect : emptyRect;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the grapheme clusters from the specified text.
        /// </summary>
        /// <param name="text">The input text.</param>
        /// <returns>An enumerable collection of grapheme clusters.</returns>
        public static IEnumerable<string> GetGraphemeClusters(string text)
        {
            // Text elements follow .NET's grapheme segmentation, so surrogate pairs and
            // base-plus-combining sequences come back as one string.
            var enumerator = StringInfo.GetTextElementEnumerator(text);
            while (enumerator.MoveNext())
            {
                yield return (string)enumerator.Current;
            }
        }

        
        
        /// <summary>
        /// Processes the given text and rectangles based on the spatial information.
        /// </summary>
        /// <param name="processedText">The processed text.</param>
        /// <param name="processedRects">The processed rectangles.</param>
        /// <returns>A tuple containing the final text and the corresponding rectangles.</returns>
        public static (string, List<Rect>) ProcessTextBasedOnSpatialInformation(string processedText,
            List<Rect> processedRects)
        {
            var finalText = new StringBuilder();
            var rects = new List<Rect>();

            for (int i = 0; i < processedText.Length; i++)
            {
                finalText.Append(processedText[i]);
                rects.Add(processedRects[i]);

                if (i < processedText.Length - 1)
                {
                    var currentRect = processedRects[i];

                    // Check for new line based on rectangles with different space due to \n added
                    if (processedRects[i + 1].Y - currentRect.Y >= (2 * currentRect.Height) && processedText[i] != '\n' && processedText[i] != '\r')
                    {
                        // Inserts a CRLF where the next character sits at least two of the current
                        // heights lower, as an unmarked paragraph gap. Example: Y 100, height 10,
                        // next Y 125 gives 25 >= 20, so a break goes in. Existing CR or LF
                        // characters never trigger it.
                        finalText.Append("\r\n"); // Add line break
                        // Add empty rectangles
                        double newY = currentRect.Y + currentRect.Height;
                        // Two placeholder rectangles keep the text and rectangle lists the same
                        // length, one for the CR and one for the LF. They are 0.5 wide and stacked
                        // one height apart below the current character.
                        rects.Add(new Rect(currentRect.X, newY, 0.5, currentRect.Height));
                        rects.Add(new Rect(currentRect.X, (newY + currentRect.Height), 0.5, currentRect.Height));
                    }
                }
            }

            return (finalText.ToString(), rects);
        }
    }
