/*
 * Two window-position holders, one stored as a project setting and one as an application setting.
 */
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.UI {
	public interface IRemembersLastWindowPosition {
		ProjectSetting<SimpleValueDictionary> Setting { get; }
	}	

	public interface IRemembersLastWindowPositionInApplication {
		ApplicationSetting<SimpleValueDictionary> Setting { get; }
	}
}
