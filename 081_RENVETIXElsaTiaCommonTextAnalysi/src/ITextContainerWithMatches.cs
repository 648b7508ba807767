using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    ///<summary>
    ///<see cref="MatchLocations"/> List containers with their match locations.
    ///</summary>
    public interface ITextContainerWithMatches : ITextContainer, IText
    {
        /// <summary>
        /// Matches found in this container; they are settable so that search results can be
        /// attached to it afterwards.
        /// </summary>
        IReadOnlyList<ITextMatch> MatchLocations { get; set; }
    }
}
