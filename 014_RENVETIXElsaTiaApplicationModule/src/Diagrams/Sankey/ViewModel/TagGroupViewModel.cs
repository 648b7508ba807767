/*
 * Node view model for a Sankey node tagged with a TagGroup: the constructor copies the group into
 * TagGroup and colors the node dark sea green, with a matching solid background brush.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;

internal class TagGroupViewModel : EntityNodeViewModel
{
  private TagGroup _TagGroup;

  public TagGroup TagGroup
  {
    get
    {
      return _TagGroup;
    }
    set
    {
      var hasChanged = !ReferenceEquals(_TagGroup, value);
      _TagGroup = value;
      if (hasChanged)
      {
        OnPropertyChanged("TagGroup");
      }
    }
  }

  public TagGroupViewModel(Node node, SankeyControlViewModel parent) : base(node, parent)
  {
    // Any other tag leaves TagGroup null and keeps whatever colors the base constructor set.
    if (node.Tag is TagGroup)
    {
      TagGroup = node.Tag as TagGroup;
      Color = Colors.DarkSeaGreen;
      Background = new SolidColorBrush(Color);
    }
  }
}
