/*
 * Describes one page character with its rectangle and character-class flags, and chains characters
 * in creation order by passing the previous instance to the constructor.
 */
using System;
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
    public class PdfCharacterInfo
    {
        public int ZeroBasedIndex { get; }
        public Rect Rectangle { get; set; }
        public bool Validity { get; internal set; }
        public char Character { get; }
        public PdfCharacterInfo Previous { get; private set; }
        public PdfCharacterInfo Next { get; private set; }

        public bool IsWhiteSpace { get; }
        public bool IsControl { get; }
        public bool IsPunctuation { get; }
        public bool IsSymbol { get; }
        public bool IsVisibleCharacter { get; }
        /// <summary>
        /// Set by the line builder when this character's height differs from a recent one by more
        /// than a factor of three.
        /// </summary>
        public bool IsExtraLarge { get; set; }
        public Line Line { get; set; }

        public PdfCharacterInfo(PdfCharacterInfo previous, int index, Rect rectangle, bool validity, char character)
        {
            ZeroBasedIndex = index;
            Rectangle = rectangle;
            Validity = validity;
            Character = character;
            Previous = previous;
            if (previous != null)
            {
                // This is the only place Next is filled, so the last character keeps Next null.
                previous.Next = this;
            }
            IsWhiteSpace = char.IsWhiteSpace(character);
            IsControl = char.IsControl(character);
            IsPunctuation = char.IsPunctuation(character);
            IsSymbol = char.IsSymbol(character);
            // Fixed at construction: punctuation and symbols count as visible, and a later change
            // to Validity does not update this flag.
            IsVisibleCharacter = Validity && !IsWhiteSpace && !IsControl;
        }
    }
}
