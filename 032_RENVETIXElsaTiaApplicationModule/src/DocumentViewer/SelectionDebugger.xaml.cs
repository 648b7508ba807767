/*
 * Shows the mouse diagnostic tree of a host's document viewer as a flat, indented list. Every 200
 * ms the list is cleared and rebuilt depth-first from the viewer, if it implements
 * IMouseDiagnosticItem. A double-click colours rows. Colours are stored per StyleKey, the last
 * path segment, in a dictionary that outlives each rebuild, so every row with the same property
 * name keeps its colour. A right-click copies all rows to the clipboard as aligned plain text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	/// <summary>
	/// Interaction logic for SelectionDebugger.xaml
	/// </summary>
	public partial class SelectionDebugger : UserControl
	{
		private DispatcherTimer UpdateTimer;
		public DocumentViewerHost Host { get; set; }
		/// <summary>
		/// Maps a StyleKey to its colour; entries last as long as the control, and a missing key
		/// means Normal.
		/// </summary>
		private readonly Dictionary<string, ListItemStyle> ListStyles = new Dictionary<string, ListItemStyle>();
		public SelectionDebugger()
		{
			this.InitializeComponent();

			Init();
		}

		public SelectionDebugger(DocumentViewerHost host)
		{
			Host = host;
			// Calculator diagnostics are switched on only for a TextDocumentViewer3; other viewers
			// and a null host are left as they are.
			TextDocumentViewer3 viewer3 = host?.DocumentViewer as TextDocumentViewer3;
			if (viewer3 != null)
			{
				viewer3.EnableCalculatorDiagnostics = true;
			}

			this.InitializeComponent();

			Init();
		}

		private void Init()
		{
			this.Loaded += OnLoaded;
			this.Unloaded += OnUnloaded;

			UpdateTimer = new DispatcherTimer();
			UpdateTimer.Tick += Timer_Tick;
			UpdateTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
			UpdateTimer.Start();
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			UpdateTimer.Start();
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			UpdateTimer.Stop();
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			if (Host == null)
			{
				SetListContents(null);
				return;
			}
			// A viewer that is not an IMouseDiagnosticItem gives null, which empties the list just
			// as a missing host does.
			SetListContents(Host.DocumentViewer as IMouseDiagnosticItem);
		}

		private void SetListContents(IMouseDiagnosticItem item)
		{
			if (item == null)
			{
				ItemsList.Items.Clear();
				return;
			}
			ItemsList.Items.Clear();
			// One set spans the whole rebuild, so it marks items seen anywhere in the tree, not
			// only along the current branch.
			HashSet<IMouseDiagnosticItem> recursionSet = new HashSet<IMouseDiagnosticItem>(IdentityComparer<IMouseDiagnosticItem>.Default);
			// The root row gets the path ".Host" from an empty parent path and the name "Host".
			GenerateItems(item, string.Empty, "Host", recursionSet, 0);
		}

		private void GenerateItems(IMouseDiagnosticItem item, string parentPath, string name, HashSet<IMouseDiagnosticItem> recursionSet, int indentLevel)
		{
			if (item == null)
			{
				return;
			}

			bool isRecursive = recursionSet.Contains(item);
			if (isRecursive == false)
			{
				recursionSet.Add(item);
			}
			string value = item.Description ?? item.ToString();
			// An item seen before is listed again with a "** " prefix but not expanded, which
			// stops both cycles and repeated subtrees.
			if (isRecursive)
			{
				value = StringExtensions.NlsNeutral("** ") + value;
			}
			ItemsList.Items.Add(GetListItem(parentPath, name, indentLevel, value));
			if (isRecursive)
			{
				return;
			}

			// Properties holding diagnostic items become nested subtrees; all other values become
			// leaf rows, with null shown as empty text.
			foreach (MouseOperationDiagnosticProperty itemProperty in item.GetItems())
			{
				IMouseDiagnosticItem mouseDiagnosticItem = itemProperty.Value as IMouseDiagnosticItem;
				if (mouseDiagnosticItem != null)
				{
					// The child path extends this row's path: under ".Host", property "Selection"
					// gets ".Host.Selection".
					GenerateItems(mouseDiagnosticItem, parentPath + StringExtensions.NlsNeutral(".") + name, itemProperty.Name, recursionSet, indentLevel + 1);
					continue;
				}

				value = itemProperty.Value == null ? string.Empty : itemProperty.Value.ToString();

				ItemsList.Items.Add(GetListItem(
					parentPath + StringExtensions.NlsNeutral(".") + name,
					itemProperty.Name,
					indentLevel + 1, 
					value));
			}
		}

		/// <summary>
		/// Five spaces per level; levels 0 to 4 use fixed strings and deeper levels build them, so
		/// level 6 gives 30 spaces.
		/// </summary>
		private static string GetIndent(int level)
		{
			if (level == 0)
				return string.Empty;
			if (level == 1)
				return StringExtensions.NlsNeutral("     ");
			if (level == 2)
				return StringExtensions.NlsNeutral("          ");
			if (level == 3)
				return StringExtensions.NlsNeutral("               ");
			if (level == 4)
				return StringExtensions.NlsNeutral("                    ");
			return new String(' ', level * 5);
		}
		private enum ListItemStyle
		{
			Normal,
			Red,
			Blue,
			Green
		}
		/// <summary>
		/// One row: Path is the dotted path, Name the indented label and Value the text shown.
		/// </summary>
		private class ListItem
		{
			public ListItem(string path, string name, string value)
			{
				Path = path;
				Name = name;
				Value = value;
			}

			public string Path { get; set; }
			public string Name { get; set; }
			public string Value { get; set; }

			public string StyleKey
			{
				get
				{
					// For ".Host.Selection" the last dot is at 5 and the key is "Selection"; for
					// ".Host" the dot is at 0, so the whole ".Host" is the key.
					int index = Path.LastIndexOf('.');
					if (index <= 0)
						return Path;
					return Path.Substring(index + 1);
				}
			}
		}

		private ListViewItem GetListItem(string parentPath, string name, int indentLevel, string value)
		{
			ListItem item = new ListItem(parentPath + StringExtensions.NlsNeutral(".") + name, GetIndent(indentLevel) + name, value);

			ListItemStyle style = ListItemStyle.Normal;
			if (ListStyles.TryGetValue(item.StyleKey, out style) == false)
			{
				style = ListItemStyle.Normal;
			}

			ListViewItem lvItem = new ListViewItem();
			lvItem.Content = item;

			// Any colour other than Normal also makes the row bold.
			if (style != ListItemStyle.Normal)
			{
				lvItem.FontWeight = FontWeights.Bold;
			}

			if (style == ListItemStyle.Red)
			{
				lvItem.Foreground = Brushes.Crimson;
			}
			else if (style == ListItemStyle.Green)
			{
				lvItem.Foreground = Brushes.Green;
			}
			else if (style == ListItemStyle.Blue)
			{
				lvItem.Foreground = Brushes.MediumBlue;
			}

			return lvItem;
		}

		private void ItemsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			ListItem item;

			// The selection may be a ListViewItem wrapping the row or a bare ListItem; both are
			// handled.
			ListViewItem lvItem = ItemsList.SelectedItem as ListViewItem;
			if (lvItem == null)
			{
				item = ItemsList.SelectedItem as ListItem;
			}
			else
			{
				item = lvItem.Content as ListItem;
			}
			if (item == null)
			{
				return;
			}

			ListItemStyle style = ListItemStyle.Normal;
			if (ListStyles.TryGetValue(item.StyleKey, out style) == false)
			{
				style = ListItemStyle.Normal;
			}
			// Each double-click steps Normal, Red, Blue, Green and back to Normal. The row only
			// changes its look on the next rebuild, within one timer tick.
			switch (style)
			{
				case ListItemStyle.Normal:
					style = ListItemStyle.Red;
					break;
				case ListItemStyle.Red:
					style = ListItemStyle.Blue;
					break;
				case ListItemStyle.Blue:
					style = ListItemStyle.Green;
					break;
				case ListItemStyle.Green:
				default:
					style = ListItemStyle.Normal;
					break;
			}

			ListStyles[item.StyleKey] = style;
		}

		private void ItemsList_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			List<ListItem> copyItems = new List<ListItem>();

			foreach (object itemObject in ItemsList.Items)
			{
				ListItem item;
				ListViewItem lvItem = itemObject as ListViewItem;
				if (lvItem != null)
				{
					item = lvItem.Content as ListItem;
				}
				else
				{
					item = itemObject as ListItem;
				}
				if (item != null)
				{
					copyItems.Add(item);
				}
			}

			if (copyItems.Count == 0)
			{
				return;
			}

			// The name column is two wider than the longest name, indent included: names "Host"
			// and "     Selection" give a width of 16.
			int maxNameLength = copyItems.Max(item => item.Name?.Length ?? 0) + 2;

			StringBuilder text = new StringBuilder();
			foreach (ListItem item in copyItems)
			{
				text.Append((item.Name ?? string.Empty).PadRight(maxNameLength));
				text.AppendLine(IndentLines(item.Value, maxNameLength));
			}

			Clipboard.Clear();
			Clipboard.SetText(text.ToString());
		}

		private static string IndentLines(string text, int indent)
		{
			// Null or empty text gives an empty string, and single-line text comes back unchanged.
			if (string.IsNullOrEmpty(text))
				return text ?? string.Empty;

			string[] lines = text.Split('\n');
			if (lines.Length == 1)
				return text;

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < lines.Length; i++)
			{
				// Trimming drops a trailing '\r' and the line's own leading and trailing spaces.
				// Each line after the first is then shifted right by the column width, and every
				// line ends with a newline, so the caller's AppendLine leaves an empty line after
				// a multi-line value.
				string l = lines[i].Trim();
				if (i != 0)
					sb.Append(new string(' ', indent));
				sb.AppendLine(l);
			}

			return sb.ToString();
		}
	}
}
