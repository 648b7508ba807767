namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// The spelling of RemeberLastState is part of the public name, so renaming it breaks callers.
	/// </summary>
	public enum WindowOpenOption {
		RemeberLastState,
		AlwaysDocked,
		AlwaysFloating,
		/// <summary>
		/// Follows the caller's floating flag and restores no saved position.
		/// </summary>
		IgnoreRestore,

		RememberLast = RemeberLastState,
		RestoreLastPosition = RemeberLastState,
		RestoreLastOption = RemeberLastState,
		UseSetting = RemeberLastState,
		WindowPosition = RemeberLastState,
		Docked = AlwaysDocked,
		Tabbed = AlwaysDocked,
		ShowInDocumentPane = AlwaysDocked,
		Inline = AlwaysDocked,
		/// <summary>
		/// Fallbacks of views whose setting was never stored; the concept view's same fallback is Inline.
		/// </summary>
		Widget1 = AlwaysDocked,
		ReplaceCurrent = AlwaysDocked,
		Floating = AlwaysFloating,
		AlwaysUseFloating = AlwaysFloating,
		AsFloatingToolwindow = AlwaysFloating,
		OpenInNewWindow = AlwaysFloating,
		WindowDependent = IgnoreRestore,
		Unspecified = IgnoreRestore,
		Unknown = IgnoreRestore,
		Undefined = IgnoreRestore
	}
}
