/*
 * A plugin told when application and project UI sessions are created and asked to create a module
 * for each.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI
{
	public interface IUiPlugin : IPlugin
	{
		bool ApplicationUiSessionCreated(ApplicationUiSession session);
		IApplicationModule InstantiateApplicationModule(ApplicationUiSession session);

		void ProjectUiSessionCreated(ProjectUiSession session);
		IProjectModule InstantiateProjectModule(ProjectUiSession session);
	}
}
