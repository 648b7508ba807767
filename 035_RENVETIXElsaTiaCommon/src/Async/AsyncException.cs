using System;

namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Ausnahme aus asynchron ausgeführtem Code. Enthält optional die Stapelverfolgung des aufrufenden Threads.
    /// </summary>
    public partial class AsyncException : Exception
    {
        /// <summary>
        ///   Wrappt ein Ausnahmeobjekt in einer <see cref="AsyncException" />. Ist die Ausnahme bereits vom Typ
        ///   <see cref="AsyncException" />, so wird sie nicht geschachtelt sondern als solche zurückgegeben.
        /// </summary>
        /// <param name="exception">Eine Ausnahme, die einem asynchronen Verbraucher angezeigt werden soll.</param>
        /// <returns>Die <see cref="AsyncException" />-Typeinstanz.</returns>
        public static AsyncException FromException(Exception exception)
        {
            // An AsyncException is never nested, so wrapping repeatedly while passing an error
            // through several layers keeps one level only.
            var asyncException = exception as AsyncException;

            if (asyncException != null)
            {
                return asyncException;
            }

            // A null argument is not rejected here; it becomes the inner exception of the new
            // instance.
            return new AsyncException(exception);
        }

        /// <summary>
        ///   Initialisiert eine <see cref="AsyncException" /> mit der inneren Ausnahme und optional der Stapelverfolgung
        ///   des Aufrufers.
        /// </summary>
        /// <param name="inner">Ausnahmen im Arbeitscode.</param>
        /// <param name="callerStackTrace">
        ///   Optionaler Rückgabewert von <see cref="Environment.StackTrace" />. Wird der Wert gesetzt, so
        ///   kann er unter anderem aus dem Debugger angezeigt werden.
        /// </param>
        public AsyncException(Exception inner, string callerStackTrace = null)
            : base(GetMessage(inner, callerStackTrace), inner)
        {
            // The caller's stack is kept apart from the inner exception's own stack, so both can
            // be inspected separately in the debugger.
            CallerStackTrace = callerStackTrace;
        }

        public string CallerStackTrace { get; }

        /// <summary>
        ///   Bildet die Meldung: die der inneren Ausnahme, gefolgt von der Stapelverfolgung des Aufrufers, falls
        ///   angegeben.
        /// </summary>
        private static string GetMessage(Exception inner, string callerStackTrace)
        {
            var message = inner?.Message ?? "An asynchronous operation failed.".NlsNeutral();

            return string.IsNullOrEmpty(callerStackTrace)
                ? message
                : message + Environment.NewLine + "Caller stack trace:".NlsNeutral() + Environment.NewLine + callerStackTrace;
        }
    }
}
