// Stand-in for the Foxit PDF SDK's text page (foxit.pdf.TextPage), written from part 108's callers:
// a page's characters in reading order and a rectangle for each. The characters and their boxes are
// read from the file by PdfPig; like a text engine, it adds a line break between lines and a space
// between words set apart without one, and these added characters have no rectangle.
using System;
using System.Collections.Generic;
using System.Text;
using foxit.common.fxcrt;

namespace foxit.pdf
{
    /// <summary>
    /// The text of one page, character by character.
    /// </summary>
    public class TextPage : IDisposable
    {
        private readonly StringBuilder Text = new StringBuilder();
        /// <summary>
        /// Box of each character of <see cref="Text"/>; null for an added character.
        /// </summary>
        private readonly List<RectF> Boxes = new List<RectF>();
        /// <summary>
        /// Rectangles found by the last <see cref="GetTextRectCount"/>.
        /// </summary>
        private readonly List<RectF> Rects = new List<RectF>();

        /// <summary>
        /// Reads the text of the page.
        /// </summary>
        public TextPage(PDFPage page, int flags)
        {
            UglyToad.PdfPig.Content.Letter previous = null;
            foreach (var letter in page.Content.Letters)
            {
                if (previous != null)
                {
                    var size = Math.Max(Math.Max(previous.PointSize, letter.PointSize), 1);
                    if (Math.Abs(letter.StartBaseLine.Y - previous.StartBaseLine.Y) > size / 2
                        || letter.StartBaseLine.X < previous.StartBaseLine.X)
                    {
                        Add("\r\n", null);
                    }
                    else if (letter.StartBaseLine.X - previous.EndBaseLine.X > size / 4
                        && !string.IsNullOrWhiteSpace(previous.Value) && !string.IsNullOrWhiteSpace(letter.Value))
                    {
                        Add(" ", null);
                    }
                }
                Add(letter.Value, PDFPage.ToRectF(letter.BoundingBox));
                previous = letter;
            }
        }

        private void Add(string value, RectF box)
        {
            foreach (var c in value)
            {
                Text.Append(c);
                Boxes.Add(box);
            }
        }

        /// <summary>
        /// Number of characters.
        /// </summary>
        public int GetCharCount()
        {
            return Text.Length;
        }

        /// <summary>
        /// The characters from the index on, or null when the range is outside the text.
        /// </summary>
        public string GetChars(int start, int count)
        {
            if (start < 0 || count < 0 || start + count > Text.Length)
            {
                return null;
            }
            return Text.ToString(start, count);
        }

        /// <summary>
        /// Counts the rectangles of the characters in the range, which <see cref="GetTextRect"/>
        /// then returns; added characters have none.
        /// </summary>
        public int GetTextRectCount(int start, int count)
        {
            Rects.Clear();
            for (var i = Math.Max(start, 0); i < Math.Min(start + count, Boxes.Count); i++)
            {
                if (Boxes[i] != null)
                {
                    Rects.Add(Boxes[i]);
                }
            }
            return Rects.Count;
        }

        /// <summary>
        /// The rectangle at the index among those of the last <see cref="GetTextRectCount"/>, in PDF
        /// page space.
        /// </summary>
        public RectF GetTextRect(int index)
        {
            var r = Rects[index];
            return new RectF(r.left, r.bottom, r.right, r.top);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
        }
    }
}
