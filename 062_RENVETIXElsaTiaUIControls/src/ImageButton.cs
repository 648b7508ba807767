using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
	/// A small button that shows a picture (a help mark, a folder, a copy sign) as its content.
	/// </summary>
	public class ImageButton : Button
	{
	}
}
