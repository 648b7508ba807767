namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Session lifecycle, listed in the order in which the states are reached.
    /// </summary>
    public enum SessionState
    {
        Active,
        PrepareClosing,
        Closing,
        Closed,
        Disposing,
        Disposed
    }
}
