using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Analyzes the library of a project session: for each object type, which objects the project
	/// still reaches and which it does not. Nothing is changed.
	/// </summary>
	public class AnalyzeDatabaseAction : ProjectBusinessAction<ProjectLibraryAnalysis.ObjectTypeAnalysis[], NoExecuteParameters>
	{
		/// <summary>
		/// Makes the action for the library of <paramref name="projectSession"/>.
		/// </summary>
		public AnalyzeDatabaseAction(ProjectSession projectSession)
			: base(projectSession)
		{
		}

		/// <summary>
		/// Only reads, so it runs with or without a transaction.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Neutral;

		/// <summary>
		/// Runs the analysis from the project, reporting progress to the work unit's client when it
		/// has one.
		/// </summary>
		protected override ProjectLibraryAnalysis.ObjectTypeAnalysis[] InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var client = (executeParameters.WorkUnit as AsyncWorkUnit)?.AsyncClient;
			return CurrentLibrary.Repository.GetLibraryAnalyzer(CurrentProject).Analyze(client);
		}
	}
}
