/*
 * Abstract ribbon extension base for the tag groups manager.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;

public abstract class TagGroupsManagerRibbonExtensionService
	: ManagerRibbonExtensionService<TagGroupsManager>
{
	/// <summary>
	/// Forwards the session and manager to the generic base Execute, with this type as the
	/// extension type argument.
	/// </summary>
	public static ManagerRibbonExtensionResult Execute (
		ProjectSession session, TagGroupsManager viewModel)
	{
		return Execute<TagGroupsManagerRibbonExtensionService> (session, viewModel);
	}
}
