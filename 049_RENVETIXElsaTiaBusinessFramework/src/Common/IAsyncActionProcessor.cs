using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

/// <summary>
/// An action processor capable of processing an action asynchronously in addition to the sychronous processing
/// </summary>
public interface IAsyncActionProcessor : IActionProcessor
{
    /// <summary>
    /// Processes the action asynchronously
    /// </summary>
    /// <param name="actionRequest">The requesting that will be processed</param>
    /// <param name="actionIdentifier">The identifier for the action to process. In this case the fully-qualified name of the Reply class for the action</param>
    /// <param name="progress">Optional progress reporter</param>
    /// <param name="cancellationToken">Optional cancellation callback</param>
    /// <returns>Task that gives the reply for the action</returns>
    Task<ActionReply> ProcessAsync(ActionRequest actionRequest, string actionIdentifier, IProgress<ActionReply>? progress, CancellationToken cancellationToken = new());

    /// <summary>
    /// Processes the action asynchronously
    /// </summary>
    /// <param name="actionRequest">The requesting that will be processed</param>
    /// <param name="actionIdentifier">The identifier for the action to process</param>
    /// <param name="cancellationToken">Optional cancellation callback</param>
    /// <returns>Task that gives the reply for the action</returns>
    Task<ActionReply> ProcessAsync(ActionRequest actionRequest, string actionIdentifier, CancellationToken cancellationToken = new());
}
