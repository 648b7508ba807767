using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Internals;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// A dialog that shows the progress of work run in the background and reports how it ended.
    /// </summary>
    public interface IWorkDialog : IExecuteAsynchronouslyClient<WorkUnit>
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
    }
}
