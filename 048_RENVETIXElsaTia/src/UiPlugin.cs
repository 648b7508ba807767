/*
 * Extends the base UI plugin so that each application UI session the base accepts also gets a
 * preferences service, which builds ApplicationPreferences from the session and the service. When
 * the base returns false, no service is registered.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia;

public class UiPlugin : UiPluginBase
{
    public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
    {
	    var res = base.ApplicationUiSessionCreated(session);
        if (!res) return false;
        session.RegisterService(typeof(GetApplicationPreferencesService), new GetApplicationPreferencesServiceImplementation((ses, service) => new ApplicationPreferences(ses, service)));
		return res;
	}
}
