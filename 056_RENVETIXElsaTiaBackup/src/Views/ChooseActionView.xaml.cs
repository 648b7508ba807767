/*
 * Code-behind for the start-screen view; its constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Backup.ViewModel;

namespace RENVETIX.ElsaTia.Backup.Views
{
	/// <summary>
	/// Interaction logic for ChooseActionView.xaml
	/// </summary>
	public partial class ChooseActionView : UserControl
	{
		public ChooseActionView()
		{
			InitializeComponent();
		}
	}
}
