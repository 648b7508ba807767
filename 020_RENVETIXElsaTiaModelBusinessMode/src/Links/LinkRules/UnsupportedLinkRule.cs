/*
 * Link rule for a source and target kind pair that cannot be linked. It reports
 * IsLinkingBasicallySupported as false and never finds an existing link. Any item check it runs
 * becomes a validation error.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
  internal sealed class UnsupportedLinkRule : LinkRule {
    private readonly LinkKindKey[] _SourceKindKeys;
    private readonly LinkKindKey[] _TargetKindKeys;

    public override bool IsLinkingBasicallySupported => false;
    internal override LinkKindKey[] SourceKindKeys => _SourceKindKeys;
    internal override LinkKindKey[] TargetKindKeys => _TargetKindKeys;

    internal UnsupportedLinkRule(LinkKindKey sourceKindKey, LinkKindKey targetKindKey) {
      Contract.RequiresNotNull(sourceKindKey, nameof(sourceKindKey));
      Contract.RequiresNotNull(targetKindKey, nameof(targetKindKey));

      // Each side holds exactly one kind key, wrapped in a single-element array to match the
      // array-valued key properties.
      _SourceKindKeys = new[] { sourceKindKey };
      _TargetKindKeys = new[] { targetKindKey };
    }

    internal override void CheckItems(LinkRule.IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters) {
      // Every check fails with EntitiesNotLinkableError, whatever the relation type or
      // ignoreRelationType.
      client.AddValidationError(new EntitiesNotLinkableError(this, sourceItem, targetItem, parameters));
    }

    internal override bool AreItemsAlreadyLinked(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters) {
      return false;
    }

    internal override Linking LinkItems(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
      // Reaching this throws NotSupportedException. Null items or a null relation type still
      // format, because string.Format renders the null-conditional results as empty text.
      throw new NotSupportedException(string.Format(StringExtensions.NlsNeutral("Linking {0} to {1} with relation type {2} is not supported"), sourceItem?.DisplayName, targetItem?.DisplayName, relationType?.Name));
    }

    public override UiString UndoTitle => UiString.Null;
  }
}
