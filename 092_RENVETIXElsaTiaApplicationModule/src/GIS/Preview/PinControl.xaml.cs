using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Preview
{
	/// <summary>
	/// Interaction logic for PinControl.xaml
	/// </summary>
	public partial class PinControl : UserControl
	{
		/// <summary>
		/// Pin shape placed as a marker on the preview map.
		/// </summary>
		public PinControl()
		{
			InitializeComponent();
		}
	}
}
