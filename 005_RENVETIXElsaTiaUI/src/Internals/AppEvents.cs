/*
 * Defines three event-argument types that each carry the IWorker involved. Success adds an
 * optional WorkUnit result, which may be null, failure adds the Exception, and cancellation
 * carries only the worker. All values are fixed at construction and read-only.
 */
using System;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Internals
{
    public class SucceededEventArgs : EventArgs
    {
        public IWorker Worker { get; }
        public WorkUnit? Result { get; }

        public SucceededEventArgs(IWorker worker, WorkUnit? result)
        {
            Worker = worker;
            Result = result;
        }
    }

    public class CanceledEventArgs : EventArgs
    {
        public IWorker Worker { get; }

        public CanceledEventArgs(IWorker worker)
        {
            Worker = worker;
        }
    }

    public class FailedEventArgs : EventArgs
    {
        public IWorker Worker { get; }
        public Exception Error { get; }

        public FailedEventArgs(IWorker worker, Exception error)
        {
            Worker = worker;
            Error = error;
        }
    }
}
