using System;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Internals;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// A dialog that shows the progress of work run in the background and reports how it ended.
    /// </summary>
    public interface IWorkDialog : WorkUnit.IAsyncExecutionClient
    {
        /// <summary>
        /// The work completed.
        /// </summary>
        event EventHandler<SucceededEventArgs> Succeeded;

        /// <summary>
        /// The work was canceled.
        /// </summary>
        event EventHandler<CanceledEventArgs> Canceled;

        /// <summary>
        /// The work failed.
        /// </summary>
        event EventHandler<FailedEventArgs> Failed;

        /// <summary>
        /// Runs doWork on a background worker with this dialog as its work client. Success closes
        /// the dialog through OnSuccess; a cancelled run goes to onCancel and a failed run to
        /// onError, which are expected to close the dialog through OnCancel and OnError.
        /// </summary>
        IWorker ExecuteAsynchronously<TResult>(Func<IWorker, AsyncWorkEventArgs, TResult> doWork,
            Action<IWorker, AsyncCompletedEventArgs> onCancel,
            Action<IWorker, AsyncCompletedEventArgs> onError)
        {
            return AsyncWorker.ExecuteAsynchronously(this, doWork,
                (result, worker, e) => OnSuccess(worker, result as WorkUnit),
                onCancel,
                onError);
        }
    }
}
