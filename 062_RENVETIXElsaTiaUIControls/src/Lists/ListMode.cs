namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public enum ListMode
{
  Details, 
  Hierarchy,
  SingleColumn,
  Cloud,
  BarChart,
  Treemap,
  Hierarchical = Hierarchy,
  Flat = Details,
  List = SingleColumn,
  Network,
  River,
  Storyboard,
  DescendantsList,
  Selection
}
