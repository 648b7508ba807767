/*
 * Wraps a fixed location as an ILocationPromise. The location is converted once in the
 * constructor, returned for every work unit, and never invalidated.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    public sealed class LocationPromise : ILocationPromise
    {
        public LocationPromise(Location location)
        {
            Contract.RequiresNotNull(location, nameof(location));
            Location = location;
        }

        public LocationPromise(ILocation location)
        {
            Contract.RequiresNotNull(location, nameof(location));
            Location = location.ToLibraryLocation();
        }

        public Location Location { get; }

        /// <summary>
        /// The accessors are empty, so subscribers are dropped; the stored location cannot change.
        /// </summary>
        public event EventHandler Invalidated { add { } remove { } }

        public bool EqualsLocation(Location location) => Location.Equals(location);

        public bool IsEmpty => Location.IsEmpty;

        public Location GetLocation(WorkUnit workUnit) => Location;

        public bool ContainsText => Location.CanProvideTextualRepresentation;

        public bool EqualsLocation(ILocationPromise locationPromise)
        {
            if (locationPromise == null)
                return false;
            // Two LocationPromise instances compare their locations. Any other kind of promise is
            // asked to compare itself with this one.
            return locationPromise is LocationPromise lp ?
                this.EqualsLocation(lp.Location)
                : locationPromise.EqualsLocation(this);
        }
    }
}
