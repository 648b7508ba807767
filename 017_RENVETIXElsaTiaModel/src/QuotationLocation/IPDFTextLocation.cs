using System;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// extensive capabilities for PDFTextLocations beyond mere page ranges
    /// </summary>
    public interface IPDFTextLocation : IPDFLocation, ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
         ILocationComparable<IPDFTextLocation>
    {
        /// <summary>
        /// The indexes are page relative, while the absolute and normalized pairs are long offsets
        /// across the document.
        /// </summary>
        int FirstIndex { get; }
        int LastIndex { get; }

        long AbsoluteStart { get; }
        long AbsoluteEnd { get; }

        /// <summary>
        /// The normalized pair is a second form of the absolute offsets.
        /// </summary>
        long NormalizedAbsoluteStart { get; }
        long NormalizedAbsoluteEnd { get; }

        /// <summary>
        /// provides a deep copy of the original library location
        /// </summary>
        /// <returns></returns>
        PDFTextLocation ToLibraryLocation();
    }
}
