namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// The window shown while no project is open, from which projects are opened or created.
	/// </summary>
	public interface IWelcomeWindow : IWindow {
	}
}
