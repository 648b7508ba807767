namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Ein <see cref="IWorkClient" />, das keine Verarbeitung verlangt (keine Fortschrittsanzeige, nicht abbrechbar); es
    ///   handelt sich um ein sog. <i>Null-Objekt</i>.
    /// </summary>
    public class NullWorkClient : IWorkClient, IWorkClientBase
    {
        /// <summary>
        ///   Erhält oder legt Erzeugertext fest.
        /// </summary>
        public UiString StatusText { get; set; }

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob der Vorgang
        ///   Benutzer­­unterbrechungsaktionsteuerung aufweist.
        /// </summary>
        public bool IsCancelable => false;

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob der Vorgang
        ///   Benutzer­­unterbrechungsaktionsteuerung verwenden, die einen hinterlegenden IsCanceled-Ablauf bedienen.
        /// </summary>
        public bool IsCancelEnabled { get; set; }

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob der Vorgang
        ///   in diesem Stadium der Ausführung abgebrochen wird.
        /// </summary>
        public bool IsCanceled => false;

        /// <summary>
        ///   Erhält oder legt einen <see langword="bool" />-Wert fest, der angibt, ob der Fortschritt der
        ///   Kumulative Verarbeitung der hinterlegten Arbeitsschritten innerhalb einer Bedienerumgebung dauert.
        /// </summary>
        public bool IsProgressVisible { get; set; }

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob der Arbeitsvorgang im Hintergrund voranschreitet.
        ///   Ein Arbeitsvorgang gilt nicht als im Hintergrund ablaufend, wenn die Eigenschaft WorkSilently den Wert
        ///   <see langword="false" /> aufweist.
        /// </summary>
        public bool WorkSilently => false;

        /// <summary>
        ///   Fortschrittsschwelle wird angepasst.
        /// </summary>
        public bool SetProgress(double value)
        {
            // Progress values are stored but not range-checked; the value may lie outside the
            // minimum and maximum.
            ProgressValue = value;

            // Always returns false, since this client can never be canceled; callers use the
            // return value to decide whether to stop.
            return IsCanceled;
        }

        /// <summary>
        ///   Fortschrittsschwelle wird angepasst.
        /// </summary>
        public bool SetProgress(double min, double max, double value)
        {
            // The limits are stored in the given order without validation, so min greater than max
            // is accepted as it is.
            ProgressMinimum = min;
            ProgressMaximum = max;
            ProgressValue   = value;

            return IsCanceled;
        }

        /// <summary>
        ///   Erhält den Mindestfortschritt für die Fortschrittszustandsverfolgung.
        /// </summary>
        public double ProgressMinimum { get; private set; }

        /// <summary>
        ///   Erhält den Maximalfortschritt for der Fortschrittszustandsverfolgung.
        /// </summary>
        public double ProgressMaximum { get; private set; }

        /// <summary>
        ///   Erhält den aktuellen Fortschritt
        /// </summary>
        public double ProgressValue { get; private set; }
    }
}
