/*
 * Anything that exposes an IUiService.
 */
namespace RENVETIX.ElsaTia.UI {
	public interface IUiServiceHost {
		IUiService UiService { get; }
	}
}
