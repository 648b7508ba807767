using System;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// provides the minimum capabilities of a QuotationLocation
    /// </summary>
    public interface ILocation : IEquatable<ILocation>, ILocationComparable<ILocation>, INotifyPropertyChanged
    {
        /// <summary>
        /// An empty location still implements the full interface.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// provides a deep copy of the original library location
        /// </summary>
        /// <returns></returns>
        Location ToLibraryLocation();
        /// <summary>
        /// Reports whether a textual representation can be produced for this location.
        /// </summary>
        bool CanProvideTextualRepresentation { get; }
    }
}
