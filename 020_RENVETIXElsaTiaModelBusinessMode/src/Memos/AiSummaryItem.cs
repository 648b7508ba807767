using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

/// <summary>Pairs a host <see cref="Entity"/> (document, group, ...) with the
/// AI summary to persist as a memo linked to that entity; see <see cref="AiSummaryApplyHelper.SaveAsAi"/>.</summary>
public sealed class AiSummaryItem
{
    /// <summary>
    /// The entity is required; the summary may be null, in which case saving that item creates no
    /// memo.
    /// </summary>
    public AiSummaryItem(Entity entity, string summary)
    {
        Contract.RequiresNotNull(entity, nameof(entity));
        Entity = entity;
        Summary = summary;
    }

    /// <summary>The host, e.g. a document or group, to link the memo to.</summary>
    public Entity Entity { get; }

    /// <summary>The summary text.</summary>
    public string Summary { get; }
}
