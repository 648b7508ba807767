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
    }
}
