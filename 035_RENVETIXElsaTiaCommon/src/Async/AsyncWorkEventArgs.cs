using System.ComponentModel;

namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Stellt Daten für den <see cref="AsyncWorker.DoWork" />-Eignishandler bereit.
    /// </summary>
    public abstract class AsyncWorkEventArgs : CancelEventArgs
    {
        /// <summary>
        ///   Kennzeichnet den Vorgang als abgebrochen.
        /// </summary>
        public void MarkCanceled()
        {
            // Sets the inherited Cancel flag; the worker reads it only after the work delegate has
            // returned, so it does not stop running code.
            Cancel = true;
        }

        /// <summary>
        ///   Der aufrufende Code verwendet diese Methode, um anzugeben, dass sie aufgrund einer Anforderung zum Abbrechen, vorzeitig
        ///   beendet wird.
        /// </summary>
        /// <typeparam name="TResult">Rückgabewerttyp</typeparam>
        /// <param name="returnValue">Rückgabewert</param>
        /// <returns>
        ///   Immer <paramref name="returnValue" />.
        /// </returns>
        public TResult MarkCanceled<TResult>(TResult returnValue)
        {
            // Lets the work code return and mark cancellation in one expression, for example
            // "return e.MarkCanceled(0);".
            Cancel = true;

            return returnValue;
        }

        protected AsyncWorkEventArgs()
        {
        }
    }
}
