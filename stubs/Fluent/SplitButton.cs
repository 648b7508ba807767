// Stand-in for Fluent.SplitButton (Fluent ribbon library): a ribbon button with a command of its
// own and a drop-down of further items. As a WPF menu item it already has Command, Click and
// IsChecked; its items are the drop-down.
namespace Fluent
{
	/// <summary>
	/// A ribbon button that runs its command when clicked and lists further items in a drop-down.
	/// </summary>
	public class SplitButton : DropDownButton
	{
	}
}
