/*
 * Business action that copies a relation type into the project under a unique name. The copy keeps
 * the original's category, symmetry, line style and color definition, and the session's current
 * user becomes its creator.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {

	public class DublicateRelationTypeAction : ProjectBusinessAction<RelationType, NoExecuteParameters>
	{
		RelationType Relation;

		public DublicateRelationTypeAction(ProjectSession session, RelationType relation) : base(session)
		{
			Contract.RequiresNotNull(relation, nameof(relation));
			Relation = relation;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;


		protected override RelationType InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// RelationTypeNamingRule derives the new name from the original name within the same
			// category, so the copy doesn't clash with existing names there.
			var newRelationType = new RelationType(RelationTypeNamingRule.GetUniqueName(Session.Project, Relation.Category,
				Relation.Name), Relation.IsSymmetric, Relation.LineStyle, Relation.Category, Session.CurrentUser);
			newRelationType.ColorDefinition = Relation.ColorDefinition;
			Session.Project.RelationTypes.Add(newRelationType);
			return newRelationType;
		}
	}
}
