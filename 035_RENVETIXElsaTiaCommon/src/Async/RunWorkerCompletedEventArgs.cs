using System;

namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Stellt Daten für <see cref="AsyncWorker.RunWorkerCompleted" /> bereit.
    /// </summary>
    public class RunWorkerCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        ///   Initialisiert die asynchrone Rückgabewertinformation.
        /// </summary>
        internal RunWorkerCompletedEventArgs(object result, Exception error, bool canceled)
            : base(error, canceled)
        {
            _Result = result;
        }

        /// <summary>
        ///   Erhält den Wert, der vom asynchronen Vorgang zurückgegeben wird.
        /// </summary>
        public object Result
        {
            get
            {
                // Reading the result may throw when the operation failed or was canceled, so check
                // Error and Canceled before reading it.
                ThrowExceptionIfNecessary();

                return _Result;
            }
        }

        /// <summary>
        /// Holds null when the run was canceled.
        /// </summary>
        private object _Result;
    }
}
