/*
 * Receives the outcome of asynchronous work: a typed result on success, a cancellation, or an
 * exception.
 */
using RENVETIX.ElsaTia.Common.Async;
using System;

namespace RENVETIX.ElsaTia.Model.Core
{
    public interface IExecuteAsynchronouslyClient<TResult> : IWorkClient
    {
        void OnSuccess(IWorker worker, TResult result);
        void OnCancel(IWorker worker);
        void OnError(IWorker worker, Exception error);
    }
}
