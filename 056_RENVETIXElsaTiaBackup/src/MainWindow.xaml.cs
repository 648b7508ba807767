/*
 * Builds the main window and sets a new BackupModel as its data context before InitializeComponent
 * runs, so the markup's bindings resolve against it from the start.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Backup.ViewModel;

namespace RENVETIX.ElsaTia.Backup
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			DataContext = new BackupModel();
			InitializeComponent();
		}
	}
}
