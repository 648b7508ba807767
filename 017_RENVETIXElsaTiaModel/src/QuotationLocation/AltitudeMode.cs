using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// Implicit values run from Absolute = 0 to RelativeToSeaFloor = 4.
    /// </summary>
    [InternalDoNotObfuscate]
    public enum AltitudeMode
    {
        Absolute
        , ClampToGround
        , ClampToSeaFloor
        , RelativeToGround
        , RelativeToSeaFloor

        /// <summary>
        /// Names the project import gives: a location on the ground, whose altitude is ignored.
        /// </summary>
        , GroundLevel = ClampToGround
        , IgnoreAltitude = ClampToGround

        /// <summary>
        /// A transfer bundle's location that keeps its altitude without saying relative to what.
        /// </summary>
        , Unspecified = 5

        /// <summary>
        /// A point with no altitude information, as the GIS tooltip makes it from its coordinates.
        /// </summary>
        , Unknown = Unspecified
    }
}
