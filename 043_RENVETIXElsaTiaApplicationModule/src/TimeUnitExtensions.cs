namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia
{
    /// <summary>
    /// Durations in the unit of media positions here (milliseconds).
    /// </summary>
    internal static class TimeUnitExtensions
    {
        /// <summary>
        /// The given number of seconds in milliseconds.
        /// </summary>
        public static long Secs(this int seconds) => seconds * 1000L;
    }
}
