/*
 * Wraps another link rule and presents it with source and target swapped. Every check,
 * existing-link lookup and linking call is forwarded to the wrapped rule with the two items
 * exchanged. The support flags and the undo title pass through unchanged. The kind keys default to
 * the wrapped rule's opposite side unless explicit keys are supplied.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
  internal sealed class ReversingLinkRule : LinkRule {
    private readonly LinkRule ReversedRule;
    private readonly LinkKindKey[] _SourceKindKeys;
    private readonly LinkKindKey[] _TargetKindKeys;

    internal ReversingLinkRule(LinkRule rule, LinkKindKey[] sourceKindKeys = null, LinkKindKey[] targetKindKeys = null) {
      Contract.RequiresNotNull(rule, nameof(rule));

      ReversedRule = rule;
      _SourceKindKeys = sourceKindKeys;
      _TargetKindKeys = targetKindKeys;
    }

    public override bool IsLinkingBasicallySupported => ReversedRule.IsLinkingBasicallySupported;
    public override bool IsMembershipRule => ReversedRule.IsMembershipRule;

    /// <summary>
    /// Without explicit keys the sides cross over: this rule's source keys are the wrapped rule's
    /// target keys, and the reverse.
    /// </summary>
    internal override LinkKindKey[] SourceKindKeys => _SourceKindKeys ?? ReversedRule.TargetKindKeys;
    internal override LinkKindKey[] TargetKindKeys => _TargetKindKeys ?? ReversedRule.SourceKindKeys;

    public override void CheckRules(LinkRule.IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters) {
      // The items are passed in reversed order, so a call with (A, B) validates the wrapped rule's
      // link from B to A.
      ReversedRule.CheckRules(client, targetItem, sourceItem, project, relationType, parameters);
    }

    internal override void CheckItems(LinkRule.IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters) {
      ReversedRule.CheckItems(client, targetItem, sourceItem, project, relationType, ignoreRelationType, parameters);
    }

    internal override bool AreItemsAlreadyLinked(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters) {
      return ReversedRule.AreItemsAlreadyLinked(targetItem, sourceItem, project, relationType, parameters);
    }

    internal override Linking LinkItems(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
      // The Linking returned is the wrapped rule's result for the reversed pair.
      return ReversedRule.LinkItems(targetItem, sourceItem, project, relationType, author, owner, parameters);
    }

    public override UiString UndoTitle => ReversedRule.UndoTitle;
  }
}
