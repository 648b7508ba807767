using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	/// <summary>
	/// A container for parameters passed to the execute method.
	/// </summary>
	public struct ProjectLibraryExecuteParameters
	{
		/// <summary>
		/// Settable so the struct can be filled after default construction, which leaves this null.
		/// </summary>
		public ProjectSessionStartupParameters StartupParameters { get; set; }

		public ProjectLibraryExecuteParameters(
			ProjectSessionStartupParameters startupParameters
			)
		{
			StartupParameters = startupParameters;
		}
	}

}
