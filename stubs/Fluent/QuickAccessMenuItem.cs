// Stand-in for Fluent.QuickAccessMenuItem (Fluent ribbon library): an entry of the ribbon's
// quick-access toolbar menu, here a plain ribbon menu item.
namespace Fluent
{
	/// <summary>
	/// An item of the ribbon's quick-access toolbar.
	/// </summary>
	public class QuickAccessMenuItem : MenuItem
	{
	}
}
