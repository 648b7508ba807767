using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Removes from the library of a project session the objects that an analysis found no longer
	/// reachable from the project.
	/// </summary>
	public class CleanupDatabaseAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private readonly ProjectLibraryAnalysis.ObjectTypeAnalysis[] Analysis;

		/// <summary>
		/// Makes the action for the library of <paramref name="projectSession"/> and the result of
		/// an <see cref="AnalyzeDatabaseAction"/> on it.
		/// </summary>
		public CleanupDatabaseAction(ProjectSession projectSession, ProjectLibraryAnalysis.ObjectTypeAnalysis[] analysis)
			: base(projectSession)
		{
			Contract.RequiresNotNull(analysis, nameof(analysis));
			Analysis = analysis;
		}

		/// <summary>
		/// The objects are removed from the caches and the database within the transaction.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		/// <summary>
		/// Removes every non-reachable object of each analysed object type.
		/// </summary>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			foreach (var objectTypeAnalysis in Analysis)
			{
				foreach (var item in objectTypeAnalysis.NonReachableObjects)
				{
					objectTypeAnalysis.ObjectCache.Remove(item, true);
				}
			}
			return true;
		}
	}
}
