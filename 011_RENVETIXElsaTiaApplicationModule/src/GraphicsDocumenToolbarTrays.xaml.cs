/*
 * Code-behind for a toolbar tray collection whose trays are defined in the paired XAML.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
	public partial class GraphicsDocumenToolbarTrays : ToolbarTrayCollection
	{
		public GraphicsDocumenToolbarTrays()
		{
			InitializeComponent();
		}
	}
}
