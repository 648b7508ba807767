/*
 * Accepts an action reply and rejects a null one through the contract helper.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public sealed class ProgressContext
{
    public void EnqueueReply(ActionReply actionReply)
    {
        Contract.RequiresNotNull(actionReply, "Unexpected reply");
    }
}
