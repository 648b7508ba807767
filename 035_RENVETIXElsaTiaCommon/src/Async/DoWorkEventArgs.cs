namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Stellt Daten für den <see cref="AsyncWorker.DoWork" />-Eignishandler bereit.
    /// </summary>
    public class DoWorkEventArgs : AsyncWorkEventArgs
    {
        /// <summary>
        /// The constructor is internal so that only the worker creates the args passed to its work
        /// handler.
        /// </summary>
        internal DoWorkEventArgs()
        {
        }

        /// <summary>
        ///   Erhält oder legt den Wert das Ergebnisses einer asynchronen Arbeitsoperation fest.
        /// </summary>
        public object Result { get; set; }
    }
}
