/*
 * Represents one PDF page as text, one rectangle per text character and a set of image rectangles.
 * The constructor pairs each rectangle with the character at the same position, builds the linked
 * PdfCharacterInfo chain, marks each rectangle valid by a minimum size along the reading
 * direction, and shrinks rectangles that fully contain a neighbour. Selection, hit testing,
 * navigation and line queries go to a LayoutPolicy that LineLayoutBuilder builds on first use and
 * that is then cached. Text accessors are one-based and inclusive while rectangle accessors are
 * zero-based, and AbsolutePageRange maps page-local indices to a document-wide offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using System.Collections.ObjectModel;
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
    public class PdfModelPage
    {
        public enum RotationSegment : ushort
        {
            Deg0,
            Deg90,
            Deg180,
            Deg270
        }

        public IReadOnlyCollection<TextBlock> TextBlocks { get; set; }
        public int Number { get; set; }
        public string Text { get; set; } = string.Empty;

        public int TextLength
        {
            get => Text?.Length ?? 0;
        }

        public Rect Bounds { get; private set; }
        /// <summary>
        /// Start is the document-wide offset of this page's first character; length is Text.Length,
        /// or 0 when Text is null.
        /// </summary>
        public Range AbsolutePageRange { get; private set; }
        public RotationSegment Rotation { get; private set; }

        /// <summary>
        /// Cache behind Layout; while it is null the next access rebuilds the layout from the
        /// current rectangles.
        /// </summary>
        public LayoutPolicy _LayoutPolicy;
        /// <summary>
        /// Reset to false at the start of each GetText(bool) call and set only on its optimize
        /// path.
        /// </summary>
        private bool TextOptimizationPerformed;

        /// <summary>
        /// CheckAndReplaceNonCharacters writes this into every code unit of a noncharacter.
        /// </summary>
        private const char ReplacementCharacter = '�';
        public const char NonCharacterReplacement = '�';

        /// <summary>
        /// Text blocks are regenerated only when a replacement happened. Replacement keeps the
        /// length, so Text stays aligned with CharacterRectangles. Empty text returns false. A
        /// qualifying high surrogate at the very end of Text makes AmountOfNonCharacterCodePoints
        /// throw, and the exception passes through this method.
        /// </summary>
        public bool CheckAndFixCharacterIssues()
        {
            if (TextLength > 0)
            {
                bool changed = false;
                string replaced = PdfModelPage.CheckAndReplaceNonCharacters(Text, out changed);
                if (changed)
                {
                    Text = replaced;
                }

                if (changed)
                {
                    PdfOptimizationUtility.GenerateTextBlocks(this);
                }
                return changed;
            }
            return false;
        }

        public int? GetFirstVisibleIndex()
        {
            return Layout.GetFirstVisibleIndex();
        }

        public int? GetLastVisibleIndex()
        {
            return Layout.GetLastVisibleIndex();
        }

        /// <summary>
        /// Built on first access, so any layout query triggers line grouping once. Later changes to
        /// rectangles or CharacterInfos are not picked up unless _LayoutPolicy is set back to null.
        /// </summary>
        public LayoutPolicy Layout
        {
            get
            {
                if (_LayoutPolicy == null)
                {
                    LineLayoutBuilder layoutBuilder = new LineLayoutBuilder(this);
                    _LayoutPolicy = layoutBuilder.CreateLayout();
                }
                return _LayoutPolicy;
            }
        }

        public Line GetFirstLine()
        {
            return Layout.GetFirstLine();
        }

        public Line GetLastLine()
        {
            return Layout.GetLastLine();
        }

        public Rect[] CharacterRectangles { get; set; }
        public PdfCharacterInfo[] CharacterInfos { get; set; }
        public Rect[] ImageRectangles { get; }

        /// <summary>
        /// The empty collection that the constructor assigns counts as not initialized.
        /// </summary>
        public bool TextBlocksAreInitialized => TextBlocks != null && TextBlocks.Count > 0;

        public void InitializeTextBlocks(IReadOnlyCollection<TextBlock> textBlocks)
        {
            TextBlocks = textBlocks;
        }

        /// <summary>
        /// When Text is not null it must be at least as long as characterRectangles, because the
        /// character for rectangle i is read from Text[i]. With null text every character becomes a
        /// space. characterRectangles must not be null, since its Length is read.
        /// </summary>
        public PdfModelPage(int number, Rect bounds, RotationSegment rotationSegment, string text, Rect[] characterRectangles, Rect[] imageRectangles, int absoluteStartIndex = 0)
        {
            TextBlocks = new ReadOnlyCollection<TextBlock>(new List<TextBlock>());
            Number = number;
            Bounds = bounds;
            Rotation = rotationSegment;
            Text = text;
            CharacterRectangles = characterRectangles;
            ImageRectangles = imageRectangles;
            if (Text == null)
            {
                AbsolutePageRange = Range.StartLength(absoluteStartIndex, 0);
            }
            else
            {
                AbsolutePageRange = Range.StartLength(absoluteStartIndex, Text.Length);
            }

            // Each new PdfCharacterInfo links itself to the previous one, giving a chain in
            // rectangle order.
            CharacterInfos = new PdfCharacterInfo[CharacterRectangles.Length];
            PdfCharacterInfo previous = null;
            for (int i = 0; i < CharacterRectangles.Length; i++)
            {
                var rect = CharacterRectangles[i];
                bool valid = HasValidRectangleForCharacter(rect);
                char character = ' ';
                if (Text != null)
                {
                    character = Text[i];
                }
                CharacterInfos[i] = new PdfCharacterInfo(previous, i, rect, valid, character);
                previous = CharacterInfos[i];
            }
            // This must run after the chain exists, because it compares only characters already
            // marked valid.
            LookForCharEater();
        }

        /// <summary>
        /// Rebuilds the chain from the current rectangles and Text as new objects. IsExtraLarge and
        /// Line set on the old objects are lost, and LookForCharEater is not run again.
        /// </summary>
        public void RefreshCharacterInfos()
        {
            CharacterInfos = new PdfCharacterInfo[CharacterRectangles.Length];
            PdfCharacterInfo previous = null;
            for (int i = 0; i < CharacterRectangles.Length; i++)
            {
                var rect = CharacterRectangles[i];
                bool valid = HasValidRectangleForCharacter(rect);
                char character = ' ';
                if (Text != null)
                {
                    character = Text[i];
                }
                CharacterInfos[i] = new PdfCharacterInfo(previous, i, rect, valid, character);
                previous = CharacterInfos[i];
            }
        }

        /// <summary>
        /// Call after the text or the page's position in the document changes, so that ToLocalIndex
        /// and ToAbsoluteIndex use the new start.
        /// </summary>
        public void UpdatePageRange(int absoluteStartIndex = 0)
        {
            if (Text == null)
            {
                AbsolutePageRange = Range.StartLength(absoluteStartIndex, 0);
            }
            else
            {
                AbsolutePageRange = Range.StartLength(absoluteStartIndex, Text.Length);
            }
        }

        /// <summary>
        /// Pages turned by 90 or 270 degrees measure validity on height and all others on width,
        /// both against the 0.1 threshold.
        /// </summary>
        private bool HasValidRectangleForCharacter(Rect rect)
        {
            if ((Rotation == RotationSegment.Deg90) || (Rotation == RotationSegment.Deg270))
            {
                return LineLayoutBuilder.HasMinumumHeightForCharacter(rect);
            }
            return LineLayoutBuilder.HasMinumumWidthForCharacter(rect);
        }

        // Enthält ein Zeichenrechteck das Rechteck des benachbarten gültigen Zeichens vollständig, wird das umfassende Rechteck auf eine minimale Größe reduziert.
        private void LookForCharEater()
        {
            // Compares each valid character with the previous valid one. A swallowing rectangle
            // shrinks to 0.5 by 0.5, which is still above the 0.1 threshold, so that character
            // stays valid.
            Rect? previousRect = null;
            int previousIndex = 0;
            for (int i = 0; i < CharacterRectangles.Length; i++)
            {
                if (!CharacterInfos[i].Validity)
                    continue;

                var currentRect = CharacterRectangles[i];
                if (previousRect != null)
                {
                    if (previousRect.Value.Contains(currentRect))
                    {
                        // An earlier rectangle that contains the next one is reduced at its own
                        // Location.
                        UpdateCharacterRectangle(previousIndex, new Rect(previousRect.Value.Location, new Size(0.5, 0.5)));
                    }
                    else if (currentRect.Contains(previousRect.Value))
                    {
                        // A later rectangle that contains the previous one is reduced so that it
                        // ends at its original BottomRight.
                        UpdateCharacterRectangle(i, new Rect(currentRect.BottomRight - new Vector(0.5, 0.5), new Size(0.5, 0.5)));
                    }
                }
                previousRect = currentRect;
                previousIndex = i;
            }
        }

        /// <summary>
        /// Takes a zero-based index and keeps the rectangle array and the character info in step
        /// while recomputing Validity; IsVisibleCharacter on the info is not recomputed.
        /// </summary>
        internal void UpdateCharacterRectangle(int zeroBasedIndex, Rect newRectangle)
        {
            CharacterRectangles[zeroBasedIndex] = newRectangle;
            var characterInfo = CharacterInfos[zeroBasedIndex];
            characterInfo.Rectangle = newRectangle;
            characterInfo.Validity = HasValidRectangleForCharacter(newRectangle);
        }

        /// <summary>
        /// One-based: index 1 checks CharacterInfos[0], and 0 or any value past the count returns
        /// false instead of throwing.
        /// </summary>
        public bool IsCharacterAtIndexValid(int characterIndex)
        {
            if (characterIndex < 1 || characterIndex > CharacterInfos.Length)
            {
                return false;
            }
            return CharacterInfos[characterIndex - 1].Validity;
        }

        /// <summary>
        /// Zero-based, unlike IsCharacterAtIndexValid; an index past the end fails in the array
        /// access.
        /// </summary>
        public Rect GetCharacterRectangle(int index)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index), StringExtensions.NlsNeutral("The character index must be greater or equal than zero"));
            }
            return CharacterRectangles[index];
        }

        public Rect[] GetSelectionRectangles(int start, int end)
        {
            return Layout.GetSelectionRectangles(start, end);
        }

        public Rect? GetCaretSelectionRectangle(int start)
        {
            return Layout.GetCaretSelectionRectangle(start);
        }

        /// <summary>
        /// When the layout returns no rectangle, the result is the default Rect.
        /// </summary>
        public Rect GetCharacterSelectionRectangle(int index)
        {
            return GetSelectionRectangles(index, index).FirstOrDefault();
        }

        /// <summary>
        /// Selection runs from index to the end of the text; like GetSelectionRectanglesTo, it uses
        /// one-based positions.
        /// </summary>
        public Rect[] GetSelectionRectanglesFrom(int index)
        {
            return GetSelectionRectangles(index, TextLength);
        }

        public Rect[] GetSelectionRectanglesTo(int index)
        {
            return GetSelectionRectangles(1, index);
        }

        public Rect[] GetSelectionRectangles()
        {
            return Layout.GetSelectionRectangles();
        }

        public int? GetIndex(Rect rect)
        {
            return Layout.GetIndex(rect);
        }

        public int? GetIndex(double x, double y, double tolerance, out bool isBehind)
        {
            return Layout.GetIndex(x, y, tolerance, out isBehind);
        }

        public int ValidateTextStart(int index)
        {
            return Layout.ValidateTextStart(index);
        }

        public int ValidateTextEnd(int index)
        {
            return Layout.ValidateTextEnd(index);
        }

        public int? GetIndexLineBefore(int index, double horizontalPosition)
        {
            return Layout.GetIndexLineBefore(index, horizontalPosition);
        }

        public int? GetIndexLineNext(int index, double horizontalPosition)
        {
            return Layout.GetIndexLineNext(index, horizontalPosition);
        }

        /// <summary>
        /// The right-word result is passed through ValidateTextEnd, while the left-word result
        /// below is returned unchanged.
        /// </summary>
        public int? GetIndexRightWord(int index)
        {
            int? ret = Layout.GetIndexRightWord(index);
            if (ret == null)
                return null;
            return ValidateTextEnd(ret.Value);
        }

        public int? GetIndexLeftWord(int index)
        {
            int? ret = Layout.GetIndexLeftWord(index);
            return ret;
        }

        /// <summary>
        /// FirstOrDefault over a Rect array yields a default Rect, not null, when no image contains
        /// the point, and that value is what is returned.
        /// </summary>
        public Rect? GetImageRectangle(double x, double y)
        {
            var pnt = new Point(x, y);
            return ImageRectangles.FirstOrDefault(rect => rect.Contains(pnt));
        }

        /// <summary>
        /// With a page start of 1000, absolute 1005 gives local 5; ToAbsoluteIndex is the inverse.
        /// </summary>
        public int ToLocalIndex(int absoluteIndex)
        {
            return absoluteIndex - AbsolutePageRange.Start;
        }

        public int ToAbsoluteIndex(int localIndex)
        {
            return AbsolutePageRange.Start + localIndex;
        }

        /// <summary>
        /// Takes a one-based inclusive range in either order and clamps it to the text. From 5 to 3
        /// on a 10-character text gives Substring(2, 3), which is characters 3..5. A range entirely
        /// below 1 gives an empty string. A range entirely past the end clamps both ends to the
        /// last character and returns that character.
        /// </summary>
        public string GetText(int from, int to)
        {
            int atLeast = Math.Min(from, to);
            int atLeast2 = Math.Max(from, to);
            if (atLeast < 1)
            {
                atLeast = 1;
            }
            if (atLeast2 < atLeast)
            {
                return string.Empty;
            }
            if (TextLength == 0)
            {
                return string.Empty;
            }
            atLeast = atLeast.AtLeast(1).AtMost(TextLength);
            atLeast2 = atLeast2.AtLeast(1).AtMost(TextLength);
            return Text.Substring(atLeast - 1, (atLeast2 - atLeast + 1));
        }

        /// <summary>
        /// With optimize, paragraphs are counted before and after text blocks are generated, and
        /// generation happens only if none exist yet. The two counts and the rectangle count then
        /// set TextOptimizationPerformed. Text is returned in every case.
        /// </summary>
        public string GetText(bool optimize = true)
        {
            TextOptimizationPerformed = false;
            if (optimize)
            {
                int paragraphs = PdfOptimizationUtility.GetNumberOfParagraphs(Text);
                if (!TextBlocksAreInitialized)
                {
                    PdfOptimizationUtility.GenerateTextBlocks(this);
                }
                int newParagraphs = PdfOptimizationUtility.GetNumberOfParagraphs(Text);
                TextOptimizationPerformed = PdfOptimizationUtility.IsTextOptimizationNecessary(paragraphs, newParagraphs, 10, 500, CharacterRectangles.Length);
            }
            return Text;
        }

        /// <summary>
        /// This reads Text.Length directly instead of TextLength, so Text must not be null here.
        /// </summary>
        public string GetTextFrom(int from)
        {
            return GetText(from, Text.Length);
        }

        public string GetTextTo(int to)
        {
            return GetText(1, to);
        }

        public Line GetLineCharacter(int characterIndex)
        {
            return Layout.GetLineForCharacterIndex(characterIndex);
        }

        /// <summary>
        /// Flips the vertical axis using the page height: with a height of 842, y 100 becomes 742,
        /// and x is unchanged.
        /// </summary>
        public Point PageToLogical(Point p)
        {
            return new Point(p.X, Bounds.Height - p.Y);
        }

        // Diese Routine erzeugt einen Ersetzungsstring und ersetzt ungültige Non Characters durch 
        // das Ersetzungszeichen '�';
        public static string CheckAndReplaceNonCharacters(string charCodePoints, out bool hasReplacements)
        {
            // Null or empty input is returned as it is, with no replacements reported.
            if (string.IsNullOrEmpty(charCodePoints))
            {
                hasReplacements = false;
                return charCodePoints;
            }

            // The copy is made only on the first hit, so unchanged input returns the same string
            // instance.
            char[] result = null;
            int i = 0;
            while(i < charCodePoints.Length)
            {
                int amount = PdfModelPage.AmountOfNonCharacterCodePoints(charCodePoints, i);
                if (amount > 0)
                {
                    if (result == null)
                    {
                        result = charCodePoints.ToArray();
                    }

                    int end = i + amount - 1;
                    for (int j = i; j <= end; j++)
                    {
                        result[j] = ReplacementCharacter;
                    }
                }
                // Advances one code unit even after a two-unit match; the low surrogate examined
                // next matches no case and stays replaced.
                i++;
            }
            hasReplacements = (result != null);
            if (!hasReplacements)
            {
                return charCodePoints;
            }
            return new string(result);
        }

        // From http://www.unicode.org/faq/private_use.html#nonchar4
        //UTF-8 EF B7 90..EF B7 AF | ﷐..﷯  | U+FDD0..U+FDEF      | noncharacter (contains the gaps of the preceding range) |
        //UTF-8 EF BF BE..EF BF BF | ￾..￿  | U+FFFE..U+FFFF      | noncharacter (contains the gaps of the preceding range) |
        //UTF-8 F0 9F BF BE..F0 9F BF BF | 	🿾..🿿  | U+1FFFE..U+1FFFFF   | noncharacter                                            |
        //UTF-8 F0 AF BF BE..F0 AF BF BF | 𯿾..𯿿 | U+2FFFE..U+2FFFFF   | noncharacter                                            |
        //UTF-8 F0 BF BF BE..F0 BF BF BF | 𿿾..𿿿 | U+3FFFE..U+3FFFFF   | noncharacter                                            |
        //UTF-8 F1 8F BF BE..F1 8F BF BF | 񏿾..񏿿 | U+4FFFE..U+4FFFFF   | noncharacter                                            |
        //UTF-8 F1 9F BF BE..F1 9F BF BF | 񟿾..񟿿 | U+5FFFE..U+5FFFFF   | noncharacter                                            |
        //UTF-8 F1 AF BF BE..F1 AF BF BF | 񯿾..񯿿 | U+6FFFE..U+6FFFFF   | noncharacter                                            |
        //UTF-8 F1 BF BF BE..F1 BF BF BF | 񿿾..񿿿 | U+7FFFE..U+7FFFFF   | noncharacter                                            |
        //UTF-8 F2 8F BF BE..F2 8F BF BF | 򏿾..򏿿 | U+8FFFE..U+8FFFFF   | noncharacter                                            |
        //UTF-8 F2 9F BF BE..F2 9F BF BF | 򟿾..򟿿 | U+9FFFE..U+9FFFFF   | noncharacter                                            |
        //UTF-8 F2 AF BF BE..F2 AF BF BF | 򯿾..򯿿 | U+AFFFE..U+AFFFFF   | noncharacter                                            |
        //UTF-8 F2 BF BF BE..F2 BF BF BF | 򿿾..򿿿 | U+BFFFE..U+BFFFFF   | noncharacter                                            |
        //UTF-8 F3 8F BF BE..F3 8F BF BF | 󏿾..󏿿 | U+CFFFE..U+CFFFFF   | noncharacter                                            |
        //UTF-8 F3 9F BF BE..F3 9F BF BF | 󟿾..󟿿 | U+DFFFE..U+DFFFFF   | noncharacter                                            |
        //UTF-8 F3 AF BF BE..F3 AF BF BF | 󯿾..󯿿 | U+EFFFE..U+EFFFFF   | noncharacter                                            |
        //UTF-8 F3 BF BF BE..F3 BF BF BF | 󿿾..󿿿 | U+FFFFE..U+FFFFFF   | noncharacter                                            |
        //UTF-8 F4 8F BF BE..F4 8F BF BF | 􏿾..􏿿 | U+10FFFE..U+10FFFF | noncharacter                                            |
        // 
        // From http://www.unicode.org/versions/Unicode9.0.0/ch23.pdf Page 908
        // Table 23-3
        public static int AmountOfNonCharacterCodePoints(string source, int startIndex)
        {
            // Returns how many UTF-16 units starting at startIndex form a noncharacter: 1, 2 or 0.
            // Empty input or an index past the end gives 0.
            if (string.IsNullOrEmpty(source) || (startIndex >= source.Length))
            {
                return 0;
            }

            char letter = source[startIndex];
            // BMP noncharacters U+FDD0..U+FDEF and U+FFFE..U+FFFF each take one unit.
            if ((letter >= 0xFDD0) && (letter <= 0xFDEF))
            {
                return 1;
            }
            if ((letter >= 0xFFFE) && (letter <= 0xFFFF))
            {
                return 1;
            }
            // These high surrogates start the code points ending in FFFE or FFFF in planes 1 to 16
            // when a low surrogate DFFE or DFFF follows; for example, D83F DFFE is U+1FFFE.
            switch (letter)
            {
                case (char)0xD83F:
                case (char)0xD87F:
                case (char)0xD8BF:
                case (char)0xD8FF:
                case (char)0xD93F:
                case (char)0xD97F:
                case (char)0xD9BF:
                case (char)0xD9FF:
                case (char)0xDA3F:
                case (char)0xDA7F:
                case (char)0xDABF:
                case (char)0xDAFF:
                case (char)0xDB3F:
                case (char)0xDB7F:
                case (char)0xDBBF:
                case (char)0xDBFF:
                    {
                        // A qualifying high surrogate in the last position throws instead of
                        // returning 0.
                        if (startIndex + 1 >= source.Length)
                        {
                            throw new IndexOutOfRangeException(StringExtensions.NlsNeutral("High Surrogate without Low."));
                        }
                        char oneMore = source[startIndex + 1];
                        if ((oneMore >= 0xDFFE) && (oneMore <= 0xDFFF))
                        {
                            return 2;
                        }
                    }
                    // Any other following unit falls through to 0.
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Appends a header with the page number and bounds, then the layout's own report, which
        /// builds the layout first if it is not cached.
        /// </summary>
        public void Debug_GetClusterReport(StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine(string.Format(StringExtensions.NlsNeutral(" ########## Page {0} ({1}) ##########"), Number, Bounds));
            Layout.Debug_GetClusterReport(sb);
        }
    }
}
