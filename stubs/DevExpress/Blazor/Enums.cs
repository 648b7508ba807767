// Stand-in for the enums of the Blazor components (DevExpress.Blazor) that the embedded web pages
// pass as parameters: only the values they use.
namespace DevExpress.Blazor
{
	/// <summary>How a grid's columns resize.</summary>
	public enum GridColumnResizeMode
	{
		/// <summary>Columns don't resize.</summary>
		Disabled,

		/// <summary>Resizing a column resizes the next one.</summary>
		NextColumn,

		/// <summary>Resizing a column resizes the grid.</summary>
		ColumnsContainer
	}

	/// <summary>Where a toolbar item stands.</summary>
	public enum ToolbarItemAlignment
	{
		/// <summary>At the left.</summary>
		Left,

		/// <summary>At the right.</summary>
		Right
	}

	/// <summary>A button's look.</summary>
	public enum ButtonRenderStyle
	{
		/// <summary>The main action.</summary>
		Primary,

		/// <summary>A secondary action.</summary>
		Secondary,

		/// <summary>A successful or confirming action.</summary>
		Success,

		/// <summary>A dangerous action.</summary>
		Danger
	}
}
