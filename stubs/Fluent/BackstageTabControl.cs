// Stand-in for Fluent.BackstageTabControl and Fluent.BackstageTabItem (Fluent ribbon library): the
// pages of the backstage, here a plain WPF tab control and tab item.
using System.Windows.Controls;

namespace Fluent
{
	/// <summary>
	/// The list of pages of a <see cref="Backstage"/>; the selected page is shown.
	/// </summary>
	public class BackstageTabControl : TabControl
	{
	}

	/// <summary>
	/// A page of a <see cref="BackstageTabControl"/>: a header and its content.
	/// </summary>
	public class BackstageTabItem : TabItem
	{
	}
}
