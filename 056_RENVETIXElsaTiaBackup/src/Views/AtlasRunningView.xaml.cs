using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Backup.ViewModel;

namespace RENVETIX.ElsaTia.Backup.Views;

/// <summary>
/// Interaction logic for AtlasRunningView.xaml
/// </summary>
public partial class AtlasRunningView : UserControl
{
	/// <summary>
	/// Binds to the AtlasRunning state shown while the main application holds the lock.
	/// </summary>
	public AtlasRunningView()
	{
		InitializeComponent();
	}
}
