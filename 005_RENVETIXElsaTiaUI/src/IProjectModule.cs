/*
 * Initialize takes the session; the module then supplies the main ribbon and one for floating
 * windows.
 */
using Fluent;

namespace RENVETIX.ElsaTia.UI {
	public interface IProjectModule {
		ProjectUiSession Session { get; }

		void Initialize(ProjectUiSession session);
		Ribbon GetRibbon();
		Ribbon GetFloatingWindowRibbon(IUiServiceHost uiServiceHost);
	}
}
