/*
 * Records a matched span inside a container. It keeps the span's range relative to the container
 * and an absolute range computed once in the constructor from the container's start offset.
 * Content defaults to the matching substring of the container's text when none is passed.
 */
using System;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public class TextMatch : ITextMatch
    {
        #region Constructors
        public TextMatch(ITextContainer textContainer, Range matchRange, string content = null)
        {
            ParentContainer = textContainer;
            // Example: a container range starting at 20 and a match of start 5, length 3 give an
            // absolute range of start 25, length 3.
            AbsoluteRange = Range.StartLength(textContainer.RangeInsideContainer.Start + matchRange.Start,
                matchRange.Length);

            RangeInsideContainer = matchRange;
            // A supplied content is stored without checking that it matches the range.
            Content = content ?? textContainer.Content.Substring(matchRange.Start, matchRange.Length);
        }
        #endregion // Constructors

        #region ITextMatch Members
        public ITextContainer ParentContainer { get; private set; }


        public Range RangeInsideContainer { get; private set; }

        public Range AbsoluteRange { get; }

        public string Content { get; protected set; }

        public int Index { get; set; }

        #endregion // ITextMatch Members

        #region Methods
        public void ResetLocationForExactMatch()
        {
            // Moves the relative range to start at 0 with the same length. AbsoluteRange and
            // Content keep their constructor values.
            RangeInsideContainer = 0.RangeWithLength(RangeInsideContainer.Length);
        }
        #endregion // Methods
    }
}
