/*
 * Contract for a handler that answers an ActionRequest with an ActionReply and may report interim
 * replies through progress.
 */
using System;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
public interface IActionProcessor
{
    ActionReply Process(ActionRequest actionRequest, IProgress<ActionReply>? progress);
    bool CanHandleRequest(ActionRequest actionRequest);
}
