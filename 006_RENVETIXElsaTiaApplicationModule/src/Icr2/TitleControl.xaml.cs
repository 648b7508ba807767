/*
 * A user control whose second constructor fills its title and method text elements with the given
 * strings.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2;

public partial class TitleControl : UserControl
{
   public TitleControl()
   {
      InitializeComponent();
   }

   public TitleControl(string projectName, string method)
   {
      InitializeComponent();

      TitleText.Text = projectName;
      MethodText.Text = method;
   }
}
