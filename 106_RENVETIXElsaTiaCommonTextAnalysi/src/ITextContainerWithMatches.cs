/*
 * Text container that also exposes the matches found inside it.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public interface ITextContainerWithMatches : ITextContainer
    {
        IReadOnlyList<ITextMatch> MatchLocations { get; }
    }
}
