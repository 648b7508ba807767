/*
 * Backs a XAML primary content control: InitializeComponent loads its markup, and the click
 * handler posts a fixed greeting through UiService.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Crg;

public partial class CrgPrimaryContent : PrimaryContentUserControl
{
  public CrgPrimaryContent()
  {
    InitializeComponent();
  }

  private void TestMe_Click(object sender, RoutedEventArgs e)
  {
    UiService.Notify("Hallo World".NlsNeutral().UiString());
  }
}
