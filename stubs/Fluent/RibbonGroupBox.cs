// Stand-in for Fluent.RibbonGroupBox (Fluent ribbon library): a group of controls in a ribbon tab,
// here a plain WPF headered items control (the header is the group's caption).
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// A captioned group of ribbon controls; the controls are its items.
	/// </summary>
	public class RibbonGroupBox : HeaderedItemsControl
	{
	}
}
