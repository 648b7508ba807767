/*
 * Code-behind for the project tooltip control, which only loads its XAML layout.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	/// <summary>
	/// Interaktionslogik für ProjectTooltipControl.xaml
	/// </summary>
	public partial class ProjectTooltipControl : UserControl
	{
		public ProjectTooltipControl()
		{
			InitializeComponent();
		}
	}
}
