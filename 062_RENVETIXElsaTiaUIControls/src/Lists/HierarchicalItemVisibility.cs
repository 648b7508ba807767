namespace RENVETIX.ElsaTia.UI.Controls.Lists;

/// <summary>
/// Combines whether an item is shown with why it is not, so expand state and filter state can be
/// told apart.
/// </summary>
public enum HierarchicalItemVisibility
{
    VisibleExpanded, // visible and expanded
    VisibleFiltered, // child is visible but hidden in filter
    HiddenCollapsed, // parent is collapsed
    HiddenFiltered,  // item is hidden in filter in a collapsed parent
    Root = VisibleExpanded,   // item matches the filter (a top item without filter)
    Hidden = HiddenCollapsed  // item matches the filter under a collapsed parent
}
