using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

/// <summary>
/// The tabs of one primary region (its docked items). <see cref="PrimaryAreaPanel"/> places one per
/// region in its grid and hooks it to the primary content's events, so the tab of an item that is
/// to be shown or becomes active is selected. Tab drags are forwarded to the docking manager.
/// </summary>
internal class PrimaryAreaTabControl : System.Windows.Controls.TabControl
{
    static PrimaryAreaTabControl()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PrimaryAreaTabControl), new FrameworkPropertyMetadata(typeof(PrimaryAreaTabControl)));
    }

    /// <summary>
    /// The region whose docked items this control shows.
    /// </summary>
    public PrimaryAreaRegionImplementation Region { get; set; }

    /// <summary>
    /// The splitter on this tab control's left edge, or null for the first tab control of a row.
    /// </summary>
    public PrimaryAreaSplitter Splitter { get; set; }

    /// <summary>
    /// Selects the item's tab when the item is docked in this control's region.
    /// </summary>
    internal void EnsureItemVisible(object sender, PrimaryContentImplementation.EnsureItemVisibleEventArgs e)
    {
        SelectIfInRegion(e.Item);
    }

    /// <summary>
    /// Selects the tab of the newly active item when it is docked in this control's region.
    /// </summary>
    internal void ActiveDockedItemChanged(object sender, PrimaryContentImplementation.ActiveItemChangedEventArgs e)
    {
        SelectIfInRegion(e.CurrentItem);
    }

    private void SelectIfInRegion(PrimaryAreaItemImplementation item)
    {
        if (item != null && Region != null && Region.DockedItems.Contains(item))
        {
            SelectedItem = item;
        }
    }

    /// <summary>
    /// Every tab container forwards mouse-down, move and key events to the docking manager for
    /// dragging, also after the tab itself handled them.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride()
    {
        var tabItem = new System.Windows.Controls.TabItem();
        tabItem.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler((s, e) => MouseDragDropDockingManager?.TabItem_MouseLeftButtonDown(s, e)), true);
        tabItem.AddHandler(MouseMoveEvent, new MouseEventHandler((s, e) => MouseDragDropDockingManager?.TabItem_MouseMove(s, e)), true);
        tabItem.AddHandler(PreviewKeyDownEvent, new KeyEventHandler((s, e) => MouseDragDropDockingManager?.TabItem_PreviewKeyDown(s, e)), true);
        return tabItem;
    }

    /// <summary>
    /// The docking manager of the nearest provider up the visual tree, or null.
    /// </summary>
    private MouseDragDropDockingManager MouseDragDropDockingManager
    {
        get
        {
            for (DependencyObject parent = this; parent != null; parent = VisualTreeHelper.GetParent(parent))
            {
                if (parent is IMouseDragDropDockingManagerProvider provider)
                    return provider.MouseDragDropDockingManager;
            }
            return null;
        }
    }
}
