/*
 * A plain WPF window base for progress dialogs; it adds no behaviour.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.UI
{
  public class ProgressDialogBase : Window
  {
    public ProgressDialogBase()
		{
    }
  }
}
