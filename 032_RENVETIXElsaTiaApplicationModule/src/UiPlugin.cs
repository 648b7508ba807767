/*
 * Plugin entry that wires the developer module into application and project sessions. When an
 * application session is created, it upgrades the user settings once if flagged and registers the
 * application preferences page. Each project session gets a project preferences page, a
 * debug-execution service, and ribbon extensions for the document viewer and the documents
 * manager. Every project gets a new ProjectModule.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer
{
    using System;
    using RENVETIX.ElsaTia.Common.Settings;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Preferences;
    using RENVETIX.ElsaTia.UI.Services;
    public class UiPlugin : UiPluginBase
    {
        public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            var result = base.ApplicationUiSessionCreated(session);
            // If the base hook reports failure, no settings upgrade or service registration
            // happens.
            if (!result)
            {
                return false;
            }

            // CallUpgrade is cleared and saved only after Upgrade succeeds, so the carry-over of
            // earlier settings runs once. Any exception leaves the flag set, is swallowed, and
            // session creation continues.
            if (Developer.Properties.Settings.Default.CallUpgrade)
            {
                try
                {
                    Developer.Properties.Settings.Default.Upgrade();
                    Developer.Properties.Settings.Default.CallUpgrade = false;

                    Developer.Properties.Settings.Default.SilentSave();
                }
                catch (Exception)
                {
                    // no Settings available
                }
            }

            // The factory builds a new ApplicationPreferences for each request from the requesting
            // session and UI service.
            session.RegisterService(typeof(GetApplicationPreferencesService), new GetApplicationPreferencesServiceImplementation((ses, uiService) => new ApplicationPreferences(ses, uiService)));

            return result;
        }

        public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
        {
            return new ProjectModule();
        }

        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            base.ProjectUiSessionCreated(session);
            session.RegisterService(typeof(GetProjectPreferencesService), new GetProjectPreferencesServiceImplementation((ses, uiService) => new ProjectPreferences(ses, uiService)));
            session.RegisterService(typeof(DebugExecutionService), new Services.DebugExecutionServiceImplementation(session));
            session.RegisterService(typeof(DocumentViewerHostRibbonExtensionService), new DocumentViewer.DebugDocumentViewerHostRibbonExtensionService());
            session.RegisterService(typeof(Managers.Documents.DocumentsManagerRibbonExtensionService), new DocumentManagerExtensions.DocumentManagerRibbonExtensionServiceImplementation());
        }
    }
}
