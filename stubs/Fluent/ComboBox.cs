// Stand-in for Fluent.ComboBox (Fluent ribbon library): a ribbon combo box, here a plain WPF combo box.
namespace Fluent
{
	/// <summary>
	/// A combo box in a ribbon group.
	/// </summary>
	public class ComboBox : System.Windows.Controls.ComboBox
	{
	}
}
