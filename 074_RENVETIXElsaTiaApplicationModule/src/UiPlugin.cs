/*
 * Plugs the query editor module into the UI host: it supplies a new ProjectModule per session and,
 * once a project UI session exists, registers this module's implementations for the group manager
 * ribbon extension services and for the query tool, smart code and smart group editor openers.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
	public class UiPlugin : UiPluginBase
	{
		public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
		{
			return new RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ProjectModule();
		}

		public override void ProjectUiSessionCreated(ProjectUiSession session)
		{
			base.ProjectUiSessionCreated(session);

			// Each implementation is registered under its base service type, so lookups by that
			// type return these instances.
			session.RegisterService(typeof(DocumentGroupsManagerRibbonExtensionService), new DocumentGroupsManagerRibbonExtensionServiceImplementation());
			session.RegisterService(typeof(TagGroupsManagerRibbonExtensionService), new TagGroupsManagerRibbonExtensionServiceImplementation());
			session.RegisterService(typeof(MemoGroupsManagerRibbonExtensionService), new MemoGroupsManagerRibbonExtensionServiceImplementation());
			session.RegisterService(typeof(NetworkViewGroupsManagerRibbonExtensionService), new NetworkViewGroupsManagerRibbonExtensionServiceImplementation());

			// The three opener services receive the session when they are created, unlike the
			// ribbon extension services above.
			session.RegisterService(typeof(UI.Services.DefaultOpenQueryToolService), new OpenQueryToolService(session));
			session.RegisterService(typeof(DefaultOpenSmartCodeEditorService), new OpenSmartCodeEditorService(session));
			session.RegisterService(typeof(DefaultOpenSmartGroupEditorService), new OpenSmartGroupEditorService(session));
		}
	}
}
