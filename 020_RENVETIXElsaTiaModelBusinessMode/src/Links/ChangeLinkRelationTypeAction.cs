/*
 * Business action that gives an existing link a different relation type inside a transaction. Both
 * property setters reject null and clear cached validation results only when the value actually
 * changes, so rules are checked again before the next execute. The rule check requires the link to
 * already have a relation type of the same category as the new one. Execute then assigns the new
 * type and returns it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
	public class ChangeLinkRelationTypeAction : ProjectBusinessAction<RelationType, NoExecuteParameters>
	{
		private Link _Link;
		private RelationType _RelationType;

		public Link Link {
			get => _Link;
			set {
				Contract.RequiresNotNull(value, nameof(value));
				var changed = _Link != value;
				_Link = value;
				if (changed) {
					ClearValidationResults();
				}
			}
		}

		public RelationType RelationType {
			get => _RelationType;
			set {
				Contract.RequiresNotNull(value, nameof(value));
				var changed = _RelationType != value;
				_RelationType = value;
				if (changed) {
					ClearValidationResults();
				}
			}
		}

		public ChangeLinkRelationTypeAction(ProjectSession projectSession, Link link, RelationType relationType)
			: base(projectSession)
		{
			Link = link;
			RelationType = relationType;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			// A link with no relation type also fails. For example, moving a link from a
			// category-A type to a category-B type adds RelationTypeNotOfSameCategoryError.
			if (Link.RelationType == null || Link.RelationType.Category != RelationType.Category) {
				ValidationErrors.Add(new RelationTypeNotOfSameCategoryError());
			}
		}


		protected override RelationType InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			Link.RelationType = RelationType;
			return RelationType;
		}
	}
}
