// Stand-in for DevExpress.Blazor (DevExpress): DxGrid, DxGridDataColumn, DxButton, DxPopup, DxToolbar, DxToolbarItem, GridCustomizeElementEventArgs, ToolbarItemClickEventArgs, TreeViewNodeEventArgs, IPopupElementInfo.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Blazor
{
	/// <summary>A grid component.</summary>
	public class DxGrid : Microsoft.AspNetCore.Components.ComponentBase
	{
	}

	/// <summary>A column of a grid.</summary>
	public class DxGridDataColumn : Microsoft.AspNetCore.Components.ComponentBase
	{
	}

	/// <summary>A button component.</summary>
	public class DxButton : Microsoft.AspNetCore.Components.ComponentBase
	{
	}

	/// <summary>A popup component.</summary>
	public class DxPopup : Microsoft.AspNetCore.Components.ComponentBase
	{
	}

	/// <summary>A toolbar component.</summary>
	public class DxToolbar : Microsoft.AspNetCore.Components.ComponentBase
	{
	}

	/// <summary>An item of a toolbar.</summary>
	public class DxToolbarItem : Microsoft.AspNetCore.Components.ComponentBase
	{
	}

	/// <summary>Lets a grid's element be customized.</summary>
	public class GridCustomizeElementEventArgs : System.EventArgs
	{
	}

	/// <summary>A click on a toolbar item.</summary>
	public class ToolbarItemClickEventArgs : System.EventArgs
	{
	}

	/// <summary>An event on a tree view node.</summary>
	public class TreeViewNodeEventArgs : System.EventArgs
	{
	}

	/// <summary>A popup's element.</summary>
	public interface IPopupElementInfo
	{
	}
}
