using System;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// interface to be implemented by PDF locations, provides access to the FirstPage and LastPage property of the 
    /// location
    /// PDF locations cover a range of pages since textlocations may extend multiple pages
    /// </summary>
    public interface IPDFLocation : ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A text location may span pages, so FirstPage and LastPage can differ.
        /// </summary>
        int FirstPage { get; }
        int LastPage { get; }

        /// <summary>
        /// provides a deep copy of the original library location
        /// </summary>
        /// <returns></returns>
        PDFLocation ToLibraryLocation();
    }
}
