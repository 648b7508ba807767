namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Boxed boolean values, shared so that default values of dependency properties are not boxed
    /// anew each time.
    /// </summary>
    internal static class DefaultBoxedBoolean
    {
        /// <summary>
        /// The boxed value true.
        /// </summary>
        public static readonly object True = true;

        /// <summary>
        /// The boxed value false.
        /// </summary>
        public static readonly object False = false;
    }
}
