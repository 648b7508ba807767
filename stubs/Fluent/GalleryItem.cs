// Stand-in for Fluent.GalleryItem (Fluent ribbon library): an item of a ribbon gallery, here a
// plain WPF list box item.
namespace Fluent
{
	/// <summary>
	/// An item of a ribbon gallery; it can be selected.
	/// </summary>
	public class GalleryItem : System.Windows.Controls.ListBoxItem
	{
	}
}
