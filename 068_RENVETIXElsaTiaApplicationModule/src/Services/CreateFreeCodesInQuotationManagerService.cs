/*
 * Offers free-code creation only for a QuotationsManager target. Merit is Exceptional for that
 * target and Void for a null or any other target. Execution delegates to the manager's
 * QuotationsManagerViewModel.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services;

public class CreateFreeCodesInQuotationManagerService
	: CreateFreeCodesService
{
	public CreateFreeCodesInQuotationManagerService (ProjectUiSession session)
		: base (session)
	{
	}

	protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit (Parameters parameters)
	{
		return (parameters.Target == null)
			? new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Void)
			: (parameters.Target is QuotationsManager)
				? new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Exceptional)
				: new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Void);
	}

	protected override string[] InternalExecute (Parameters parameters)
	{
		// Both the manager and its view model types must match; otherwise no codes are created and
		// an empty array is returned.
		return (parameters.Target is QuotationsManager mgr
			&& (mgr.ViewModel is QuotationsManagerViewModel vm))
			? vm.CreateFreeCodes ()
			: [];
	}
}
