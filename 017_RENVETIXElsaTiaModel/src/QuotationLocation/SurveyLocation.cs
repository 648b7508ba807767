using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// A location within the answer text of one cell of a survey: the cell is given by row and
    /// column, the text by the index of its first character and the index after its last character
    /// (the last index is exclusive).
    /// </summary>
    [InternalDoNotObfuscate]
    public class SurveyLocation : Location, ISurveyLocation
    {
        public new SurveyLocationDefinition Definition => (SurveyLocationDefinition) DefinitionOverride;
        private protected override CoreFramework.Definitions.ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.SurveyLocation;

        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        public class Properties : Location.Properties
        {
            // ReSharper disable UnusedAutoPropertyAccessor.Local
            private int Row { get; set; }
            private int Column { get; set; }
            private int FirstIndex { get; set; }
            private int LastIndex { get; set; }
            // ReSharper restore UnusedAutoPropertyAccessor.Local

            /// <summary>
            /// Taken from the current model definition once, when the type is first used; every
            /// instance shares these descriptors.
            /// </summary>
            internal static readonly RowPropertyDefinition RowProperty = AtlasModelDefinition.Current.SurveyLocation.RowProperty;
            internal static readonly ColumnPropertyDefinition ColumnProperty = AtlasModelDefinition.Current.SurveyLocation.ColumnProperty;
            internal static readonly FirstIndexPropertyDefinition FirstIndexProperty = AtlasModelDefinition.Current.SurveyLocation.FirstIndexProperty;
            internal static readonly LastIndexPropertyDefinition LastIndexProperty = AtlasModelDefinition.Current.SurveyLocation.LastIndexProperty;

            public sealed class RowPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<SurveyLocation, Properties, int>
            {
                public SurveyLocationDefinition Class { get; }

                internal RowPropertyDefinition(SurveyLocationDefinition @class)
                    : base(@class, nameof(SurveyLocation.Row))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                    => propertyStorage.Row;

                protected override void SetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value)
                    => propertyStorage.Row = value;
            }

            public sealed class ColumnPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<SurveyLocation, Properties, int>
            {
                public SurveyLocationDefinition Class { get; }

                internal ColumnPropertyDefinition(SurveyLocationDefinition @class)
                    : base(@class, nameof(SurveyLocation.Column))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                    => propertyStorage.Column;

                protected override void SetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value)
                    => propertyStorage.Column = value;
            }

            public sealed class FirstIndexPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<SurveyLocation, Properties, int>
            {
                public SurveyLocationDefinition Class { get; }

                internal FirstIndexPropertyDefinition(SurveyLocationDefinition @class)
                    : base(@class, nameof(SurveyLocation.FirstIndex))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                    => propertyStorage.FirstIndex;

                protected override void SetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value)
                    => propertyStorage.FirstIndex = value;
            }

            public sealed class LastIndexPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<SurveyLocation, Properties, int>
            {
                public SurveyLocationDefinition Class { get; }

                internal LastIndexPropertyDefinition(SurveyLocationDefinition @class)
                    : base(@class, nameof(SurveyLocation.LastIndex))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                    => propertyStorage.LastIndex;

                protected override void SetPropertyValue(SurveyLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value)
                    => propertyStorage.LastIndex = value;
            }
        }

        /// <summary>
        /// Row of the cell, that is the participant whose answer holds the location.
        /// </summary>
        public int Row
        {
            get => GetProperty(Properties.RowProperty);
            set => SetProperty(Properties.RowProperty, value);
        }

        /// <summary>
        /// Column of the cell, that is the question whose answer holds the location.
        /// </summary>
        public int Column
        {
            get => GetProperty(Properties.ColumnProperty);
            set => SetProperty(Properties.ColumnProperty, value);
        }

        /// <summary>
        /// Index of the first character within the answer text.
        /// </summary>
        public int FirstIndex
        {
            get => GetProperty(Properties.FirstIndexProperty);
            set => SetProperty(Properties.FirstIndexProperty, value);
        }

        /// <summary>
        /// Index after the last character within the answer text (exclusive).
        /// </summary>
        public int LastIndex
        {
            get => GetProperty(Properties.LastIndexProperty);
            set => SetProperty(Properties.LastIndexProperty, value);
        }

        // For materialization only
        private SurveyLocation()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        private SurveyLocation(Guid uuid)
            : base(InstantiationReason.Creation, uuid)
        {
        }

        public SurveyLocation(int row, int column, int firstIndex, int lastIndex)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Row = row;
            Column = column;
            FirstIndex = firstIndex;
            LastIndex = lastIndex;
        }

        private bool IsInSameCell(SurveyLocation other) => Row == other.Row && Column == other.Column;

        protected override bool EqualsOverride(ILocation other)
        {
            return EqualsHelpers.EqualsTest(this, other as ISurveyLocation);
        }

        protected override int GetHashCodeOverride()
        {
            return EqualsHelpers.GetHashCodeImplementation(this);
        }

        /// <summary>
        /// Only a location in the same cell can be enclosed.
        /// </summary>
        public override bool Encloses(Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, SurveyLocation>(location, "location");

            var other = (SurveyLocation) location;
            return IsInSameCell(other) && IntervalProximity.Encloses(FirstIndex, LastIndex, other.FirstIndex, other.LastIndex);
        }

        public override bool Overlaps(Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, SurveyLocation>(location, "location");

            var other = (SurveyLocation) location;
            return IsInSameCell(other) && IntervalProximity.Overlaps(FirstIndex, LastIndex, other.FirstIndex, other.LastIndex);
        }

        /// <summary>
        /// maxDistance counts characters within the same cell; locations in other cells never follow.
        /// </summary>
        public override bool Follows(Location location, int maxDistance)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, SurveyLocation>(location, "location");

            var other = (SurveyLocation) location;
            return IsInSameCell(other) && IntervalProximity.Follows(FirstIndex, LastIndex, other.FirstIndex, other.LastIndex, maxDistance);
        }

        /// <summary>
        /// The last index is exclusive, so 0..5 and 5..8 in the same cell do not intersect.
        /// </summary>
        public override bool IntersectsWith(Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, SurveyLocation>(location, "location");

            var other = (SurveyLocation) location;
            return IsInSameCell(other) && other.LastIndex > FirstIndex && other.FirstIndex < LastIndex;
        }

        public override bool StartsBefore(ILocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        bool ILocationComparable<ISurveyLocation>.StartsBefore(ISurveyLocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        public override bool EndsAfter(ILocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        bool ILocationComparable<ISurveyLocation>.EndsAfter(ISurveyLocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        bool ILocationComparable<ISurveyLocation>.LocationEquals(ISurveyLocation other)
        {
            return Equals(other);
        }

        public override bool LocationContentBiggerAs(Location otherLocation)
        {
            Contract.RequiresNotNull(otherLocation, "otherLocation");
            Contract.RequiresType<Location, SurveyLocation>(otherLocation, "otherLocation");

            var other = (SurveyLocation) otherLocation;
            return (LastIndex - FirstIndex) > (other.LastIndex - other.FirstIndex);
        }

        internal override Location Update(Location location)
        {
            var surveyLocation = location as SurveyLocation;
            if (surveyLocation == null)
            {
                throw new ArgumentException("Unexpected location type".NlsNeutral(), "location");
            }
            // Copies into this instance and returns it, so the caller keeps its identity.
            CopyAttributes(this, surveyLocation);
            return this;
        }

        protected override Location Clone(Guid id)
        {
            var surveyLocation = new SurveyLocation(id);
            CopyAttributes(surveyLocation, this);
            return surveyLocation;
        }

        public new SurveyLocation CopyLocation()
        {
            return (SurveyLocation) base.CopyLocation();
        }

        private static void CopyAttributes(SurveyLocation target, SurveyLocation source)
        {
            target.Row = source.Row;
            target.Column = source.Column;
            target.FirstIndex = source.FirstIndex;
            target.LastIndex = source.LastIndex;
        }

        public override bool IsEmpty => LastIndex <= FirstIndex;

        /// <summary>
        /// Only locations of the same cell merge; the result spans both, gaps included. Any other
        /// argument gives null.
        /// </summary>
        public override Location Merge(Location otherLocation)
        {
            var other = otherLocation as SurveyLocation;
            if (other == null || !IsInSameCell(other))
            {
                return null;
            }
            return new SurveyLocation(Row, Column, Math.Min(FirstIndex, other.FirstIndex), Math.Max(LastIndex, other.LastIndex));
        }

        public override string ToStringOverride()
        {
            return $"{base.ToStringOverride()} [{Row}, {Column}] {FirstIndex} .. {LastIndex}".NlsNeutral();
        }
    }
}
