using System;
using CommonStringExtensions = RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a (ahtml) marker in a (ahtml) element's contents that have been generated.
    /// Useful for find out 'where an error occured when passing elements to the ahtml library'.
    /// </summary>
    public class Marker
    {
        /// <summary>
        /// Gets the location of the marker in the content.
        /// </summary>
        public HtmlLocation Location { get; internal set; }

        /// <summary>
        /// Gets the natural index where the marker was added in the element it belongs to and if the
        /// element isn't closed it's also the current index in the element it belongs to.
        /// </summary>
        public int NaturalIndex { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Marker"/> class.
        /// </summary>
        public Marker()
        {
            // A value of -1 means the index has not been assigned yet.
            this.NaturalIndex = -1;
        }

        /// <summary>
        /// Returns a nlsneutral string representation of the <see cref="Marker"/> instance.
        /// </summary>
        public override string ToString()
        {
            // Throws a NullReferenceException if Location was never set.
            return CommonStringExtensions.NlsNeutral("Marker ") + this.Location.ToString();
        }

        /// <summary>
        /// Can ONLY be called by <see cref="Element"/> exactly 1 time for each instance.
        /// </summary>
        public void InternalSetNaturalIndex(int index)
        {
            // The index can be set only once; a second call throws even when it passes the same
            // value.
            if (this.NaturalIndex != -1)
                throw new InvalidOperationException(CommonStringExtensions.NlsNeutral("Index has already been set."));

            this.NaturalIndex = index;
        }
    }
}
