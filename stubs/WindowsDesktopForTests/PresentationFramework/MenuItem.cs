// Test-run stand-in for PresentationFramework's MenuItem (System.Windows.Controls), written from the
// program's callers: a project session keeps a list of context menu entries, which only the user
// interface fills.
namespace System.Windows.Controls
{
	/// <summary>An entry of a menu.</summary>
	public class MenuItem
	{
	}
}
