using System;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// provides access to the coordinate boundaries of a graphic location within a PDF document
    /// </summary>
    public interface IPDFGraphicLocation : IPDFLocation, ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
          ILocationComparable<IPDFGraphicLocation>
    {
        /// <summary>
        /// The coordinates bound a graphic area on the pages given by IPDFLocation.
        /// </summary>
        double X1 { get; }
        double X2 { get; }
        double Y1 { get; }
        double Y2 { get; }

        /// <summary>
        /// Returns a copy of the PDF graphic location itself, not the base PDF location.
        /// </summary>
        PDFGraphicLocation ToLibraryLocation();
    }
}
