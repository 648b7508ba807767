using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client;

/// <summary>
/// Creates the action requests that the clients fill in and send.
/// </summary>
public static class ActionRequestExtensions
{
    /// <summary>
    /// Returns a request with a new request id and an empty cloud context, ready for the cache
    /// mode and the services to be set.
    /// </summary>
    public static ActionRequest CreateActionRequest()
    {
        return new ActionRequest
        {
            RequestId = Guid.NewGuid().ToString(),
            CloudContext = new ActionRequest.Types.CloudContext()
        };
    }
}
