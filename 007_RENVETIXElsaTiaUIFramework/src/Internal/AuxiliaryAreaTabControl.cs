/*
 * Tab strip for the auxiliary area, whose items may be AuxiliaryAreaItemImplementation objects.
 * Its overflow button builds a context menu of the tabs the header panel could not show, and
 * picking one of them selects that tab. Each tab container it creates forwards mouse-down,
 * mouse-move and preview key-down events to a MouseDragDropDockingManager. That manager is found
 * by walking up the visual tree on every event, so tabs do nothing with these events until the
 * control sits under an IMouseDragDropDockingManagerProvider.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Button = RENVETIX.ElsaTia.UI.Controls.Custom.NavigationButton;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class AuxiliaryAreaTabControl : System.Windows.Controls.TabControl
{
    static AuxiliaryAreaTabControl()
    {
        System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (AuxiliaryAreaTabControl), new FrameworkPropertyMetadata((object) typeof (AuxiliaryAreaTabControl)));
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // The overflow part is optional; a template without a ButtonBase of that name simply gets
        // no overflow menu.
        if (GetTemplateChild("OverflowButton".NlsNeutral()) is ButtonBase templateChild)
            templateChild.Click += new RoutedEventHandler(OverflowButton_Click);
    }

    private void OverflowButton_Click(object sender, RoutedEventArgs e)
    {
        // The sender must be a NavigationButton, otherwise this cast throws.
        Button button1 = (Button) sender;
        System.Windows.Controls.ContextMenu contextMenu = new System.Windows.Controls.ContextMenu();
        // A new menu is built and assigned on every click, so the list always matches the tabs
        // that overflow at that moment.
        button1.NavigationMenu = contextMenu;
        contextMenu.Items.Clear();
        contextMenu.ItemsSource = null;
        // If the header panel is not an OverflowingTabPanel, the empty menu stays assigned to the
        // button.
        if (!(GetTemplateChild("HeaderPanel".NlsNeutral()) is OverflowingTabPanel templateChild))
            return;
        foreach (AuxiliaryAreaItemImplementation overflowingItem in templateChild.OverflowingItems.OfType<AuxiliaryAreaItemImplementation>())
        {
            // Each menu item's click handler captures its own copy of the item, so it selects that
            // tab when clicked.
            AuxiliaryAreaItemImplementation item = overflowingItem;
            System.Windows.Controls.MenuItem newChild = new System.Windows.Controls.MenuItem();
            newChild.Header = (object) item.Title;
            newChild.Click += (na1, na2) => SelectedItem = item;
            contextMenu.Items.Add(newChild);
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        Key key = e.Key;
        // Tab, Home and End are kept from the base TabControl, which would otherwise use them to
        // switch tabs; all other keys keep their normal handling.
        if (key == Key.Tab || key == Key.Home || key == Key.End)
            return;
        base.OnKeyDown(e);
    }

    protected override DependencyObject GetContainerForItemOverride()
    {
        System.Windows.Controls.TabItem containerForItemOverride = new System.Windows.Controls.TabItem();
        System.Windows.Controls.TabItem tabItem1 = containerForItemOverride;
        RoutedEvent previewMouseLeftButtonDownEvent = UIElement.PreviewMouseLeftButtonDownEvent;
        MouseButtonEventHandler mouseButtonEventHandler = new MouseButtonEventHandler(TabItem_MouseLeftButtonDown);
        // The final argument true makes the handler run even when the TabItem has already marked
        // the event handled, as it does when a click selects the tab.
        tabItem1.AddHandler(previewMouseLeftButtonDownEvent, mouseButtonEventHandler, true);
        System.Windows.Controls.TabItem tabItem2 = containerForItemOverride;
        RoutedEvent mouseMoveEvent = UIElement.MouseMoveEvent;
        MouseEventHandler mouseEventHandler = new MouseEventHandler(TabItem_MouseMove);
        tabItem2.AddHandler(mouseMoveEvent, mouseEventHandler, true);
        System.Windows.Controls.TabItem tabItem3 = containerForItemOverride;
        RoutedEvent previewKeyDownEvent = UIElement.PreviewKeyDownEvent;
        KeyEventHandler keyEventHandler = new KeyEventHandler(TabItem_PreviewKeyDown);
        tabItem3.AddHandler(previewKeyDownEvent, keyEventHandler, true);
        // Every tab shows the move cursor held by MouseDragDropDockingManager.
        containerForItemOverride.Cursor = Internal.MouseDragDropDockingManager.Cursor_ArrowMove;
        return (DependencyObject) containerForItemOverride;
    }

    private void TabItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        MouseDragDropDockingManager dragDropDockingManager = MouseDragDropDockingManager;
        if (dragDropDockingManager == null)
            return;
        dragDropDockingManager.TabItem_MouseLeftButtonDown(sender, e);
    }

    private void TabItem_MouseMove(object sender, MouseEventArgs e)
    {
        MouseDragDropDockingManager dragDropDockingManager = MouseDragDropDockingManager;
        if (dragDropDockingManager == null)
            return;
        dragDropDockingManager.TabItem_MouseMove(sender, e);
    }

    private void TabItem_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        MouseDragDropDockingManager dragDropDockingManager = MouseDragDropDockingManager;
        if (dragDropDockingManager == null)
            return;
        dragDropDockingManager.TabItem_PreviewKeyDown(sender, e);
    }

    private MouseDragDropDockingManager MouseDragDropDockingManager
    {
        get
        {
            // Starts at the control itself and stops at the nearest provider up the tree. It
            // returns null at the root, and the three forwarders above then return without doing
            // anything.
            for (DependencyObject parent = this; parent != null; parent = VisualTreeHelper.GetParent(parent))
            {
                if (parent is IMouseDragDropDockingManagerProvider dragDropDockingManagerProvider)
                    return dragDropDockingManagerProvider.MouseDragDropDockingManager;
            }
            return null;
        }
    }
}
