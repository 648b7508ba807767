/*
 * Entry point that answers an ActionRequest with an ActionReply and, unlike IActionProcessor,
 * offers no CanHandleRequest check.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public interface IActionServer
{
    ActionReply Process(ActionRequest request, IProgress<ActionReply>? progress);
}
