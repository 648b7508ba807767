using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Framework.DragAndDrop;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.UI.Framework
{
	/// <summary>
	/// Plug-in entry point of the UI framework: registers the framework's preferences page once per
	/// application session and its dialog services once per project session.
	/// </summary>
	public class UiPlugin : UiPluginBase
	{
		public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
		{
			// If the base rejects the session, nothing is registered and false is passed on.
			if (!base.ApplicationUiSessionCreated(session))
				return false;

			session.RegisterService(typeof(GetApplicationPreferencesService), new GetApplicationPreferencesServiceImplementation((ses, uiService) => new ApplicationPreferences(ses, uiService)));

			return true;
		}

		public override void ProjectUiSessionCreated(ProjectUiSession session)
		{
			base.ProjectUiSessionCreated(session);

			session.RegisterService(typeof(ShowVariableValueDialogService), new DefaultShowVariableValueDialogService());
		}
	}
}
