using System;

namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Stellt Daten für <see cref="AsyncWorker.RunWorkerCompleted" /> bereit.
    /// </summary>
    public abstract partial class AsyncCompletedEventArgs : EventArgs
    {
        /// <summary>
        ///   Initialisiert die “RunWorkerCompleted”-Information.
        /// </summary>
        internal AsyncCompletedEventArgs(Exception error, bool canceled)
        {
            // Both flags may be set at the same time; consumers in this library check Canceled
            // first.
            Canceled = canceled;
            Error    = error;
        }

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob ein asynchroner Vorgang abgebrochen wurde.
        /// </summary>
        public bool Canceled { get; }

        /// <summary>
        ///   Erhält den Ausnahme Error, der aufgetreten ist, während ein asynchroner Vorgang ausgeführt wurde.
        /// </summary>
        public Exception Error { get; }

        /// <summary>
        ///   Löst eine Ausnahme aus, wenn der Vorgang abgebrochen wurde (<see cref="InvalidOperationException" />)
        ///   oder fehlschlug (<see cref="AsyncException" /> mit <see cref="Error" />). Abbruch wird zuerst geprüft.
        /// </summary>
        protected void ThrowExceptionIfNecessary()
        {
            if (Canceled)
            {
                throw new InvalidOperationException("The asynchronous operation has been canceled.".NlsNeutral(), Error);
            }

            if (Error != null)
            {
                throw AsyncException.FromException(Error);
            }
        }
    }
}
