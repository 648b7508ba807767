using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    //
    // Summary:
	//        This class is a char grid analyzer which helps to identify the words in a pdf. It calculates dimensions and sort the
	//        chars grid and pass it to the SortedCharacterRectanglesWithIndices property.
    public class PdfStructureAnalyser
    {
        /// <summary>
        /// Keys are 1-based positions of each box in page.CharacterRectangles and are never
        /// renumbered by sorting.
        /// </summary>
        private readonly List<KeyValuePair<int, Rect>> characterRectanglesWithIndex = new List<KeyValuePair<int, Rect>>();
        private readonly TextEnumerationType enumerationType;
        private readonly PdfModelPage page;
        /// <summary>
        /// Truncated to int; set to 1 when the page has no boxes or all of them lie at negative
        /// coordinates.
        /// </summary>
        private readonly int maxX;
        private readonly int maxY;
        private readonly IOrderedEnumerable<KeyValuePair<int, Rect>> sortedCharacterRectanglesWithIndex;


        //
        // Summary:
        //        Initializes a new instance of the Atlasti.Common.Pdf.Model.PdfStructureAnalyser class.
        //
        // Parameters:
        //    enumerationType:
        //        The text reading order pattern.
        //
        //    page:
        //        The model representing a pdf page.
        public PdfStructureAnalyser(TextEnumerationType enumerationType, PdfModelPage page)
        {
            this.enumerationType = enumerationType;
            this.page = page;
            // Must run before the index list is built, because maxX and maxY are readonly and can
            // only be assigned in the constructor.
            GetMaxDimensions(this.page.CharacterRectangles, out maxX, out maxY);

            GenerateCharacterRectanglesWithIndex();
            // The query is deferred, so each enumeration re-sorts the current content of
            // characterRectanglesWithIndex.
            sortedCharacterRectanglesWithIndex = SortCharacterRectangles(characterRectanglesWithIndex);

        }


        //
        // Summary:
        //        Gets the sorted character rectangles with index.
        //
        // Returns:
        //        Returns the sorted character rectangles with index.
        public IOrderedEnumerable<KeyValuePair<int, Rect>>
	        SortedCharacterRectanglesWithIndices => sortedCharacterRectanglesWithIndex;

        /// <summary>
        /// Orders by left edge X, then by Y. OrderBy is stable, so boxes with equal X and Y keep
        /// their original index order.
        /// </summary>
        IOrderedEnumerable<KeyValuePair<int, Rect>> SortCharacterRectangles(
	        List<KeyValuePair<int, Rect>> characterRectanglesWithIndex)
        {
            var characterRectanglesWithIndexSortedByX = from element in characterRectanglesWithIndex
                orderby element.Value.X, element.Value.Y
                    select element;
            return characterRectanglesWithIndexSortedByX;
        }


        private void GenerateCharacterRectanglesWithIndex()
        {
            characterRectanglesWithIndex.Clear();
            // Starts at 1, so the first box gets key 1 and a page with n boxes gets keys 1..n.
            var count = 1;
            foreach (var characterRectangle in page.CharacterRectangles)
            {
                var kv = new KeyValuePair<int, Rect>(count,characterRectangle);
                count++;
                characterRectanglesWithIndex.Add(kv);
            }
        }

        private void GetMaxDimensions(IReadOnlyList<Rect> characterRectangles, out int maxX, out int maxY)
        {
            // Starting at MinValue means an empty list leaves both values negative, and the clamp
            // below then turns them into 1.
            maxX = Int32.MinValue;
            maxY = Int32.MinValue;

            foreach (var characterRectangle in characterRectangles)
            {
                if (characterRectangle.X > maxX)
                {
                    // The cast truncates toward zero, so 12.9 becomes 12, while later comparisons
                    // still use the fractional X.
                    maxX = (int)characterRectangle.X;
                }

                if (characterRectangle.Y > maxY)
                {
                    maxY = (int)characterRectangle.Y;
                }
            }

            // This also turns a maximum such as -5 into 1, not only the empty case.
            if (maxX < 0)
            {
                maxX = 1;
            }

            if (maxY < 0)
            {
                maxY = 1;
            }
        }
    }
}
