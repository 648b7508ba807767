/*
 * Registers a new OpenWhatsNewService with each project UI session and each application UI session
 * as they are created.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.NewsFeedPopup;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class UiPlugin : UiPluginBase
    {
        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            base.ProjectUiSessionCreated(session);
            // Each session gets its own instance, keyed by the service type.
            session.RegisterService(typeof(OpenWhatsNewService), new OpenWhatsNewService());
        }

        public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            // If the base handler returns false, the service is not registered and the false
            // result is passed on to the caller.
            if (!base.ApplicationUiSessionCreated(session))
            {
                return false;
            }

            session.RegisterService(typeof(OpenWhatsNewService), new OpenWhatsNewService());

            return true;
        }
    }
}
