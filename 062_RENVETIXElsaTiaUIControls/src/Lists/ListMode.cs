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
  Selection,

  /// <summary>
  /// The scope list's modes: a filter text applies on the hierarchy, and in the second one it
  /// also keeps the siblings of a matching item's hierarchy parent.
  /// </summary>
  ApplyFilterTextOnHierarchy,
  ApplyFilterTextOnHierarchyParentSiblings
}
