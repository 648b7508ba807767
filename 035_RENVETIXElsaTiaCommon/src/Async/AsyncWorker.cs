using System;
using System.ComponentModel;
using System.Threading;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Führt an eine <see cref="IWorker.WorkClient" />-Instanz gekoppelte Arbeit aus.
    /// </summary>
    public partial class AsyncWorker : IWorker
    {
        /// <summary>
        ///   Führt Arbeit asynchron aus.
        /// </summary>
        /// <typeparam name="TResult">Rueckgabetyp der asynchron ablaufenden Arbeit.</typeparam>
        /// <param name="client"><see cref="IWorkClient" />, von dem bezogene oder aktualisierbare Daten während des Ablaufs zu erwarten sind.</param>
        /// <param name="action">Das Arbeits­programm.</param>
        /// <param name="onSuccess">
        ///   Bearbeitung des erfolgreichen (<see cref="DoWorkEventArgs.Cancel" /> is <see langword="false" />)
        ///   Ablaufs.
        /// </param>
        /// <param name="onCancel">Bearbeitung eines durch Benutzerabbruch oder nicht erfülltem Prädikat bewirktes Ergebnis.</param>
        /// <param name="onError">Bearbeitung für fehlerhafte (<see cref="AsyncCompletedEventArgs.Error" /> ist nicht <see langword="null" />) Ergebnisse.</param>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="action" /> ist <see langword="null" />.
        /// </exception>
        public static IWorker ExecuteAsynchronously<TResult>(IWorkClient       client, Func<IWorker, AsyncWorkEventArgs, TResult> action,
                                                             Action<TResult, IWorker,            AsyncCompletedEventArgs>
                                                                 onSuccess,
                                                             Action<IWorker, AsyncCompletedEventArgs> onCancel,
                                                             Action<IWorker, AsyncCompletedEventArgs> onError)
        {
            // The callbacks may be null; null callbacks are skipped. Only the work delegate is
            // mandatory.
            Contract.RequiresNotNull(action, nameof(action));

            var worker = new AsyncWorker(client);

            // The work delegate's return value becomes the result; it is ignored if the delegate
            // marks the args as canceled.
            worker.DoWork += delegate(object sender, DoWorkEventArgs e) { e.Result = action(sender as IWorker, e); };

            worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                                         {
                                             // Cancellation is checked before the error, so a run
                                             // that is both canceled and faulted reaches only
                                             // onCancel.
                                             if (e.Canceled)
                                             {
                                                 if (onCancel != null)
                                                 {
                                                     onCancel(sender as IWorker, e);
                                                 }
                                             }
                                             else if (e.Error != null)
                                             {
                                                 if (onError != null)
                                                 {
                                                     onError(sender as IWorker, e);
                                                 }
                                             }
                                             else
                                             {
                                                 if (onSuccess != null)
                                                 {
                                                     // Maps a null result to default(TResult) so
                                                     // value-type results do not throw on unboxing; for
                                                     // example, an int result becomes 0.
                                                     onSuccess((TResult) ((e.Result == null) ? default(TResult) : e.Result), sender as IWorker, e);
                                                 }
                                             }
                                         };

            worker.RunWorkerAsync();

            return worker;
        }

        /// <summary>
        ///   Initialisiert ein <see cref="AsyncWorker" />-Objekt.
        /// </summary>
        private AsyncWorker()
            : this(null)
        {
        }

        /// <summary>
        ///   Initialisiert ein <see cref="AsyncWorker" />-Objekt.
        /// </summary>
        /// <param name="client"><see cref="IWorkClient" />, von dem bezogene oder aktualisierbare Daten während des Ablaufs zu erwarten sind.</param>
        private AsyncWorker(IWorkClient client)
        {
            if (client == null)
            {
                // Falls back to the null object so the work code can use WorkClient without
                // checking it for null.
                WorkClient = new NullWorkClient();
            }
            else
            {
                WorkClient = client;
            }
        }

        /// <inheritdoc cref="IWorker.WorkClient" />
        public IWorkClient WorkClient { get; }

        /// <inheritdoc cref="IWorker.IsRunning" />
        public bool IsRunning { get; private set; }

        /// <summary>
        ///   Tritt auf, wenn RunWorkerAsync aufgerufen wird.
        /// </summary>
        public event EventHandler<DoWorkEventArgs> DoWork;

        /// <summary>
        ///   Tritt auf, wenn die Hintergrundarbeit abgeschlossen ist, abgebrochen wird oder eine Ausnahme auslöst.
        /// </summary>
        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted;

        /// <summary>
        ///   Startet die Arbeit asynchron, abhängig davon, ob ein Debugger angehängt ist.
        /// </summary>
        private void RunWorkerAsync()
        {
            // With a debugger attached, exceptions are not caught in the worker thread, so the
            // debugger breaks where the exception is thrown.
            var debuggable = System.Diagnostics.Debugger.IsAttached;
            RunWorkerAsync(debuggable);
        }

        /// <summary>
        ///   Startet die Arbeit in einem Thread des Pools. Der Abschluss wird dem beim Start aktuellen
        ///   Synchronisationskontext (meist dem UI-Thread) gemeldet.
        /// </summary>
        /// <param name="debuggable">Ob Ausnahmen im Arbeitsthread ungefangen bleiben (angehängter Debugger).</param>
        private void RunWorkerAsync(bool debuggable)
        {
            IsRunning = true;

            var context = new AsyncWorkContext(AsyncOperationManager.CreateOperation(null), debuggable);
            AsyncWorkerThreadStartDelegate threadStart = AsyncWorkerThreadStart;

            // An exception that leaves the thread start (it is logged there) stays in the task and is
            // not rethrown on another thread.
            System.Threading.Tasks.Task.Run(() => threadStart(context));
        }

        /// <summary>
        ///   Definiert den benutzerseitigen Threadeinstiegspunkt.
        /// </summary>
        private void AsyncWorkerThreadStart(object argument)
        {
            var context = (AsyncWorkContext) argument;

            object        result    = null;
            Exception     error     = null;
            bool          cancelled = false;
            DoWorkEventArgs doWorkEventArgs    = new DoWorkEventArgs();
            // Reads a snapshot of the handler, so unsubscribing concurrently cannot lead to a null
            // invocation.
            var           doWork    = Volatile.Read(ref DoWork);

            // Both branches invoke the handler the same way; they differ only in whether general
            // exceptions are wrapped and logged.
            if (context.Debuggable)
            {
                try
                {
                    if (doWork != null)
                    {
                        doWork(this, doWorkEventArgs);
                    }
                }
                catch (ThreadAbortException ex)
                {
                    Log.Error(ex);
                    ExceptionLogger.Current.LogException(ex, false, false);
                    throw;
                }
            }
            else
            {
                try
                {
                    if (doWork != null)
                    {
                        doWork(this, doWorkEventArgs);
                    }
                }
                catch (ThreadAbortException ex)
                {
                    Log.Error(ex);
                    ExceptionLogger.Current.LogException(ex, false, false);
                    throw;
                }
                catch (Exception ex)
                {
                    // The wrapped error is posted with the completion below, so the completion
                    // callback sees it as the run's error.
                    error = new AsyncException(ex, context.StackTrace);

                    Log.Error(error);
                    Log.Error(ex.StackTrace);
                    ExceptionLogger.Current.LogException(error, false, false);
                }
            }

            // A canceled run always delivers a null result, even if the delegate set one before it
            // marked the args as canceled.
            if (doWorkEventArgs.Cancel)
            {
                cancelled = true;
            }
            else
            {
                result = doWorkEventArgs.Result;
            }

            var e = new RunWorkerCompletedEventArgs(result, error, cancelled);

            // The completion is posted to the synchronization context captured in the
            // AsyncOperation, so RunWorkerCompleted runs on that context, usually the UI thread.
            context.AsyncOperation.PostOperationCompleted(AsyncOperationCompleted, e);
        }

        /// <summary>
        ///   Wird von <see cref="AsyncOperation" /> aufgerufen, sobald der Thread beendet ist.
        /// </summary>
        /// <param name="argument">Ein Argument für den Ereignishandler.</param>
        private void AsyncOperationCompleted(object argument)
        {
            // Cleared before the handler runs, so the handler already sees the worker as finished.
            IsRunning = false;

            var e = (RunWorkerCompletedEventArgs) argument;

            var runWorkerCompleted = Volatile.Read(ref RunWorkerCompleted);

            if (runWorkerCompleted != null)
            {
                runWorkerCompleted(this, e);
            }
        }

        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        ///   Hält die threadübergreifend benötigten Parameter.
        /// </summary>
        private class AsyncWorkContext
        {
            /// <summary>
            ///   Initialisiert ein <see cref="AsyncWorkContext" />-Objekt.
            /// </summary>
            /// <param name="asyncOperation"><see cref="AsyncOperation" />-Instanz</param>
            public AsyncWorkContext(AsyncOperation asyncOperation, bool debuggable)
            {
                AsyncOperation = asyncOperation;
                Debuggable     = debuggable;

                if (debuggable)
                {
                    // The stack trace is captured only for debugging runs because
                    // Environment.StackTrace is expensive; otherwise it stays null.
                    StackTrace = Environment.StackTrace;
                }
            }

            public readonly AsyncOperation AsyncOperation;

            public readonly bool Debuggable;

            public readonly string StackTrace;
        }

        /// <summary>
        ///   Verweist auf eine Methode, die die Arbeitsabläufe ausführt, wenn RunWorkerAsync aufgerufen wird.
        /// </summary>
        /// <param name="argument">Ein unspezifiziertes Objekt, das Argumente enthält, welches von einer Delegatinstanz benoetigt wird.</param>
        private delegate void AsyncWorkerThreadStartDelegate(object argument);
    }
}
