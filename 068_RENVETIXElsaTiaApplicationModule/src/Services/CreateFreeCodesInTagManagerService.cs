/*
 * Offers free-code creation only for a TagsManager target. Merit is Exceptional for that target
 * and Void for a null or any other target. Execution delegates to the manager's
 * TagsManagerViewModel.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services;

public class CreateFreeCodesInTagManagerService
	: CreateFreeCodesService
{
	public CreateFreeCodesInTagManagerService (ProjectUiSession session)
		: base (session)
	{
	}

	protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit (Parameters parameters)
	{
		return (parameters.Target == null)
			? new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Void)
			: (parameters.Target is TagsManager)
				? new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Exceptional)
				: new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Void);
	}

	protected override string[] InternalExecute (Parameters parameters)
	{
		// If either the manager or its view model type does not match, nothing is created and an
		// empty array is returned.
		return (parameters.Target is TagsManager mgr
			&& (mgr.ViewModel is TagsManagerViewModel vm))
			? vm.CreateFreeCodes ()
			: [];
	}
}
