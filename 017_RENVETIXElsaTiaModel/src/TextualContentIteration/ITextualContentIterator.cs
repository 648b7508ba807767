using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.TextualContentIteration
{
    /// <summary>
    /// provides a structured algorithm for incremental ITextualContent iteration optionally restricted by a location
    /// providing implicit valid state tracking
    /// </summary>
    public interface ITextualContentIterator
    {
        /// <summary>
        /// The parameterless reset iterates the whole content.
        /// </summary>
        void Reset();
        /// <summary>
        /// Returns a bool, so a restricting location that cannot be applied can be reported to the
        /// caller.
        /// </summary>
        bool Reset(ILocation restrictingLocation);

        /// <summary>
        /// returns the next part if existant
        /// NULL if no next part exists
        /// </summary>
        /// <returns></returns>
        string NextPart();

        /// <summary>
        /// Returns the content that remains to be read.
        /// </summary>
        string UpToEnd();
    }
}
