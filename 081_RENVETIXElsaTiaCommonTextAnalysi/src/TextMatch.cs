namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// Represents a matched text within an <see cref="ITextContainer"/>, encapsulating information such as the <see cref="ParentContainer"/>, <see cref="RangeInsideContainer"/>, and <see cref="Content"/> of the match.
    /// </summary>
    public class TextMatch : ITextMatch
    {
        /// <inheritdoc/>
        public ITextContainer ParentContainer { get; private set; }

        /// <inheritdoc/>
        public Range RangeInsideContainer { get; private set; }

        /// <inheritdoc/>
        public Range AbsoluteRange { get; }

        /// <inheritdoc/>
        public string Content { get; protected set; }

        /// <inheritdoc/>
        public int Index { get; set; }

        /// <summary>
        /// Initializes a new instance of a <see cref="TextMatch"/> object.
        /// </summary>
        /// <param name="textContainer">The <see cref="ITextContainer"/> containing the match.</param>
        /// <param name="matchRange">The <see cref="Range"/> of the match relative to the <paramref name="textContainer"/>.</param>
        /// <param name="content">If the <paramref name="content"/> is not given, i.e. <see langword="null"/>, it will be taken from the <paramref name="textContainer"/></param>
        public TextMatch(ITextContainer textContainer, Range matchRange, string content = null)
        {
            ParentContainer = textContainer;
            // Absolute position is the container's start plus the match offset, e.g. container at
            // 200 and match at 5 give 205.
            AbsoluteRange = Range.StartLength(textContainer.RangeInsideContainer.Start + matchRange.Start, matchRange.Length);
            RangeInsideContainer = matchRange;
            // Content given by the caller is kept as is and is not checked against the range.
            Content = content ?? textContainer.Content.Substring(matchRange.Start, matchRange.Length);
        }

        /// <summary>
        /// Changes the <see cref="RangeInsideContainer"/> property such that the it starts at the beginning (index 0)
        /// It is necessary in order to fetch and display exact matches
        /// </summary>
        public void ResetLocationForExactMatch()
        {
            // Only the relative range is moved to 0; AbsoluteRange and Content keep their original
            // values.
            RangeInsideContainer = RangeExtensions.RangeWithLength(0, RangeInsideContainer.Length);
        }
    }
}
