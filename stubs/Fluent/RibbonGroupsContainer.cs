// Stand-in for Fluent.RibbonGroupsContainer (Fluent ribbon library): the panel that lays out the
// groups of a ribbon tab, here a plain WPF stack panel.
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// Stand-in for the panel that lays out the groups of a ribbon tab; callers test only whether
	/// an element is one.
	/// </summary>
	public class RibbonGroupsContainer : StackPanel
	{
	}
}
