/*
 * WriteLine accepts a message and does nothing with it, so tracing calls have no effect.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    /// <summary>
    /// Encapsulates tracing.
    /// </summary>
    internal static class Tracing
    {
        #region Methods
        public static void WriteLine(string message)
        {
        }

        #endregion
    }
}
