using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	/// <summary>
	/// Import service whose only job is to tell the user that the selected file is not a valid
	/// project.
	/// </summary>
	class InvalidProjectImportServiceImplementation : ProjectImportService
	{
		/// <summary>
		/// Checks input parameters for validity.
		/// </summary>
		/// <param name="parameters">The input parameters for the service call.</param>
		protected override void CheckParameters(Parameters parameters)
		{
		}

		/// <summary>
		/// To be overridden by derived classes. Must do the actual work of the service.
		/// </summary>
		protected override void InternalExecute(Parameters parameters)
		{
			// Without a UI service there is nowhere to show the message, so the call ends
			// silently.
			if(parameters.UiService == null)
			{
				return;
			}
			parameters.UiService.Error(UiStrings.InvalidProjectImportServiceImplementation__The_selected_file_is_not_a_valid_ElsaTia_project.UiString(),
				UiStrings.InvalidProjectImportServiceImplementation__Invalid_Project_File.UiString());
		}

		/// <summary>
		/// Calculates and returns the the merit of the service for the given request. If the merit is 0, the service will
		/// not be executed. Execution is performed for the first resolver service that has the highest
		/// merit. If no service is found to fulfil the request (all services report
		/// 0 merit), the first service that is found that does not implement IServiceOptions
		/// is used. If this fall back search also fails to find a resolver, execution fails. 
		/// </summary>
		/// <param name="parameters">The input parameters of the service request.</param>
		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			// A request needs a file name before this service will take it; even then it claims
			// only fallback merit.
			if (parameters == null || parameters.Filename == null)
			{
				return ServiceMerit.Uncapable;
			}

			return ServiceMerit.Fallback;
		}
	}
}
