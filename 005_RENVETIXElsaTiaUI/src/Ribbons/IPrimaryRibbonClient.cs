namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>
	/// Content of a primary item that brings its own ribbon, merged into the main window's ribbon
	/// while the item is active.
	/// </summary>
	public interface IPrimaryRibbonClient {
		/// <summary>The ribbon of the content; built on first access.</summary>
		Fluent.Ribbon Ribbon { get; }

		/// <summary>How the tabs of the ribbon go into contextual tab groups when docked.</summary>
		RibbonMergeInfo GetRibbonMergeInfo();

		/// <summary>How the tabs of the ribbon go into contextual tab groups when floating.</summary>
		RibbonMergeInfo GetFloatingRibbonMergeInfo();

		/// <summary>The tab that was selected when the item was last deactivated.</summary>
		string InternalRememberedSelectedTab { get; set; }
	}
}
