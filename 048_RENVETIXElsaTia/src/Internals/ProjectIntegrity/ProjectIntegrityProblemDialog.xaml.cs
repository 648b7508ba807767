/*
 * Code-behind for a dialog content control about project integrity problems; it does nothing
 * beyond loading its XAML layout.
 */
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Internals.ProjectIntegrity
{
  /// <summary>
  /// Interaction logic for ProjectIntegrityProblemDialog.xaml
  /// </summary>
  public partial class ProjectIntegrityProblemDialog : DialogContentUserControl
  {
    public ProjectIntegrityProblemDialog()
    {
      InitializeComponent();
    }
  }
}
