namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// The spelling of RemeberLastState is part of the public name, so renaming it breaks callers.
	/// </summary>
	public enum WindowOpenOption {
		RemeberLastState,
		AlwaysDocked,
		AlwaysFloating
	}
}
