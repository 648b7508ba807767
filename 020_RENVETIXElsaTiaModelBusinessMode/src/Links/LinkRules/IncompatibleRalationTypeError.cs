/*
 * Validation error added when a link rule rejects the relation type it was asked to use. It keeps
 * that relation type for callers and reports a fixed neutral message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
	public class IncompatibleRalationTypeError : LinkRuleValidationError
	{
		public RelationType RelationType { get; }

		public IncompatibleRalationTypeError( LinkRule linkRule, LinkableItem sourceItem, LinkableItem targetItem, RelationType relationType, LinkRule.Parameters linkRuleParameters )
			:base( linkRule, sourceItem, targetItem, InvalidItem.None, linkRuleParameters )
		{
			// A null relation type is refused, since this error exists to name one.
			Contract.RequiresNotNull( relationType, "relationType" );

			RelationType = relationType;
		}

		public override UiString DefaultErrorText
		{
			get { return "The entities cannot be linked using this relation.".NlsNeutral().UiString(); }
		}
	}
}
