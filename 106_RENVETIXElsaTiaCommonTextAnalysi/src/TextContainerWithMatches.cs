using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public class TextContainerWithMatches : TextContainer, ITextContainerWithMatches
    {
        #region Constructors
        /// <summary>
        /// Without a range, the container covers the same range as the given container, beside it
        /// in that container's parent as the search's containers are (inside it for a root), and
        /// with its culture.
        /// </summary>
        public TextContainerWithMatches(ITextContainer parentContainer, IReadOnlyList<ITextMatch> matches)
            : base(parentContainer.ParentContainer ?? parentContainer, parentContainer.RangeInsideContainer)
        {
            CultureInfo = parentContainer.CultureInfo ?? CultureInfo;
            // Copies the matches so that later changes to the caller's list do not show up.
            MatchLocations = new List<ITextMatch>(matches);
        }

        public TextContainerWithMatches(ITextContainer parentContainer, IReadOnlyList<ITextMatch> matches, Range range)
            : base(parentContainer, range)
        {
            MatchLocations = new List<ITextMatch>(matches);
        }
        #endregion // Constructors

        #region ITextContainerWithMatches Members
        public IReadOnlyList<ITextMatch> MatchLocations  { get; set; }
        #endregion // ITextContainerWithMatches Members
    }
}
