/*
 * Plugs the analysis module into the UI. It registers a preferences service on each application
 * session and the two analysis table services on each project session, and it creates the project
 * module that supplies the ribbon.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis
{
    public class UiPlugin : UiPluginBase
    {
        public override  bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            var wasUsed = base.ApplicationUiSessionCreated(session);

            // The registered implementation keeps a factory, so an ApplicationPreferences object
            // is built from whatever session and UI service it is later given.
            session.RegisterService(typeof(GetApplicationPreferencesService),
                new GetApplicationPreferencesServiceImplementation(
                    (ApplicationUiSession ses, IUiService uiService) => new ApplicationPreferences(ses, uiService)));

            // Registration does not change the result; the base class's result is passed through.
            return wasUsed;
        }

        public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
        {
            return new ProjectModule();
        }

        /// <summary>
        /// Handles <see cref="OpenCodeCoocurenceTableServiceImplementation"/> and <see cref="OpenCodeDocumentTableServiceImplementation"/>.
        /// </summary>
        /// <param name="session"></param>
        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            // The base handling runs before this plugin's own services are registered.
            base.ProjectUiSessionCreated(session);

            // Both services are bound to this project session, and MainRibbon's table commands
            // reach them through it.
            session.RegisterService(typeof(OpenCodeCoocurenceTableService),
                new OpenCodeCoocurenceTableServiceImplementation(session));

            session.RegisterService(typeof(OpenCodeDocumentTableService),
                new OpenCodeDocumentTableServiceImplementation(session));
        }
    }
}
