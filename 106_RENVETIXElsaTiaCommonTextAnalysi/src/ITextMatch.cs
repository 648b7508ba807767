namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// A <see cref="ITextMatch"/> represents something found when doing approximate search (fuzzy matching)
    /// </summary>
    public interface ITextMatch : IText
    {
        /// <summary>
        /// Resets the match's location for an exact match.
        /// </summary>
        void ResetLocationForExactMatch();

        /// <summary>
        /// The container the match was found in.
        /// </summary>
        ITextContainer ParentContainer { get; }
    }
}
