// Stand-in for Fluent.TextBox (Fluent ribbon library): a ribbon text box, here a plain WPF text box.
namespace Fluent
{
	/// <summary>
	/// A text box in a ribbon group or status bar.
	/// </summary>
	public class TextBox : System.Windows.Controls.TextBox
	{
	}
}
