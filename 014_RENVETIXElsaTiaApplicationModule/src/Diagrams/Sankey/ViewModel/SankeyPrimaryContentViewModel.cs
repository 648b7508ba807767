/*
 * Holds the Sankey diagram model and its control view model for the primary content view, raising
 * PropertyChanged only when a property gets a different instance. The constructor checks the
 * diagram with Contract.RequiresNotNull before assigning it, while ControlViewModel stays null
 * until set.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;

public class SankeyPrimaryContentViewModel : ViewModelBase
{
  private IDiagram _Diagram;

  private SankeyControlViewModel _ControlViewModel;

  public IDiagram Diagram
  {
    get
    {
      return _Diagram;
    }
    set
    {
      // Compares by reference, so reassigning the same object whose contents changed raises no
      // notification.
      var hasChanged = !ReferenceEquals(_Diagram, value);
      _Diagram = value;
      if (hasChanged)
      {
        OnPropertyChanged("Diagram");
      }
    }
  }

  public SankeyControlViewModel ControlViewModel
  {
    get
    {
      return _ControlViewModel;
    }
    set
    {
      var hasChanged = !ReferenceEquals(_ControlViewModel, value);
      _ControlViewModel = value;
      if (hasChanged)
      {
        OnPropertyChanged("ControlViewModel");
      }
    }
  }

  public SankeyPrimaryContentViewModel(IDiagram diagram)
  {
    Contract.RequiresNotNull(diagram, "diagram");
    Diagram = diagram;
  }
}
