using System.Collections.Generic;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

/// <summary>Persists AI summaries as memos linked to their hosts
/// with the <see cref="MemoType.MemoTypeIdForAISummary"/> type (and an AI summary memo group),
/// acting as <see cref="SystemPrincipalKind.Ai"/>.</summary>
public static class AiSummaryApplyHelper
{
    /// <summary>Runs all items within the given work unit.</summary>
    public static List<Memo> SaveAsAi(
        ProjectSession session,
        WorkUnit workUnit,
        IReadOnlyList<AiSummaryItem> items,
        CancellationToken cancellationToken = default,
        System.Action<int, int> reportProgress = null)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Contract.RequiresNotNull(workUnit, nameof(workUnit));
        Contract.RequiresNotNull(items, nameof(items));

        var created = new List<Memo>();
        var total = items.Count;
        var completed = 0;
        foreach (var item in items)
        {
            // Cancellation is checked before each item, so items already saved stay saved in the
            // work unit.
            cancellationToken.ThrowIfCancellationRequested();
            completed++;
            // Progress is reported before the item runs, so the count includes the item being
            // processed.
            reportProgress?.Invoke(completed, total);
            // Each item runs as the AI principal, restored when the scope is disposed, even on an
            // exception.
            using (session.ActingAs(SystemPrincipalKind.Ai))
            {
                var action = AddMemoLinkAction.ForSummary(session, item.Entity, item.Summary);
                // Items whose action fails are skipped; the result lists only the memos created.
                if (action.Execute(workUnit))
                {
                    created.Add(action.Memo);
                }
            }
        }

        return created;
    }
}
