/*
 * Defines an action-complete event that carries only the finished action's identifier.
 */
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

internal class AsyncActionCompleteEvent(string identifier) : IAsyncActionCompleteEvent
{
    public string Identifier { get; } = identifier;
}
