// Stand-in for Fluent.RibbonTabControl (Fluent ribbon library): the control that holds a ribbon's
// tabs, here a plain WPF tab control.
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// Stand-in for the ribbon's tab control, which holds the ribbon's tabs; callers test only
	/// whether an element is one.
	/// </summary>
	public class RibbonTabControl : TabControl
	{
	}
}
