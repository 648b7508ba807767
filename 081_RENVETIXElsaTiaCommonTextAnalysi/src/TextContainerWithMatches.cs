using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// A text container that also holds the matches found inside it.
    /// </summary>
    public class TextContainerWithMatches : TextContainer, ITextContainerWithMatches
    {
        /// <summary>
        /// A list containing the ranges of all the matches
        /// </summary>
        public IReadOnlyList<ITextMatch> MatchLocations { get; set; }
    }
}
