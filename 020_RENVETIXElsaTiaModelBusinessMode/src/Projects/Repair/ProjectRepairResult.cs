/*
 * Holds a project repair's status and the per-object-type analysis from cleaning up the library.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair {

	public class ProjectRepairResult {

		public ProjectRepairStatus Status { get; internal set; }

		public Internals.ProjectLibraryAnalysis.ObjectTypeAnalysis[] CleanupLibraryResult { get; internal set; }

		internal ProjectRepairResult() {}
	}
}
