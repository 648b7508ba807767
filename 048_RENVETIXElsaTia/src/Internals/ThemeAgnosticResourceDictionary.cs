/*
 * A ResourceDictionary subclass with no members of its own, so it behaves as a plain
 * ResourceDictionary.
 */
using TreeViewItem = System.Windows.Controls.TreeViewItem;
using VisualTreeHelper = System.Windows.Media.VisualTreeHelper;
using System.Windows;

namespace RENVETIX.ElsaTia.Internals
{
	public class ThemeAgnosticResourceDictionary : ResourceDictionary
	{
		public ThemeAgnosticResourceDictionary()
		{
		}
	}
}
