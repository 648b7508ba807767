/*
 * Business action that removes from the project those of the given relation types that no project
 * link uses. Types still in use are kept without any error. The rule check fails with
 * AllRelationTypesInUseValidationError only when every given type is in use. A mix of used and
 * unused types passes, and only the unused ones are removed.
 */
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
	public class DeleteRelationTypeAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		RelationType[] RelationTypes;

		public DeleteRelationTypeAction(ProjectSession session, RelationType[] relationtypes) : base(session)
		{
			Contract.RequiresNotNull(relationtypes, nameof(relationtypes));
			RelationTypes = relationtypes;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			foreach(var unused in UnusedRelationtypes()) {
				Session.Project.RelationTypes.Remove(unused);
			}
			return true;
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			// An empty input array also yields no unused types, so it fails this check.
			if(UnusedRelationtypes().Count == 0) {
				ValidationErrors.Add(new AllRelationTypesInUseValidationError(RelationTypes));
			}
		}

		/// <summary>
		/// Scans all project links once per given type. Example: given {X, Y} and one link of type
		/// X, the result is [Y].
		/// </summary>
		List<RelationType> UnusedRelationtypes()
		{
			var result = new List<RelationType>();
			foreach(var relation in RelationTypes) {
				if(!Session.Project.Links.Where( l => l.RelationType == relation).Any()) {
					result.Add(relation);
				}
			}
			return result;
		}
	}
}
