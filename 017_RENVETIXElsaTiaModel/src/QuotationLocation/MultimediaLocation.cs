/*
 * Represents a position in time-based media as an Interval of millisecond offsets, stored through
 * the model's property framework and compared with other locations of the same kind. The public
 * Interval property goes through GetProperty and SetProperty with the static IntervalProperty
 * definition, which reads and writes the private slot of the nested Properties storage that
 * CreatePropertyStorage supplies. Encloses, Overlaps and Follows hand both intervals' FirstIndex
 * and LastIndex to IntervalProximity, while IntersectsWith, Merge and the size comparison work on
 * the indices directly. Constructors, Clone, Update and ReCreate all write through the Interval
 * setter, so every write in this class passes the property definition.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    [InternalDoNotObfuscate]
    public class MultimediaLocation: Location, IMultimediaLocation
    {
        /// <summary>
        /// Hides the base Definition with the typed class definition; it casts whatever
        /// DefinitionOverride returns, which here is the MultimediaLocation entry of
        /// AtlasModelDefinition.Current.
        /// </summary>
        public new MultimediaLocationDefinition Definition => (MultimediaLocationDefinition) DefinitionOverride;
        private protected override CoreFramework.Definitions.ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.MultimediaLocation;

        /// <summary>
        /// Supplies the nested Properties type as this object's storage, which is the storage type
        /// IntervalPropertyDefinition expects in its generic arguments.
        /// </summary>
        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }
        
        /// <summary>
        /// Storage for the Interval value; the slot is private, so only code nested in this class,
        /// namely IntervalPropertyDefinition, can read or write it.
        /// </summary>
        public class Properties : Location.Properties
        {
            // ReSharper disable once UnusedAutoPropertyAccessor.Local
            private Interval Interval { get; set; }

            /// <summary>
            /// Resolved once, when Properties is first initialized, from
            /// AtlasModelDefinition.Current; the outer Interval accessors pass this object to
            /// GetProperty and SetProperty.
            /// </summary>
            internal static readonly IntervalPropertyDefinition IntervalProperty = AtlasModelDefinition.Current.MultimediaLocation.IntervalProperty;
        
            /*
            ** IntervalProperty
            */

            public sealed class IntervalPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<MultimediaLocation, Properties, Interval>
            {
                public MultimediaLocationDefinition Class { get; }

                /// <summary>
                /// The name handed to the base follows the outer Interval property through nameof,
                /// so renaming that property keeps the two in step.
                /// </summary>
                internal IntervalPropertyDefinition(MultimediaLocationDefinition @class)
                    : base(@class, nameof(MultimediaLocation.Interval))
                {
                    Class = @class;
                }

                /// <summary>
                /// The owner object and the transaction are ignored; the value comes straight from
                /// the storage slot, and the setter below writes it the same way.
                /// </summary>
                protected override Interval GetPropertyValue(MultimediaLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.Interval;
                }

                protected override void SetPropertyValue(MultimediaLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, Interval value)
                {
                    propertyStorage.Interval = value;
                }
            }
        }

        public Interval Interval
        {
            get => GetProperty(Properties.IntervalProperty);
            set => SetProperty(Properties.IntervalProperty, value);
        }

        // For materialization only
        private MultimediaLocation()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Used by Clone and ReCreate to build an instance under a caller-chosen id; the Interval
        /// is assigned afterwards by the caller.
        /// </summary>
        private MultimediaLocation(Guid uuid)
            : base(InstantiationReason.Creation, uuid)
        {
        }

        /// <summary>
        /// Chains to the Interval constructor, so a new Guid is generated; start and end go to
        /// Interval unchanged.
        /// </summary>
        public MultimediaLocation(int start, int end) 
            : this(new Interval(start, end))
        { }

        public MultimediaLocation(Interval interval)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Interval = interval;
        }
        
        /// <summary>
        /// Builds a location whose end is one below its start, e.g. ForStart(500) yields new
        /// Interval(500, 499); like any created location it gets a new Guid.
        /// </summary>
        public static MultimediaLocation ForStart(int position)
        {
            return new MultimediaLocation(position, position - 1);
        }
        
        /// <summary>
        /// The as-cast turns any non-multimedia location into null before EqualsTest, so mixed-kind
        /// comparisons reach the helper with a null argument.
        /// </summary>
        protected override bool EqualsOverride(ILocation other)
        {
            return EqualsHelpers.EqualsTest(this, other as IMultimediaLocation);
        }

        protected override int GetHashCodeOverride()
        {
            return EqualsHelpers.GetHashCodeImplementation(this);
        }
        
        MultimediaLocation IMultimediaLocation.ToLibraryLocation()
        {
            return this;
        }

        /// <summary>
        /// Requires a non-null MultimediaLocation argument, then passes this location's bounds
        /// first and the argument's second to IntervalProximity.Encloses.
        /// </summary>
        public override bool Encloses(Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, MultimediaLocation>(location, "location");

            var photoLocation = (MultimediaLocation) location;
            return IntervalProximity.Encloses(
                Interval.FirstIndex, 
                Interval.LastIndex, 
                photoLocation.Interval.FirstIndex, 
                photoLocation.Interval.LastIndex);
        }

        /// <summary>
        /// Same argument checks as Encloses; argument order to IntervalProximity.Overlaps is this
        /// location, then the other.
        /// </summary>
        public override bool Overlaps(Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, MultimediaLocation>(location, "location");

            var photoLocation = (MultimediaLocation) location;
            return IntervalProximity.Overlaps(
                Interval.FirstIndex,
                Interval.LastIndex,
                photoLocation.Interval.FirstIndex,
                photoLocation.Interval.LastIndex);
        }

        /// <summary>
        /// maxDistance is passed through unchanged to IntervalProximity.Follows, with this
        /// location's bounds as the first pair.
        /// </summary>
        public override bool Follows(Location location, int maxDistance)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, MultimediaLocation>(location, "location");

            var photoLocation = (MultimediaLocation) location;
            return IntervalProximity.Follows(
                Interval.FirstIndex,
                Interval.LastIndex,
                photoLocation.Interval.FirstIndex,
                photoLocation.Interval.LastIndex,
                maxDistance);
        }

        /// <summary>
        /// Inclusive test done inline: true when the other interval ends at or after this one's
        /// start and starts at or before this one's end. With this [100, 200], other [200, 300]
        /// touches at 200 and counts; other [201, 300] does not.
        /// </summary>
        public override bool IntersectsWith(Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, MultimediaLocation>(location, "location");

            var otherLocation = (MultimediaLocation) location;
            return otherLocation.Interval.LastIndex >= Interval.FirstIndex && !(otherLocation.Interval.FirstIndex > Interval.LastIndex);
        }

        // ReSharper disable once RedundantOverriddenMember
        public override bool StartsBefore(ILocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        /// <summary>
        /// Overload for the typed interface; it uses the same helper as the ILocation version
        /// above.
        /// </summary>
        public bool StartsBefore(IMultimediaLocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        // ReSharper disable once RedundantOverriddenMember
        public override bool EndsAfter(ILocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        public bool EndsAfter(IMultimediaLocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        /// <summary>
        /// Location equality here is plain Equals, with no separate location-only rule.
        /// </summary>
        bool ILocationComparable<IMultimediaLocation>.LocationEquals(IMultimediaLocation other)
        {
            return Equals(other);
        }

        /// <summary>
        /// Requires a non-null MultimediaLocation argument, as the proximity checks do.
        /// </summary>
        public override bool LocationContentBiggerAs(Location otherLocation)
        {
            Contract.RequiresNotNull(otherLocation, "otherLocation");
            Contract.RequiresType<Location, MultimediaLocation>(otherLocation, "otherLocation");

            var other = (MultimediaLocation) otherLocation;
            // Strict comparison of LastIndex - FirstIndex: [0, 500] against [100, 400] gives 500 >
            // 300, true; equal spans give false.
            return (Interval.LastIndex - Interval.FirstIndex) > (other.Interval.LastIndex - other.Interval.FirstIndex);
        }

        /// <summary>
        /// Copies the argument's Interval into this instance and returns this, keeping this
        /// instance's id; a non-multimedia argument throws ArgumentException, whereas Merge returns
        /// null.
        /// </summary>
        internal override Location Update(Location location)
        {
            var spanningLocation = location as MultimediaLocation;
            if (spanningLocation == null)
            {
                throw new ArgumentException("Unexpected location type".NlsNeutral(), "location");
            }
            // CopyAttributes takes the target first, so this instance is overwritten from the
            // argument.
            CopyAttributes(this, spanningLocation);
            return this;
        }

        /// <summary>
        /// Builds the copy under the given id through the private constructor, then copies Interval
        /// from this instance.
        /// </summary>
        protected override Location Clone(Guid id)
        {
            var spanningLocation = new MultimediaLocation(id);
            CopyAttributes(spanningLocation, this);
            return spanningLocation;
        }

        /// <summary>
        /// Narrows the base result's type; the cast throws InvalidCastException if the base copy is
        /// not a MultimediaLocation.
        /// </summary>
        public new MultimediaLocation CopyLocation()
        {
            return (MultimediaLocation) base.CopyLocation();
        }

        private void CopyAttributes(MultimediaLocation target, MultimediaLocation source)
        {
            target.Interval = source.Interval;
        }

        /// <summary>
        /// Emptiness is judged by Interval.Length alone, not by comparing FirstIndex with
        /// LastIndex.
        /// </summary>
        public override bool IsEmpty => Interval.Length == 0;

        public override Location Merge(Location otherLocation)
        {
            // A non-multimedia location yields null instead of an exception.
            var spanningLocation = otherLocation as MultimediaLocation;
            if (spanningLocation == null)
            {
                return null;
            }
            // The result spans from the smaller start to the larger end and covers any gap: [0,
            // 10] and [50, 60] give [0, 60]. It is a new object with a new Guid; neither input
            // changes.
            return new MultimediaLocation(new Interval(Math.Min(Interval.FirstIndex, spanningLocation.Interval.FirstIndex), Math.Max(Interval.LastIndex, spanningLocation.Interval.LastIndex)));
        }

        /// <summary>
        /// Renders as "(start [end])", with both bounds in the friendly time format.
        /// </summary>
        public override string LocationDescription => $"({StartDescription} [{EndDescription}])".NlsNeutral();

        public override string StartDescription => ConvertToFriendlyFormat(Interval.FirstIndex);

        public override string EndDescription => ConvertToFriendlyFormat(Interval.LastIndex);
        
        /// <summary>
        /// The extent is LastIndex - FirstIndex in the same format, e.g. bounds 1000 and 2500 give
        /// 0:00:01.500.
        /// </summary>
        public override string ExtentDescription => ConvertToFriendlyFormat(Interval.LastIndex - Interval.FirstIndex);

        /// <summary>
        /// Formats a millisecond count as H:MM:SS.mmm, so 3723004 gives 1:02:03.004. TimeSpan.Hours
        /// drops whole days, so 90000000 ms (25 hours) shows as 1:00:00.000.
        /// </summary>
        private string ConvertToFriendlyFormat(int milliseconds)
        {
            var timeSpan = TimeSpan.FromMilliseconds(milliseconds);
            return "{0:D1}:{1:D2}:{2:D2}.{3:D3}".NlsNeutralFormat(timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds);
        }

        /// <summary>
        /// Adds no checks of its own; the base checks run unchanged, here and in
        /// CheckModelIntegrity.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        /// <summary>
        /// Restores a location under a known id; unlike the public constructors it generates no
        /// Guid.
        /// </summary>
        public static MultimediaLocation ReCreate(Guid id, int start, int end)
        {
            return new MultimediaLocation(id) {Interval = new Interval(start, end)};
        }

        /// <summary>
        /// The null-conditional accesses let a missing Interval format as empty values instead of
        /// throwing.
        /// </summary>
        public override string ToStringOverride()
        {
            return base.ToStringOverride() + " {0:N0}ms .. {1:N0}ms Δ{2:N0}ms)".NlsNeutral()
                .NlsNeutralFormat(Interval?.FirstIndex, Interval?.LastIndex, Interval?.Length);
        }
    }
}
