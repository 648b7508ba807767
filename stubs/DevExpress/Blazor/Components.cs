// Stand-in for the Blazor components (DevExpress.Blazor) that the embedded web pages build in code:
// grid and columns, button, popup, toolbar and items, and the event arguments that the pages read.
// Each is a plain Blazor component that takes its parameters and renders its child content.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
	/// <summary>A component that takes any parameter and renders its child content.</summary>
	public abstract class DxComponentBase : ComponentBase
	{
		/// <summary>The parameters given.</summary>
		[Parameter(CaptureUnmatchedValues = true)]
		public Dictionary<string, object> Attributes { get; set; }

		/// <summary>The child content.</summary>
		[Parameter]
		public RenderFragment ChildContent { get; set; }

		/// <summary>Renders the child content.</summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			if (ChildContent != null)
				builder.AddContent(0, ChildContent);
		}
	}

	/// <summary>A grid of data items.</summary>
	public class DxGrid : DxComponentBase
	{
		/// <summary>The data items.</summary>
		[Parameter]
		public object Data { get; set; }

		/// <summary>The data item shown at <paramref name="visibleIndex"/>, or null.</summary>
		public object GetDataItem(int visibleIndex)
		{
			var items = (Data as IEnumerable)?.Cast<object>().ToList();
			return items != null && visibleIndex >= 0 && visibleIndex < items.Count ? items[visibleIndex] : null;
		}

		/// <summary>
		/// Renders a plain HTML table: a header cell per column (the <c>FieldName</c> of each
		/// <see cref="DxGridDataColumn"/> in the <c>Columns</c> fragment), then a row per data item with
		/// the value of each column's property; the <c>CustomizeElement</c> handler, when given, styles
		/// each row. The child content follows the table.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			var columns = ColumnFieldNames();
			var items = (Data as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
			var customize = Attributes != null && Attributes.TryGetValue("CustomizeElement", out var handler) ? handler as Action<GridCustomizeElementEventArgs> : null;

			builder.OpenElement(0, "table");
			builder.AddAttribute(1, "class", "dxbl-grid");
			builder.OpenElement(2, "thead");
			builder.OpenElement(3, "tr");
			foreach (var column in columns)
			{
				builder.OpenElement(4, "th");
				builder.AddContent(5, column);
				builder.CloseElement();
			}
			builder.CloseElement();
			builder.CloseElement();
			builder.OpenElement(6, "tbody");
			for (var index = 0; index < items.Count; index++)
			{
				builder.OpenElement(7, "tr");
				if (customize != null)
				{
					var args = new GridCustomizeElementEventArgs(this, index);
					customize(args);
					if (args.Style.Length > 0)
						builder.AddAttribute(8, "style", args.Style.Trim());
				}
				foreach (var column in columns)
				{
					builder.OpenElement(9, "td");
					builder.AddContent(10, items[index]?.GetType().GetProperty(column)?.GetValue(items[index])?.ToString());
					builder.CloseElement();
				}
				builder.CloseElement();
			}
			builder.CloseElement();
			builder.CloseElement();
			base.BuildRenderTree(builder);
		}

		/// <summary>The field names of the columns that the <c>Columns</c> fragment declares.</summary>
		private List<string> ColumnFieldNames()
		{
			var names = new List<string>();
			if (Attributes == null || !Attributes.TryGetValue("Columns", out var value) || value is not RenderFragment fragment)
				return names;

#pragma warning disable BL0006 // the frames are read only to find the columns' field names
			var columnsBuilder = new RenderTreeBuilder();
			fragment(columnsBuilder);
			var frames = columnsBuilder.GetFrames();
			var inColumn = false;
			for (var i = 0; i < frames.Count; i++)
			{
				var frame = frames.Array[i];
				if (frame.FrameType == Microsoft.AspNetCore.Components.RenderTree.RenderTreeFrameType.Component)
					inColumn = frame.ComponentType == typeof(DxGridDataColumn);
				else if (inColumn && frame.FrameType == Microsoft.AspNetCore.Components.RenderTree.RenderTreeFrameType.Attribute
				         && frame.AttributeName == "FieldName" && frame.AttributeValue is string fieldName)
					names.Add(fieldName);
			}
#pragma warning restore BL0006
			return names;
		}
	}

	/// <summary>A column of a grid.</summary>
	public class DxGridDataColumn : DxComponentBase { }

	/// <summary>A button.</summary>
	public class DxButton : DxComponentBase { }

	/// <summary>A popup.</summary>
	public class DxPopup : DxComponentBase { }

	/// <summary>A toolbar.</summary>
	public class DxToolbar : DxComponentBase { }

	/// <summary>An item of a toolbar.</summary>
	public class DxToolbarItem : DxComponentBase { }

	/// <summary>Lets a grid's element be customized: the grid, the row and the element's style.</summary>
	public class GridCustomizeElementEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public GridCustomizeElementEventArgs(DxGrid grid, int visibleIndex)
		{
			Grid = grid;
			VisibleIndex = visibleIndex;
		}

		/// <summary>The grid.</summary>
		public DxGrid Grid { get; }

		/// <summary>The row shown.</summary>
		public int VisibleIndex { get; }

		/// <summary>The element's CSS style.</summary>
		public string Style { get; set; } = string.Empty;
	}

	/// <summary>A click on a toolbar item.</summary>
	public class ToolbarItemClickEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public ToolbarItemClickEventArgs(string itemName) { ItemName = itemName; }

		/// <summary>The item's name.</summary>
		public string ItemName { get; }
	}

	/// <summary>A node of a tree view.</summary>
	public class TreeViewNodeInfo
	{
		/// <summary>The data item of the node.</summary>
		public object DataItem { get; set; }
	}

	/// <summary>An event on a tree view node.</summary>
	public class TreeViewNodeEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public TreeViewNodeEventArgs(TreeViewNodeInfo nodeInfo) { NodeInfo = nodeInfo; }

		/// <summary>The node.</summary>
		public TreeViewNodeInfo NodeInfo { get; }
	}

	/// <summary>A popup's element.</summary>
	public interface IPopupElementInfo
	{
	}
}
