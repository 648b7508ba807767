using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.TextualContentIteration
{
    /// <summary>
    /// Iterates over a fixed text, which it returns as one part.
    /// </summary>
    public class StringContentIterator : ITextualContentIterator
    {
        private readonly string Text;
        private bool PartWasRead;

        public StringContentIterator(string text)
        {
            Text = text ?? string.Empty;
        }

        public void Reset()
        {
            PartWasRead = false;
        }

        /// <summary>
        /// A fixed text has no locations, so it cannot be restricted: returns false and leaves the
        /// iterator unchanged.
        /// </summary>
        public bool Reset(ILocation restrictingLocation)
        {
            return false;
        }

        /// <summary>
        /// The whole text on the first call, then null.
        /// </summary>
        public string NextPart()
        {
            if (PartWasRead)
                return null;

            PartWasRead = true;
            return Text;
        }

        /// <summary>
        /// The part not read yet: the whole text, or null once it has been read.
        /// </summary>
        public string UpToEnd()
        {
            return NextPart();
        }
    }
}
