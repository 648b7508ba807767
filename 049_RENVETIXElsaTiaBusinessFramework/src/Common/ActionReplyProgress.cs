namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

/// <summary>
/// For enqueing on the dedicated action queue.
/// </summary>
public sealed class ActionReplyProgress : ProgressSync<ActionReply>
{
    /// <summary>
    /// Each report is handed to the context's EnqueueReply, so progress replies share that
    /// context's reply queue and its ordering.
    /// </summary>
    public ActionReplyProgress(ProgressContext progressContext) : base(progressContext.EnqueueReply)
    {
    }
}
