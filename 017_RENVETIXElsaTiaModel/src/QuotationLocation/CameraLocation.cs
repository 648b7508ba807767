using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    [InternalDoNotObfuscate]
    public class CameraLocation : Location, ICameraLocation
    {
        /// <summary>
        /// Hides the base Definition and narrows it to the camera definition through
        /// DefinitionOverride.
        /// </summary>
        public new CameraLocationDefinition Definition => (CameraLocationDefinition)this.DefinitionOverride;

        /// <summary>
        /// The class definition is read from the current model definition each time it is
        /// requested.
        /// </summary>
        private protected override CoreFramework.Definitions.ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.CameraLocation;

        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            // Gives every instance its own storage for the seven camera values declared in
            // Properties below.
            return new Properties();
        }

        /// <summary>
        ///     <para>Altitude (vertical distance above the earth surface [as defined by the GeodeticSystem])</para>
        ///     <para>in meters of the current camera location.</para>
        /// </summary>
        public float Altitude
        {
            // All values go through the property framework rather than plain fields, so they take
            // part in whatever the framework does around storage and transactions.
            get { return this.GetProperty(Properties.AltitudeProperty); }
            set { this.SetProperty(Properties.AltitudeProperty, value); }
        }

        /// <summary>
        ///     <para>Altitude mode to be used in the current camera location.</para>
        /// </summary>
        public AltitudeMode AltitudeMode
        {
            get { return this.GetProperty(Properties.AltitudeModeProperty); }
            set { this.SetProperty(Properties.AltitudeModeProperty, value); }
        }

        /// <summary>
        ///     <para>Azimuth (rotation around the vertical axis) in degrees of the current camera location.</para>
        /// </summary>
        public float Azimuth
        {
            get { return this.GetProperty(Properties.AzimuthProperty); }
            set { this.SetProperty(Properties.AzimuthProperty, value); }
        }

        /// <summary>
        ///     <para>Latitude specified in decimal degrees of the current camera location.</para>
        /// </summary>
        public float Latitude
        {
            get { return this.GetProperty(Properties.LatitudeProperty); }
            set { this.SetProperty(Properties.LatitudeProperty, value); }
        }

        /// <summary>
        ///     <para>Longitude specified in decimal degrees of the current camera location.</para>
        /// </summary>
        public float Longitude
        {
            get { return this.GetProperty(Properties.LongitudeProperty); }
            set { this.SetProperty(Properties.LongitudeProperty, value); }
        }

        /// <summary>
        ///     <para>Range (distance from the point of view to the GeographicLocation) in meters of the current</para>
        /// </summary>
        public float Range
        {
            get { return this.GetProperty(Properties.RangeProperty); }
            set { this.SetProperty(Properties.RangeProperty, value); }
        }

        /// <summary>
        ///     <para>Tilt (rotation around the horizontal axis) in degrees of the current camera location.</para>
        /// </summary>
        public float Tilt
        {
            get { return this.GetProperty(Properties.TiltProperty); }
            set { this.SetProperty(Properties.TiltProperty, value); }
        }

        /// <summary>
        /// Return string with both Latitude and Longitude value in degree minute second respectively DMS format
        /// </summary>
        public string LatLonDMS
        {
            get
            {
                // Latitude comes first, separated by a single space, each part formatted with two
                // decimal places of seconds.
                return this.LatitudeDMS + " " + this.LongitudeDMS;
            }
        }

        /// <summary>
        /// Return string with Latitude value in degree minute second DMS format
        /// </summary>
        public string LatitudeDMS
        {
            get
            {
                return this.ConvertToDMS(this.Latitude, 2, false);
            }
        }

        /// <summary>
        /// Return string with Longitude value in degree minute second DMS format
        /// </summary>
        public string LongitudeDMS
        {
            get
            {
                return this.ConvertToDMS(this.Longitude, 2, true);
            }
        }

        /// <summary>
        /// Convert coordinate with decimal degree format into the degree minute second (DMS) format based on the dotnet Coordinate
        /// </summary>
        private string ConvertToDMS(double decimalDegrees, int decimals, bool isLongitude)
        {
            // Scale to seconds before rounding so that a value like 59.999 seconds carries into
            // the next minute instead of printing as 60.00. A NaN or infinite coordinate makes the
            // decimal cast throw an OverflowException.
            decimal totalSeconds = (decimal)Math.Abs(decimalDegrees * 3600);
            // The rounding precision is clamped to 0..9 digits; the seconds format below is built
            // from the unclamped value.
            int d = Math.Max(0, Math.Min(decimals, 9));
            // Banker's rounding: a midpoint rounds to the even digit, so 0.125 seconds at two
            // decimals becomes 0.12.
            decimal rounded = decimal.Round(totalSeconds, d, MidpointRounding.ToEven);
            // Example: latitude 48.8584 gives about 175890.24 seconds, which is 2931 whole
            // minutes, 30.24 seconds, 51 minutes and 48 degrees, printed as N 48° 51'30.24".
            int minutesFloor = (int)(rounded / 60);
            decimal sec = rounded - (minutesFloor * 60);
            // Minutes and degrees come from the rounded total, so a carry from the seconds reaches
            // them too.
            int min = minutesFloor % 60;
            int deg = minutesFloor / 60;
            // With decimals 2 the format is "00.00", so 5.3 seconds prints as 05.30.
            string secFormat = decimals > 0 ? "00.".NlsNeutral() + new string('0', decimals) : "00".NlsNeutral();
            string secText = sec.ToString(secFormat);
            // The sign is taken from the unscaled input, so -0.0 counts as not negative and gets N
            // or E. The hemisphere letter replaces the minus sign removed by Math.Abs.
            string dir = isLongitude
                ? (decimalDegrees < 0 ? "W".NlsNeutral() : "E".NlsNeutral())
                : (decimalDegrees < 0 ? "S".NlsNeutral() : "N".NlsNeutral());
            // The "00" format pads to at least two digits and does not cut longer values, so a
            // longitude of 120 prints as 120.
            return $"{dir} {deg:00}° {min:00}'{secText}\"";

        }

        // Materialization constructor
        private CameraLocation()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        // Creation constructor
        private CameraLocation(Guid id)
            : base(InstantiationReason.Creation, id)
        {
        }

        /// <summary>
        /// Parameter order is longitude first, then latitude; ReCreate takes latitude first.
        /// Swapping them compiles without error because both are float.
        /// </summary>
        public CameraLocation(float longitude, float latitude, float altitude, AltitudeMode mode, float azimuth, float range, float tilt)
        : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Longitude = longitude;
            Latitude = latitude;
            Altitude = altitude;
            Azimuth = azimuth;
            Tilt = tilt;
            Range = range;
            AltitudeMode = mode;
        }

        /// <summary>
        /// A viewpoint without azimuth, range and tilt (all 0).
        /// </summary>
        public CameraLocation(float longitude, float latitude, float altitude, AltitudeMode mode) : this(longitude, latitude, altitude, mode, 0, 0, 0)
        {
        }

        /// <summary>
        /// Any missing optional value becomes 0, so the stored location cannot tell "not given"
        /// apart from zero.
        /// </summary>
        public CameraLocation(float longitude, float latitude, float? altitude, AltitudeMode mode, float? azimuth, float? range, float? tilt) : this(longitude, latitude, altitude ?? 0, mode, azimuth ?? 0, range ?? 0, tilt ?? 0)
        {

        }

        /// <summary>
        /// A camera viewpoint has no extent, so it never encloses, overlaps or follows another
        /// location.
        /// </summary>
        public override bool Encloses(Location other)
        {
            return false;
        }

        public override bool Overlaps(Location other)
        {
            return false;
        }

        public override bool Follows(Location other, int distance)
        {
            return false;
        }

        /// <summary>
        /// Two camera locations intersect only when they are equal, with equality as defined by
        /// EqualsOverride.
        /// </summary>
        public override bool IntersectsWith(Location location)
        {
            return LocationEquals(location);
        }

        protected override bool EqualsOverride(ILocation other)
        {
            // A location that is not an ICameraLocation is passed on as null.
            return EqualsHelpers.EqualsTest(this, other as ICameraLocation);
        }

        protected override int GetHashCodeOverride()
        {
            // Equality and hash code both go through EqualsHelpers, so they must change together
            // to keep hash-based collections consistent.
            return EqualsHelpers.GetHashCodeImplementation(this);
        }

        CameraLocation ICameraLocation.ToLibraryLocation()
        {
            // This type is already the library location, so the same instance is returned, not a
            // copy.
            return this;
        }

        public override bool StartsBefore(ILocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        public bool StartsBefore(ICameraLocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        public override bool EndsAfter(ILocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        public bool EndsAfter(ICameraLocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        bool ILocationComparable<ICameraLocation>.LocationEquals(ICameraLocation other)
        {
            // Location equality is the same as object equality for this type.
            return Equals(other);
        }

        public override bool LocationContentBiggerAs(Location location)
        {
            Contract.RequiresNotNull(location, nameof(location));
            // Any location type other than CameraLocation fails the contract check before the cast
            // below.
            Contract.RequiresType<Location, CameraLocation>(location, nameof(location));
            CameraLocation other = (CameraLocation)location;
            return true;
        }

        /// <summary>
        /// Copies the values of the given location into this instance and returns this one. The
        /// argument stays unchanged, and a location of another type is rejected with an
        /// ArgumentException.
        /// </summary>
        internal override Location Update(Location location)
        {
            CameraLocation target = location as CameraLocation;
            if (target == null)
            {
                throw new ArgumentException("Unexpected location type".NlsNeutral(), "location".NlsNeutral());
            }
            CopyAttributes(this, target);
            return this;
        }

        protected override Location Clone(Guid id)
        {
            // The clone gets the given id through the creation constructor, and then this
            // instance's values are copied into it.
            CameraLocation clone = new CameraLocation(id);
            CopyAttributes(clone, this);
            return clone;
        }

        /// <summary>
        /// Narrows the return type of the base copy. The cast relies on the base CopyLocation
        /// producing a CameraLocation.
        /// </summary>
        public new CameraLocation CopyLocation()
        {
            return (CameraLocation)base.CopyLocation();
        }

        /// <summary>
        /// The first argument receives the values and the second supplies them; Update and Clone
        /// call it with opposite roles.
        /// </summary>
        void CopyAttributes(CameraLocation target, CameraLocation source)
        {
            target.Altitude = source.Altitude;
            target.Latitude = source.Latitude;
            target.Longitude = source.Longitude;
            target.Azimuth = source.Azimuth;
            target.Tilt = source.Tilt;
            target.Range = source.Range;
            // The altitude mode is copied as well, so the same altitude keeps its meaning in the
            // copy.
            target.AltitudeMode = source.AltitudeMode;
        }

        /// <summary>
        /// A camera location always holds a position, even when every value is zero.
        /// </summary>
        public override bool IsEmpty => false;

        public override Location Merge(Location otherLocation)
        {
            return null;
        }

        /// <summary>
        /// Start, end and extent all show the same text, because a single viewpoint has no separate
        /// start or end.
        /// </summary>
        public override string StartDescription => (string)Description;
        public override string EndDescription => (string)Description;
        public override string ExtentDescription => (string)Description;

        /// <summary>
        /// Up to six decimals without padding or hemisphere letter, latitude first. With the "#"
        /// format a value of zero has no integer digit.
        /// </summary>
        private UiString Description => (UiString)$"{this.Latitude:###.######}, {this.Longitude:###.######}".NlsNeutral();

        /// <summary>
        /// The text from Description is always available.
        /// </summary>
        public override bool CanProvideTextualRepresentation => true;

        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            // No camera-specific checks are added; only the base checks run.
            base.CheckDataIntegrity(context);
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        /// <summary>
        /// Recreates a <see cref="CameraLocation"/> from all attributes as they would be present in an exported model file.
        /// </summary>
        /// <param name="id">ID of the quotation location.</param>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="altitude">Altitude (vertical distance above the earth surface [as defined by the <see cref="GeodeticSystem"/>]).</param>
        /// <param name="azimuth">Azimuth (rotation around the vertical axis).</param>
        /// <param name="tilt">Tilt (rotation around the horizontal axis).</param>
        /// <param name="range">Range (distance from the point of view to the <see cref="CameraLocation"/>).</param>
        /// <param name="altitudeMode">Altitude mode.</param>
        /// <returns><see cref="CameraLocation"/> instance.</returns>
        public static CameraLocation ReCreate(
            Guid id
            , float latitude
            , float longitude
            , float altitude
            , float azimuth
            , float tilt
            , float range
            , int altitudeMode)
        {
            // The given id is kept, so the recreated location matches the exported one.
            CameraLocation location = new CameraLocation(id);
            location.Latitude = latitude;
            location.Longitude = longitude;
            location.Altitude = altitude;
            location.Azimuth = azimuth;
            location.Tilt = tilt;
            location.Range = range;
            // The int is cast without a check, so a value outside the AltitudeMode enum is stored
            // as it is.
            location.AltitudeMode = (AltitudeMode)altitudeMode;
            return location;
        }

        /// <summary>
        /// Storage for one instance. Each nested definition reads and writes exactly one field
        /// here, by matching name.
        /// </summary>
        public new class Properties : Location.Properties
        {
            /// <summary>
            /// Property starter: Altitude AreadyReviewed
            /// </summary>
            float Altitude = default(float);

            /// <summary>
            /// Property starter: AltitudeMode AreadyReviewed
            /// </summary>
            AltitudeMode AltitudeMode = default(AltitudeMode);

            /// <summary>
            /// Property starter: Azimuth AreadyReviewed
            /// </summary>
            float Azimuth = default(float);

            /// <summary>
            /// Property starter: Latitude AreadyReviewed
            /// </summary>
            float Latitude = default(float);

            /// <summary>
            /// Property starter: Longitude AreadyReviewed
            /// </summary>
            float Longitude = default(float);

            /// <summary>
            /// Property starter: Range AreadyReviewed
            /// </summary>
            float Range = default(float);

            /// <summary>
            /// Property starter: Tilt AreadyReviewed
            /// </summary>
            float Tilt = default(float);

            /// <summary>
            /// All fields start at their default values, so a new instance reads 0 for every
            /// coordinate.
            /// </summary>
            public Properties()
            {
            }

            /// <summary>
            /// These static fields read the current model definition once, when the type is first
            /// initialized; a later change of the current definition does not reach them.
            /// </summary>
            internal static readonly AltitudePropertyDefinition AltitudeProperty = AtlasModelDefinition.Current.CameraLocation.AltitudeProperty;
            internal static readonly AltitudeModePropertyDefinition AltitudeModeProperty = AtlasModelDefinition.Current.CameraLocation.AltitudeModeProperty;
            internal static readonly AzimuthPropertyDefinition AzimuthProperty = AtlasModelDefinition.Current.CameraLocation.AzimuthProperty;
            internal static readonly LatitudePropertyDefinition LatitudeProperty = AtlasModelDefinition.Current.CameraLocation.LatitudeProperty;
            internal static readonly LongitudePropertyDefinition LongitudeProperty = AtlasModelDefinition.Current.CameraLocation.LongitudeProperty;
            internal static readonly RangePropertyDefinition RangeProperty = AtlasModelDefinition.Current.CameraLocation.RangeProperty;
            internal static readonly TiltPropertyDefinition TiltProperty = AtlasModelDefinition.Current.CameraLocation.TiltProperty;



            /// <summary>
            /// CameraLocation.AltitudeDefinition 
            /// </summary>
            public sealed class AltitudePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, float>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                /// <summary>
                /// The name passed to the base must match the property it describes.
                /// </summary>
                internal AltitudePropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "Altitude")
                {
                    // Keeps the owning class definition so that callers can reach it in its typed
                    // form.
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>Altitude</returns>
                protected override float GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    // The transaction and the object are not used; the value comes from storage
                    // only.
                    return propertyStorage.Altitude;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">Altitude</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, float value)
                {
                    // The value is written without any range check; for example, an altitude below
                    // zero is accepted.
                    propertyStorage.Altitude = value;
                }
            }

            /// <summary>
            /// CameraLocation.AltitudeModeDefinition 
            /// </summary>
            public sealed class AltitudeModePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, AltitudeMode>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                internal AltitudeModePropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "AltitudeMode")
                {
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>AltitudeMode</returns>
                protected override AltitudeMode GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    // Returns the stored mode unchanged.
                    return propertyStorage.AltitudeMode;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">AltitudeMode</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, AltitudeMode value)
                {
                    // Accepts any enum value, including values cast from plain integers in
                    // ReCreate.
                    propertyStorage.AltitudeMode = value;
                }
            }

            /// <summary>
            /// CameraLocation.AzimuthDefinition 
            /// </summary>
            public sealed class AzimuthPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, float>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                internal AzimuthPropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "Azimuth")
                {
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>Azimuth</returns>
                protected override float GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.Azimuth;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">Azimuth</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, float value)
                {
                    // Degrees are stored as given, with no wrap into 0..360.
                    propertyStorage.Azimuth = value;
                }
            }

            /// <summary>
            /// CameraLocation.LatitudeDefinition 
            /// </summary>
            public sealed class LatitudePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, float>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                internal LatitudePropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "Latitude")
                {
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>Latitude</returns>
                protected override float GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.Latitude;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">Latitude</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, float value)
                {
                    // The value is not limited to -90..90 here.
                    propertyStorage.Latitude = value;
                }
            }

            /// <summary>
            /// CameraLocation.LongitudeDefinition 
            /// </summary>
            public sealed class LongitudePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, float>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                internal LongitudePropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "Longitude")
                {
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>Longitude</returns>
                protected override float GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.Longitude;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">Longitude</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, float value)
                {
                    // The value is not limited to -180..180 here.
                    propertyStorage.Longitude = value;
                }
            }

            /// <summary>
            /// CameraLocation.RangeDefinition 
            /// </summary>
            public sealed class RangePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, float>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                internal RangePropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "Range")
                {
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>Range</returns>
                protected override float GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.Range;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">Range</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, float value)
                {
                    // The value is stored in meters as given, with no check for negative values.
                    propertyStorage.Range = value;
                }
            }

            /// <summary>
            /// CameraLocation.TiltDefinition 
            /// </summary>
            public sealed class TiltPropertyDefinition : CoreFramework.Definitions.PropertyDefinition<CameraLocation, CameraLocation.Properties, float>
            {
                /// <summary>
                /// Returns the class to which this property definition belongs to
                /// </summary>
                public CameraLocationDefinition Class { get; }

                internal TiltPropertyDefinition(CameraLocationDefinition @class)
                    : base(@class, "Tilt")
                {
                    this.Class = @class;
                }

                /// <summary>
                /// Returns the current property value.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <returns>Tilt</returns>
                protected override float GetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.Tilt;
                }

                /// <summary>
                /// Sets a new value to the property.
                /// </summary>
                /// <param name="propertyObject">Object instance: location</param>
                /// <param name="propertyStorage">Storage: CameraLocation.Properties</param>
                /// <param name="transaction">Used transaction.</param>
                /// <param name="value">Tilt</param>
                protected override void SetPropertyValue(CameraLocation propertyObject, CameraLocation.Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, float value)
                {
                    // Degrees are stored as given.
                    propertyStorage.Tilt = value;
                }
            }
        }
    }
}
