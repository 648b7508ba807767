namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
	/// <exclude />
	public enum AuxiliaryAreaPanelState
	{
		/// <summary>
		/// The auxiliary area panel is collapsed, i.e., hidden.
		/// </summary>
		Collapsed,

		/// <summary>
		/// The auxiliary area panel is expanded.
		/// </summary>
		Expanded,

		/// <summary>
		/// The auxiliary area panel is "popped" out, i.e., expanded and overlapping the content of the tool area.
		/// </summary>
		PoppedOut,
	}
}
