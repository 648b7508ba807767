namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Small services shared by the application's code.
    /// </summary>
    public static class AppServices
    {
        /// <summary>
        /// Does nothing. Marks a place (typically a catch block that swallows an exception on
        /// purpose) where a breakpoint can be set.
        /// </summary>
        public static void NoOp()
        {
        }
    }
}
