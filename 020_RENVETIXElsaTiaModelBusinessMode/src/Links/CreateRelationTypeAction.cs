/*
 * Business action that adds a new relation type of one category to the project. Its name is vetted
 * by a RelationTypeNamingRule bound to that project and category. Setting RelationName hands the
 * raw name to the rule and clears validation results when it differs. The getter returns the
 * rule's conforming name, and that name is what execution uses. The rule check adds the naming
 * rule's validation results. EnsureNameIsValid swaps in a unique name so the check can pass.
 */
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {

	public class CreateRelationTypeAction : ProjectBusinessAction<RelationType, NoExecuteParameters>
	{
		RelationTypeNamingRule NamingRule;

		RelationCategory Category;

		public string RelationName
		{
			get {
				return NamingRule?.ConformingName;
			}
			set {
				// Assigning the same name again keeps the existing validation results.
				if(NamingRule.Name == null || NamingRule.Name.Equals(value) == false) {
					NamingRule.Name = value;
					ClearValidationResults();
				}
			}
		}


		public CreateRelationTypeAction(ProjectSession session, RelationCategory category, string  name) : base(session)
		{
			Contract.RequiresNotNull(name, nameof(name));
			Contract.RequiresNotNull(category, nameof(category));

			NamingRule = new RelationTypeNamingRule(session.Project, category);
			RelationName = name;
			Category = category;
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			AddValidationResults(NamingRule.ValidateName());
		}


		public string EnsureNameIsValid()
		{
			// The name is replaced through the setter, so validation results are cleared and the
			// unique name is checked again.
			RelationName = NamingRule.EnsureNameToBeUnique(true, null);
			return RelationName;
		}

		protected override RelationType InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// The new type is created non-symmetric, with a solid dash style and the session's
			// current user.
			var newRelationType = new RelationType(RelationName, false,
				RelationTypeDashStyle.Solid, Category, Session.CurrentUser);

			Session.Project.RelationTypes.Add(newRelationType);

			return newRelationType;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		ColorDefinition GetDefaultColorDefinition()
		{
			return Session.Project.ColorDefinitions.FirstOrDefault(cd => cd.Name == "Black".NlsNeutral());
		}
	}
}
