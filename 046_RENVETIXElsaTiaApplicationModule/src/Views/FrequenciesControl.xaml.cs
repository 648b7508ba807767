/*
 * Code-behind for a WPF user control with no logic of its own; the constructor only loads the
 * content defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
   /// <summary>
   /// Interaction logic for FrequenciesControl.xaml
   /// </summary>
   [ExcludeFromCodeCoverage]
   public partial class FrequenciesControl : UserControl
   {
      public FrequenciesControl()
      {
         InitializeComponent();
      }
   }
}
