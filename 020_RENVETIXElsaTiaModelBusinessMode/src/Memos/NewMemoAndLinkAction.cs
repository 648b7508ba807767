/*
 * Creates a memo like its base action and then, when LinkTarget is set, links the new memo to that
 * entity. The link rule is looked up from the link kind keys of the memo and the target. A failed
 * text save returns null before any linking.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class NewMemoAndLinkAction : CreateMemoAction
{
  public Entity? LinkTarget { get; init; }

  public NewMemoAndLinkAction(string name, ProjectSession session, MemoType? memoType, ITextContents? textContents = null)
    : base(name, session, memoType, textContents ?? new Text.EmptyTextContents(), null) { }

  public NewMemoAndLinkAction(ProjectSession session, MemoType? memoType)
    : base(session, memoType, null) { }

  protected override Memo? InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    var memo = base.InternalExecute(executeParameters);
    if (memo == null) return null;

    if (LinkTarget == null) return memo;

    var memoLinkableItem = Links.LinkableItem.FromEntity(memo);
    var targetLinkableItem = Links.LinkableItem.FromEntity(LinkTarget);

    var linkRule = Links.LinkRules.LinkRule.GetLinkRuleOrNull(memoLinkableItem.LinkKindKey, targetLinkableItem.LinkKindKey);

    linkRule!.LinkItemsIfLinkable(memoLinkableItem, targetLinkableItem, Session.Project, null, CurrentUser, CurrentUser, new Links.LinkRules.LinkRule.Parameters(Session, CurrentUser, false, executeParameters.WorkUnit));

    return memo;
  }
}
