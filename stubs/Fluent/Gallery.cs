// Stand-in for Fluent.Gallery (Fluent ribbon library): a ribbon gallery, here a plain WPF list box.
namespace Fluent
{
	/// <summary>
	/// A gallery of items of which one can be selected.
	/// </summary>
	public class Gallery : System.Windows.Controls.ListBox
	{
	}
}
