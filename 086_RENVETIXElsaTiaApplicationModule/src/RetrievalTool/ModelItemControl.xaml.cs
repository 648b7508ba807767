using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
/// <summary>
/// Interaction logic for ModelItemControl.xaml
/// </summary>
public partial class ModelItemControl : UserControl
{

    /// <summary>
    /// Row control for one language model. All of its logic is in XAML bindings.
    /// </summary>
    public ModelItemControl()
    {
      InitializeComponent();
    }
}
}
