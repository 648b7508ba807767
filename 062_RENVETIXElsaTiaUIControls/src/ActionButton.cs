using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
	/// The button of a dialog that carries out its action (create, select, import…); it adds no
	/// members, only its type differs from Button.
	/// </summary>
	public class ActionButton : Button
	{
	}
}
