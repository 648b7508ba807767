/*
 * Records a sanity-check result on the current project by replacing its LastSanityCheck with a new
 * SanityCheckInfo built from the state given at construction. It requires a transaction and always
 * returns true.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	public class UpdateProjectSanityCheckInfoAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private readonly SanityCheckResultState CheckResultState;

		public UpdateProjectSanityCheckInfoAction(ProjectSession session, SanityCheckResultState state) : base(session)
		{
			CheckResultState = state;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			CurrentProject.LastSanityCheck = new SanityCheckInfo(CheckResultState);

			return true;
		}
	}
}
