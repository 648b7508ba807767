/*
 * Computes a TreeViewItem's nesting depth by walking up the visual tree. GetParent skips
 * intermediate visuals until it reaches a TreeViewItem, a TreeView or the root.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.Internals
{
	public static class TreeViewItemExtensions
	{
		public static int GetDepth(this TreeViewItem item)
		{
			TreeViewItem parent;
			// The loop body always returns, so this acts as an if. A top-level item under the
			// TreeView gets 0, and its child gets 1.
			while ((parent = GetParent(item)) != null)
			{
				return GetDepth(parent) + 1;
			}
			return 0;
		}

		private static TreeViewItem GetParent(TreeViewItem item)
		{
			DependencyObject parent = VisualTreeHelper.GetParent(item);

			while (!(parent is TreeViewItem || parent is TreeView || parent == null))
			{
				parent = VisualTreeHelper.GetParent(parent);
			}

			return parent as TreeViewItem;
		}
	}
}
