// Stand-in for Fluent.StatusBar and Fluent.StatusBarItem (Fluent ribbon library): the status bar of
// a ribbon window and its items, here the plain WPF status bar and status bar item.
namespace Fluent
{
	/// <summary>
	/// The status bar at the foot of a ribbon window.
	/// </summary>
	public class StatusBar : System.Windows.Controls.Primitives.StatusBar
	{
	}

	/// <summary>
	/// An item of a <see cref="StatusBar"/>.
	/// </summary>
	public class StatusBarItem : System.Windows.Controls.Primitives.StatusBarItem
	{
	}
}
