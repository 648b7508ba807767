using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    /// <summary>
    /// Region where the AI service runs.
    /// </summary>
    public enum AIServerRegion
    {
        /// <summary>
        /// Cloud region without any specific location.
        /// </summary>
        Worldwide,
        /// <summary>
        /// Cloud region hosted in the European Union.
        /// </summary>
        EuropeanUnion,
        UnitedStates
    }
}
