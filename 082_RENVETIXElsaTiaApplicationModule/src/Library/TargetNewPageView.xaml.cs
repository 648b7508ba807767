/*
 * Code-behind for a WPF user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  public partial class TargetNewPageView : UserControl
  {
    public TargetNewPageView()
    {
      InitializeComponent();
    }
  }
}
