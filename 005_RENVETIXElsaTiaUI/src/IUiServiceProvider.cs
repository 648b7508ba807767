/*
 * Creates UI services, with or without sessions, and updates an existing one.
 */
namespace RENVETIX.ElsaTia.UI {
	public interface IUiServiceProvider : IUiServiceHost {
		IUiService CreateUiService();
		IUiService CreateUiService(ApplicationUiSession applicationSession, ProjectUiSession projectSession);
		void UpdateUiService(IUiService uiService);
	}
}
