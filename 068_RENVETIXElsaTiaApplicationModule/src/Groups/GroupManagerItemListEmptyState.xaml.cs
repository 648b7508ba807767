/*
 * WPF user control whose visible content is declared in its paired XAML markup.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Groups
{
	/// <summary>
	/// Interaction logic for GroupManagerItemListEmptyState.xaml
	/// </summary>
	public partial class GroupManagerItemListEmptyState : UserControl
	{
		public GroupManagerItemListEmptyState()
		{
			// Builds the XAML-declared content; without this call the control shows nothing.
			InitializeComponent();
		}
	}
}
