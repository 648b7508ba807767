namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Session lifecycle, listed in the order in which the states are reached.
    /// </summary>
    /// <remarks>
    /// The names after the first six are the callers' names for the same states: an open, usable
    /// session is Active; ShuttingDown is Closing; Disconnected is Closed; a damaged session (its
    /// project is gone) is Disposed.
    /// </remarks>
    public enum SessionState
    {
        Active,
        PrepareClosing,
        Closing,
        Closed,
        Disposing,
        Disposed,

        Open = Active,
        open = Active,
        Opened = Active,
        opened = Active,
        Running = Active,
        RUNNING = Active,
        Ready = Active,
        Normal = Active,
        Connected = Active,
        Started = Active,
        InProgress = Active,
        DatabaseOpen = Active,
        Transaction = Active,
        ShuttingDown = Closing,
        Disconnected = Closed,
        PsiClosed = Closed,
        PsiDisposed = Disposed,
        Damaged = Disposed,
        /// <summary>
        /// The first state that counts as closed for progress dialogs: from Closing on the session
        /// is past its save requests (PrepareClosing may still fall back to Active).
        /// </summary>
        Bootstrapping = Closing,
    }
}
