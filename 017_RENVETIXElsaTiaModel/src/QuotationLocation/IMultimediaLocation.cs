using System;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// represents a location within audio or video media
    /// </summary>
    public interface IMultimediaLocation : ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
           ILocationComparable<IMultimediaLocation>
    {
        /// <summary>
        /// The interval is settable, so the location changes in place and property change
        /// notifications may follow.
        /// </summary>
        Interval Interval { get; set; }

        /// <summary>
        /// provides a deep copy of the original library location
        /// </summary>
        /// <returns></returns>
        MultimediaLocation ToLibraryLocation();
    }
}
