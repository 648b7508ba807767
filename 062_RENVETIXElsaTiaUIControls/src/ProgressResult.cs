namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Progress result ennumerator.
    /// </summary>
    public enum ProgressResult
    {
        /// <summary>
        /// Progress not ready
        /// </summary>
        None,

        /// <summary>
        /// Success
        /// </summary>
        Success,

        /// <summary>
        /// Progress was canceled.
        /// </summary>
        Canceled,

        /// <summary>
        /// Progress failed.
        /// </summary>
        Failed
    }
}
