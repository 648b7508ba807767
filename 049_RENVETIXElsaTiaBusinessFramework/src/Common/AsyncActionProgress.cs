/*
 * Turns multi-level progress updates into the progress fields of an action context's reply and
 * triggers a report when the percentage changes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public record AsyncActionProgress(AsyncActionContext ActionContext) : IProgress<IMultiLevelProgress>
{
    public void Report(IMultiLevelProgress value)
    {
        // A fraction of 0.5 becomes 50; results are clamped to the range 0 to 100.
        float progressPercent = ((float)value.ProgressPercentage * 100).Clamp(minimum: 0, maximum: 100);

        // Changes under 0.01 points are dropped, so the estimate and message are not updated
        // either.
        if (Math.Abs(progressPercent - ActionContext.CoreEvent.ActionReply.ProgressPercent) < 0.01f)
        {
            return;
        }

        ActionContext.CoreEvent.ActionReply.ProgressPercent = progressPercent;
        ActionContext.CoreEvent.ActionReply.EstimatedRemainingSeconds = value.EstimatedRemainingTimeInSeconds;
        ActionContext.CoreEvent.ActionReply.StatusMessage = value.Message;

        ActionContext.Report();
    }
}
