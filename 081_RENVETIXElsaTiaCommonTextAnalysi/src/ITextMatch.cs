
namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    ///<summary>
    ///<see cref="ParentContainer"/><see cref="ResetLocationForExactMatch"/>
    ///</summary>
    public interface ITextMatch : IText
    {
        /// <summary>
        /// Reset the exact location for its ParentContainer.
        /// </summary>
        void ResetLocationForExactMatch();

        /// <summary>
        /// The Parent Container of current Node.
        /// </summary>
        ITextContainer ParentContainer { get; }
    }
}
