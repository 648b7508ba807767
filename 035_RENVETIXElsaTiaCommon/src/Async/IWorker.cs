namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Fasst die Bedingungen für ein ausführendes Programm, zum Beispiel <see cref="AsyncWorker" />, zusammen.
    /// </summary>
    public interface IWorker
    {
        /// <summary>
        ///   Erhält den <see cref="IWorkClient" />-Vertrag, der zu verarbeitende Arbeit im Hintergrund ausführt..
        /// </summary>
        IWorkClient WorkClient { get; }

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob der gebundene Arbeitsvorgang ausgeführt wird aus.
        /// </summary>
        bool IsRunning { get; }
    }
}
