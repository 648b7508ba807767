/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  public partial class TargetOpenPageView : UserControl
  {
    public TargetOpenPageView()
    {
      InitializeComponent();
    }
  }
}
