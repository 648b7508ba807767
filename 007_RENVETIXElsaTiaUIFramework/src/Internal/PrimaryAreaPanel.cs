/*
 * Renders the visible regions of a PrimaryContentImplementation as a WPF grid of rows, where each
 * row is a nested grid of PrimaryAreaTabControl columns separated by PrimaryAreaSplitter
 * instances, and handles the routed commands that close, float, split and move docked items or
 * whole regions. Assigning PrimaryContent subscribes to its VisibleRegions collection, and each
 * change, like template application, runs UpdateMainGrid, which runs UpdateRowGrid for each row.
 * Both passes reuse row grids and tabs that still show a current region and keep their rendered
 * size as a star weight, while new ones get the average of those weights. Command handlers take
 * their target from the command parameter, either an item or a region, test it in CanExecute, test
 * it again when executed, and then act through the region and content objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
/// <summary>
/// Control whose look comes from the theme style keyed by its own type, which must supply a Grid
/// named MainGrid for the layout code to fill.
/// </summary>
internal class PrimaryAreaPanel : Control
{
    /// <summary>
    /// Registers the public content properties and the private scratch property that the layout
    /// passes write onto child grids and tabs.
    /// </summary>
    static PrimaryAreaPanel()
    {
        DefaultContentProperty = DependencyProperty.Register("DefaultContent", typeof (Object),
            typeof (PrimaryAreaPanel), new PropertyMetadata(null));
        PrimaryContentProperty = DependencyProperty.Register("PrimaryContent", typeof (PrimaryContentImplementation),
            typeof (PrimaryAreaPanel), new PropertyMetadata(null, PrimaryContentPropertyChanged));

        // Used only as per-element scratch storage during one layout pass: -1 marks an element
        // created in that pass, and any other value is the element's last rendered height or
        // width. Being a dependency property, it can be set on any Grid or tab even though it is
        // registered on this type.
        TempRelativeLengthProperty = DependencyProperty.Register("TempRelativeLength".NlsNeutral(), typeof (Double),
            typeof (PrimaryAreaPanel), new PropertyMetadata(0.0));

        // Points the default style lookup at this type, so the template comes from the theme style
        // keyed by PrimaryAreaPanel.
        DefaultStyleKeyProperty.OverrideMetadata(typeof (PrimaryAreaPanel), new FrameworkPropertyMetadata(typeof (PrimaryAreaPanel)));
    }

    /// <summary>
    /// Binds every PrimaryArea command to this control, so the commands are handled when raised
    /// from elements inside it, such as its tabs and their menus.
    /// </summary>
    public PrimaryAreaPanel()
    {
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimCloseAllInArea, PrimCloseAllInArea_Executed, PrimCloseAllInArea_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimCloseAllInAreaButThis, PrimCloseAllInAreaButThis_Executed, PrimCloseAllInAreaButThis_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimClose, PrimClose_Executed, PrimClose_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimFloat, PrimFloat_Executed, PrimFloat_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimSplitLeft, PrimSplitLeft_Executed, PrimSplitLeft_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimSplitRight, PrimSplitRight_Executed, PrimSplitRight_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimSplitAbove, PrimSplitAbove_Executed, PrimSplitAbove_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimSplitBelow, PrimSplitBelow_Executed, PrimSplitBelow_CanExecute));
        // The Anywhere variants of split, move and move-all only report whether any direction is
        // possible, and their Executed handlers do nothing.
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimSplitAnywhere, PrimSplitAnywhere_Executed, PrimSplitAnywhere_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveLeft, PrimMoveLeft_Executed, PrimMoveLeft_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveRight, PrimMoveRight_Executed, PrimMoveRight_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAbove, PrimMoveAbove_Executed, PrimMoveAbove_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveBelow, PrimMoveBelow_Executed, PrimMoveBelow_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAnywhere, PrimMoveAnywhere_Executed, PrimMoveAnywhere_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAllLeft, PrimMoveAllLeft_Executed, PrimMoveAllLeft_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAllRight, PrimMoveAllRight_Executed, PrimMoveAllRight_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAllAbove, PrimMoveAllAbove_Executed, PrimMoveAllAbove_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAllBelow, PrimMoveAllBelow_Executed, PrimMoveAllBelow_CanExecute));
        CommandBindings.Add(new CommandBinding(PrimaryArea.PrimMoveAllAnywhere, PrimMoveAllAnywhere_Executed, PrimMoveAllAnywhere_CanExecute));
    }

    /// <summary>
    /// Returns null until the template has been applied, or if the template has no Grid part named
    /// MainGrid.
    /// </summary>
    public Grid MainGrid
    {
        get { return GetTemplateChild("MainGrid".NlsNeutral()) as Grid; }
    }

    /// <summary>
    /// Only stored here; nothing in this class reads it, so any use comes from the template.
    /// </summary>
    public Object DefaultContent
    {
        get { return GetValue(DefaultContentProperty); }
        set { SetValue(DefaultContentProperty, value); }
    }

    public PrimaryContentImplementation PrimaryContent
    {
        get { return (PrimaryContentImplementation) GetValue(PrimaryContentProperty); }
        set { SetValue(PrimaryContentProperty, value); }
    }

    /// <summary>
    /// Moves the VisibleRegions subscription from the old content to the new one, so only the
    /// current content triggers rebuilds. Setting the property does not rebuild the grid by itself;
    /// the next collection change or template application does.
    /// </summary>
    private static void PrimaryContentPropertyChanged(DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        var panel = dependencyObject as PrimaryAreaPanel;
        if (panel == null)
            return;

        if (dependencyPropertyChangedEventArgs.OldValue is PrimaryContentImplementation oldContent)
        {
            oldContent.VisibleRegions.CollectionChanged -= panel.PrimaryAreaVisibleContentChanged;
        }

        if (dependencyPropertyChangedEventArgs.NewValue is PrimaryContentImplementation newContent)
        {
            newContent.VisibleRegions.CollectionChanged += panel.PrimaryAreaVisibleContentChanged;
        }
    }

    /// <summary>
    /// The template part exists only after base.OnApplyTemplate, so the first build of the grid
    /// happens here.
    /// </summary>
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        Fix();
    }

    /// <summary>
    /// Builds the grid from the current content's visible regions and hides it when no rows result.
    /// It does nothing while PrimaryContent is null, and it reads MainGrid without the null check
    /// the collection handler makes.
    /// </summary>
    private void Fix()
    {
        if ((PrimaryContent is not { } content))
            return;

        var grid = MainGrid;

        UpdateMainGrid(content, content.VisibleRegions, grid);

        // Collapsing an empty grid means it takes no layout space when no region is visible.
        if (grid.Children.Count == 0)
            grid.Visibility = Visibility.Collapsed;
        else
            grid.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Runs on every VisibleRegions change and rebuilds the whole layout from the full region set
    /// rather than applying the change details in e. It returns early if the template has not been
    /// applied yet.
    /// </summary>
    private void PrimaryAreaVisibleContentChanged(Object sender, NotifyCollectionChangedEventArgs e)
    {
        if ((PrimaryContent is not { } content))
            return;

        var grid = MainGrid;
        if (grid == null)
            return;

        UpdateMainGrid(content, content.VisibleRegions, grid);

        if (grid.Children.Count == 0)
            grid.Visibility = Visibility.Collapsed;
        else
            grid.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Rebuilds the outer grid: one star-sized row for each distinct region Row value, in ascending
    /// order, placed by position rather than by the Row value itself. For example, regions in rows
    /// 0, 0 and 2 give two row grids at grid rows 0 and 1. Row grids that still show one of their
    /// row's regions are reused and keep their current height as weight, new ones get the average
    /// of those weights, and all other children are dropped.
    /// </summary>
    private static void UpdateMainGrid(PrimaryContentImplementation content, IEnumerable<PrimaryAreaRegionImplementation> regions, Grid grid)
    {
        // Sorted distinct row numbers; regions is enumerated again for each row, so it must give
        // the same items each time.
        var dists = regions.Select(reg => reg.Row).Distinct().OrderBy(r => r).ToArray();
        var totalHeight = 0.0;
        var noOfElements = 0;

        // Snapshot of all current children, including old splitters; anything not reused stays in
        // this list and is removed below, so splitters are recreated on every pass.
        var oldElements = grid.Children.OfType<UIElement>().ToList();
        // Row definitions are rebuilt from scratch; only the child elements are reused.
        grid.RowDefinitions.Clear();

        var rowGrid = new List<Grid>();

        for (var rowPos = 0; rowPos < dists.Length; rowPos++)
        {
            var rowIdx = dists[rowPos];
            var rowRegions = regions.Where(reg => reg.Row == rowIdx).OrderBy(reg => reg.Column).ToArray();
            if (rowRegions.Length == 0)
                continue;

            // Reuse is decided by whether any tab in an existing row grid shows one of this row's
            // regions.
            var newgrid = TryFindRowGrid(grid, rowRegions);

            if (newgrid == null)
            {
                newgrid = new Grid();
                grid.Children.Add(newgrid);

                // New row: weight is unknown until the average of reused rows is known, so it is
                // marked with -1 for the sizing loop.
                newgrid.SetValue(TempRelativeLengthProperty, -1.0);
            }
            else
            {
                // ActualHeight is the last rendered height, since layout has not run yet in this
                // pass; a reused grid that was never measured reads as 0.
                var h = Math.Max(newgrid.ActualHeight, 0.0);

                totalHeight += h;
                newgrid.SetValue(TempRelativeLengthProperty, h);
                noOfElements++;

                // Taking the grid out of the removal list is what keeps it in the visual tree.
                oldElements.Remove(newgrid);
            }

            rowGrid.Add(newgrid);

            // Every row except the last gets a bottom border on its tabs to separate it from the
            // row below.
            UpdateRowGrid(content, rowRegions, newgrid, rowPos < dists.Length - 1);
        }

        // Remove grids that where not used.
        foreach (var oldElement in oldElements)
        {
            // Tabs in a dropped row grid are unsubscribed from the content's events, so removed
            // tabs stop receiving EnsureItemVisible and ActiveDockedItemChanged.
            if (oldElement is Grid oldGrid)
            {
                foreach (var tab in oldGrid.Children.OfType<PrimaryAreaTabControl>())
                {
                    content.EnsureItemVisible -= tab.EnsureItemVisible;
                    content.ActiveDockedItemChanged -= tab.ActiveDockedItemChanged;
                }
            }
            grid.Children.Remove(oldElement);
        }

        // Calculate relative height of new elements

        var averageLength = (noOfElements == 0 || totalHeight == 0.0) ? 1.0 : (totalHeight / noOfElements);

        // The weight for new rows is the mean height of reused rows, or 1.0 if none were reused or
        // their heights sum to 0. For example, reused heights 300 and 100 plus one new row give
        // 300*, 100* and 200*, so the new row gets a third of the space.
        for (int i = 0; i < rowGrid.Count; i++)
        {
            var g = rowGrid[i];
            var ln = (Double) g.GetValue(TempRelativeLengthProperty);

            if (ln < 0.0)
                ln = averageLength;

            var columnDefinition = new RowDefinition();
            columnDefinition.Height = new GridLength(ln, GridUnitType.Star);
            grid.RowDefinitions.Add(columnDefinition);
            g.SetValue(Grid.RowProperty, i);
        }

        // One horizontal splitter is added for each boundary between rows, at the top of every row
        // but the first. A negative top margin of half its thickness, rounded down, makes it
        // straddle the boundary: a thickness of 5 gives -2.5, floored to -3.
        for (var i = 0; i < rowGrid.Count; i++)
        {
            var _ = rowGrid[i];
            if (i != 0)
            {
                var splitter = new PrimaryAreaSplitter();
                splitter.ResizeDirection = GridResizeDirection.Rows;
                splitter.VerticalAlignment = VerticalAlignment.Top;
                splitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                splitter.Width = Double.NaN;
                splitter.Height = PrimaryAreaSplitter.SplitterThickness;
                splitter.Margin = new Thickness(0, Math.Floor(PrimaryAreaSplitter.SplitterThickness/-2.0), 0, 0);

                splitter.SetValue(Grid.RowProperty, i);
                grid.Children.Add(splitter);
            }
        }
    }

    /// <summary>
    /// Returns the first direct child Grid containing a tab whose Region is among the given
    /// regions, or null if none matches. Contains uses the regions' default equality.
    /// </summary>
    private static Grid TryFindRowGrid(Grid grid, IEnumerable<PrimaryAreaRegionImplementation> regions)
    {
        foreach (var child in grid.Children.OfType<Grid>())
        {
            var tabs = child.Children.OfType<PrimaryAreaTabControl>().ToArray();
            if (tabs.Any(tab => regions.Contains(tab.Region)))
            {
                return child;
            }
        }

        return null;

    }

    /// <summary>
    /// Rebuilds one row grid with the same reuse scheme as UpdateMainGrid, applied to columns. Tabs
    /// are matched to regions through their Region property, regions are placed left to right in
    /// the order given (already sorted by Column), and hasBottomBorder decides whether the tabs
    /// draw a bottom border.
    /// </summary>
    private static void UpdateRowGrid(PrimaryContentImplementation content, PrimaryAreaRegionImplementation[] regions, Grid grid, Boolean hasBottomBorder)
    {
        var totalWidth = 0.0;
        var noOfElements = 0;

        var grids = new List<PrimaryAreaTabControl>();
        var oldTabs = grid.Children.OfType<PrimaryAreaTabControl>().ToList();
        // ToDictionary throws if two tabs in this row grid share the same Region, or if a tab's
        // Region is null.
        var tabDict = oldTabs.ToDictionary(tab => tab.Region);

        grid.ColumnDefinitions.Clear();

        foreach (var region in regions)
        {
            PrimaryAreaTabControl tab = null;

            // Leaves tab null when the region has no tab yet, which selects the creation branch
            // below.
            tabDict.TryGetValue(region, out tab);

            if (tab == null)
            {
                tab = new PrimaryAreaTabControl();
                tab.Region = region;
                tab.Visibility = Visibility.Visible;
                tab.HorizontalAlignment = HorizontalAlignment.Stretch;
                tab.VerticalAlignment = VerticalAlignment.Stretch;
                tab.Width = Double.NaN;
                // The tab lists the region's docked items directly, and the subscriptions let it
                // react to content-wide visibility and activation changes; the removal paths undo
                // both subscriptions.
                tab.ItemsSource = region.DockedItems;

                content.EnsureItemVisible += tab.EnsureItemVisible;
                content.ActiveDockedItemChanged += tab.ActiveDockedItemChanged;
                grid.Children.Add(tab);
                // New column: marked with -1 so it gets the average width of reused tabs.
                tab.SetValue(TempRelativeLengthProperty, -1.0);
            }
            else
            {
                // The last rendered width becomes the star weight, so a reused column keeps its
                // share after the rebuild.
                var w = Math.Max(tab.ActualWidth, 0.0);

                totalWidth += w;
                tab.SetValue(TempRelativeLengthProperty, w);

                noOfElements++;

                oldTabs.Remove(tab);
            }

            grids.Add(tab);
        }

        // Remove tabs that where not used.
        foreach(var tab in oldTabs)
        {
            // Tabs whose region is no longer in this row are unsubscribed before removal so they
            // stop receiving content events.
            content.EnsureItemVisible -= tab.EnsureItemVisible;
            content.ActiveDockedItemChanged -= tab.ActiveDockedItemChanged;

            grid.Children.Remove(tab);
        }

        // Calculate relative width of new elements

        var averageLength = (noOfElements == 0 || totalWidth == 0.0) ? 1.0 : (totalWidth / noOfElements);

        // The weight for new columns is the mean width of reused tabs, or 1.0 if there are none or
        // their widths sum to 0. For example, reused widths 400 and 200 plus a new tab give 400*,
        // 200* and 300*. Grid.Column is set by position in the ordered region list.
        for (int i = 0; i < grids.Count; i++)
        {
            var g = (DependencyObject)grids[i];
            var ln = (Double)g.GetValue(TempRelativeLengthProperty);

            if (ln < 0.0)
                ln = averageLength;

            var columnDefinition = new ColumnDefinition();
            columnDefinition.Width = new GridLength(ln, GridUnitType.Star);
            grid.ColumnDefinitions.Add(columnDefinition);
            g.SetValue(Grid.ColumnProperty, i);
        }

        // Column splitters are removed and recreated on every pass, since the column count and
        // order may have changed.
        foreach (var oldSplitter in grid.Children.OfType<PrimaryAreaSplitter>().ToList())
            grid.Children.Remove(oldSplitter);

        // The first column has no splitter and no left border; each later column gets a vertical
        // splitter at its left edge, which is also stored on the tab, and a 1-pixel left border.
        // The bottom border is added only when the row is not the last.
        for(var i = 0; i < grids.Count; i++)
        {
            var tab = grids[i];
            if (i == 0)
            {
                tab.Splitter = null;
                if (hasBottomBorder)
                {
                    tab.BorderThickness = new Thickness(0, 0, 0, 1);
                }
                else
                {
                    tab.BorderThickness = new Thickness();
                }
            }
            else
            {
                var splitter = new PrimaryAreaSplitter();
                splitter.ResizeDirection = GridResizeDirection.Columns;
                splitter.VerticalAlignment = VerticalAlignment.Stretch;
                splitter.HorizontalAlignment = HorizontalAlignment.Left;
                splitter.Height = Double.NaN;
                splitter.Width = PrimaryAreaSplitter.SplitterThickness;
                // Unlike the row splitter, this margin is cast to Int32, which truncates toward
                // zero: a thickness of 5 gives -2.5, which becomes -2 rather than -3.
                splitter.Margin = new Thickness((Int32)(PrimaryAreaSplitter.SplitterThickness / (-2.0)), 0, 0, 0);

                splitter.SetValue(Grid.ColumnProperty, i);
                tab.Splitter = splitter;
                if (hasBottomBorder)
                {
                    tab.BorderThickness = new Thickness(1, 0, 0, 1);
                }
                else
                {
                    tab.BorderThickness = new Thickness(1, 0, 0, 0);
                }

                grid.Children.Add(splitter);
            }
        }
    }

    /// <summary>
    /// Handled is set so the CanExecute query stops routing at this control; the command parameter
    /// must be a region, otherwise the command is disabled.
    /// </summary>
    private void PrimCloseAllInArea_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        e.CanExecute = PrimCommandRegion_CanExecute(e, region => region.CanCloseAllDockedItems());
        e.Handled = true;
    }

    private void PrimCloseAllInArea_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // After all items are closed the region is empty, so SetNewActiveRegion moves activation
        // to a neighbour before unused regions are closed.
        PrimCommandRegion_Executed(e, region =>
        {
            region.CloseAllDockedItems();
            SetNewActiveRegion(region);
            region.PrimaryContent.CloseUnusedRegions();
        });
    }

    private void PrimCloseAllInAreaButThis_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        // The parameter is the item to keep; the command is enabled only if its own region agrees
        // that all other items can be closed.
        e.CanExecute = PrimCommandItem_CanExecute(e, item => item.RegionImplementation.CanCloseAllDockedItemsBut(item));
        e.Handled = true;
    }

    private void PrimCloseAllInAreaButThis_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Closes the other items in the item's region and then applies the same reactivation and
        // cleanup as close-all.
        PrimCommandItem_Executed(e, item =>
        {
            var reg = item.RegionImplementation;
            reg.CloseAllDockedItemsBut(item);
            SetNewActiveRegion(reg);
            reg.PrimaryContent.CloseUnusedRegions();
        });
    }

    private void PrimClose_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        e.CanExecute = PrimCommandItem_CanExecute(e, item => item.CanClose());
        e.Handled = true;
    }

    private void PrimClose_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimCommandItem_Executed(e, item =>
        {
            // The item is closed only if its closing request succeeds; otherwise nothing changes
            // and no region is reactivated or closed.
            if (item.ClosingRequest())
            {
                item.Close();
                // Looked up through the item after Close; if that returns null, SetNewActiveRegion
                // does nothing.
                SetNewActiveRegion(item.RegionImplementation);
                item.Region.PrimaryContent.CloseUnusedRegions();
            }
        });
    }
    
    private void PrimFloat_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        e.CanExecute = PrimCommandItem_CanExecute(e, item => item.CanFloat());
        e.Handled = true;
    }

    /// <summary>
    /// Float runs without a second check; only the CanExecute query gates it.
    /// </summary>
    private void PrimFloat_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimCommandItem_Executed(e, item => item.Float());
    }

    /// <summary>
    /// When the region has just become empty, activates the nearest neighbour, searching left, then
    /// above, right, left-and-above, below, left-and-below and right-and-below, and taking the
    /// first direction with any match. Regions that still hold items, or that have no neighbour,
    /// leave the active region unchanged.
    /// </summary>
    private static void SetNewActiveRegion(PrimaryAreaRegionImplementation region)
    {
        if (region == null)
            return;

        if (region.HasDockedItems)
            return;

        var newRg = GetRegion(region, Located.ExactlyLeft, Located.ExactlyAbove, Located.ExactlyRight, Located.LeftAndAbove, Located.ExactlyBelow, Located.LeftAndBelow, Located.RightAndBelow);

        if(newRg != null)
            region.PrimaryContent.ActiveRegion = newRg;
    }

    private void PrimSplitLeft_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimSplit_CanExecute(e, RelativeLocation.Left);
    }

    private void PrimSplitLeft_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimSplit_Execute(e, RelativeLocation.Left);
    }

    private void PrimSplitRight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimSplit_CanExecute(e, RelativeLocation.Right);
    }

    private void PrimSplitRight_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimSplit_Execute(e, RelativeLocation.Right);
    }

    private void PrimSplitAbove_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimSplit_CanExecute(e, RelativeLocation.Above);
    }

    private void PrimSplitAbove_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimSplit_Execute(e, RelativeLocation.Above);
    }

    private void PrimSplitBelow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimSplit_CanExecute(e, RelativeLocation.Below);
    }

    private void PrimSplitBelow_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimSplit_Execute(e, RelativeLocation.Below);
    }
    
    /// <summary>
    /// A fresh CanExecute query starts with CanExecute false, and each direction is tried only
    /// while it is still false, so the first direction that works enables the command. Handled is
    /// set by the inner check.
    /// </summary>
    private void PrimSplitAnywhere_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        if (!e.CanExecute)
            PrimSplitLeft_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimSplitRight_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimSplitAbove_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimSplitBelow_CanExecute(sender, e);
    }

    private void PrimSplitAnywhere_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Do nothing
    }

    private void PrimSplit_CanExecute(CanExecuteRoutedEventArgs e, RelativeLocation location)
    {
        e.CanExecute = PrimCommandItem_CanExecute(e, item => PrimSplit_CanExecute(location, item));
        e.Handled = true;
    }

    /// <summary>
    /// Shared by the CanExecute query and by execution: the item and its region must be live, the
    /// item must be docked rather than floating, and the content must accept a new region at the
    /// requested side of the item's region.
    /// </summary>
    private Boolean PrimSplit_CanExecute(RelativeLocation location, PrimaryAreaItemImplementation item)
    {
        if (item.Discarded)
            return false;

        if (item.Region.Discarded)
            return false;

        if (item.Region.DockedItems.Count < 2) // Splitting a region with less than two elements makes no sense 
            return false;

        if (item.IsFloating)
            return false;

        if (!item.Region.PrimaryContent.CanAddRegion(location, item.Region))
            return false;

        return true;
    }

    /// <summary>
    /// Checks again before acting, because a command can be executed without a fresh CanExecute
    /// query; if the parameter is not an item, ok stays false and nothing happens. The second pass
    /// creates the new region beside the item's region, docks the item into it, activates it and
    /// closes any regions left empty.
    /// </summary>
    private void PrimSplit_Execute(ExecutedRoutedEventArgs e, RelativeLocation location)
    {
        var ok = false;
        PrimCommandItem_Executed(e, item =>
        {
            ok = PrimSplit_CanExecute(location, item);
        });

        if (!ok)
            return;

        PrimCommandItem_Executed(e, item =>
        {
            var reg = item.RegionImplementation.PrimaryContent.AddRegion(location, item.RegionImplementation);
            item.Dock(reg);
            reg.PrimaryContent.ActiveRegion = reg;
            reg.PrimaryContent.CloseUnusedRegions();
        });
    }
    
    private void PrimMoveLeft_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMove_CanExecute(e, Located.ExactlyLeft);
    }

    private void PrimMoveLeft_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMove_Execute(e, Located.ExactlyLeft);
    }

    private void PrimMoveRight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMove_CanExecute(e, Located.ExactlyRight);
    }

    private void PrimMoveRight_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMove_Execute(e, Located.ExactlyRight);
    }

    /// <summary>
    /// Moving up falls back to the nearest region right-and-above when nothing is exactly above;
    /// moving down falls back to left-and-below. Left and right moves have no fallback.
    /// </summary>
    private void PrimMoveAbove_CanExecute (object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMove_CanExecute(e, Located.ExactlyAbove, Located.RightAndAbove);
    }

    private void PrimMoveAbove_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMove_Execute(e, Located.ExactlyAbove, Located.RightAndAbove);
    }

    private void PrimMoveBelow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMove_CanExecute(e, Located.ExactlyBelow, Located.LeftAndBelow);
    }

    private void PrimMoveBelow_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMove_Execute(e, Located.ExactlyBelow, Located.LeftAndBelow);
    }

    /// <summary>
    /// Same first-success pattern as the split variant, across the four move directions.
    /// </summary>
    private void PrimMoveAnywhere_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        if (!e.CanExecute)
            PrimMoveLeft_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimMoveRight_CanExecute(sender, e);
        
        if (!e.CanExecute)
            PrimMoveAbove_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimMoveBelow_CanExecute(sender, e);
    }

    private void PrimMoveAnywhere_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Do nothing
    }

    private void PrimMove_CanExecute(CanExecuteRoutedEventArgs e, params Located[] located)
    {
        e.CanExecute = PrimCommandItem_CanExecute(e, item => PrimMove_CanExecute(item, located));
        e.Handled = true;
    }

    /// <summary>
    /// The item must be live and docked, a target region must exist in one of the given directions
    /// (tried in order), and the item must accept docking into that target.
    /// </summary>
    private Boolean PrimMove_CanExecute(PrimaryAreaItemImplementation item, params Located[] located)
    {
        if (item.Discarded)
            return false;

        if (item.Region.Discarded)
            return false;

        if (item.IsFloating)
            return false;

        var reg = GetRegion(item.RegionImplementation, located);

        if (reg == null)
            return false;

        if (!item.CanDock(reg))
            return false;

        return true;
    }

    /// <summary>
    /// Two passes as in the split command: the first repeats the CanExecute checks, the second
    /// finds the target again and docks the item. The new region is activated and empty regions are
    /// closed.
    /// </summary>
    private void PrimMove_Execute(ExecutedRoutedEventArgs e, params Located[] located)
    {
        var ok = false;
        PrimCommandItem_Executed(e, item =>
        {
            ok = PrimMove_CanExecute(item, located);
        });

        if (!ok)
            return;

        PrimCommandItem_Executed(e, item =>
        {
            var reg = GetRegion(item.RegionImplementation, located);

            if (reg == null)    // Should not happen
                return;

            item.Dock(reg);
            reg.PrimaryContent.ActiveRegion = reg;
            reg.PrimaryContent.CloseUnusedRegions();
        });
    }

    private void PrimMoveAllLeft_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMoveAll_CanExecute(e, Located.ExactlyLeft);
    }

    private void PrimMoveAllLeft_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMoveAll_Execute(e, Located.ExactlyLeft);
    }

    private void PrimMoveAllRight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMoveAll_CanExecute(e, Located.ExactlyRight);
    }

    private void PrimMoveAllRight_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMoveAll_Execute(e, Located.ExactlyRight);
    }

    private void PrimMoveAllAbove_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMoveAll_CanExecute(e, Located.ExactlyAbove, Located.RightAndAbove);
    }

    private void PrimMoveAllAbove_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMoveAll_Execute(e, Located.ExactlyAbove, Located.RightAndAbove);
    }

    private void PrimMoveAllBelow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        PrimMoveAll_CanExecute(e, Located.ExactlyBelow, Located.LeftAndBelow);
    }

    private void PrimMoveAllBelow_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PrimMoveAll_Execute(e, Located.ExactlyBelow, Located.LeftAndBelow);
    }

    private void PrimMoveAllAnywhere_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        if (!e.CanExecute)
            PrimMoveAllLeft_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimMoveAllRight_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimMoveAllAbove_CanExecute(sender, e);

        if (!e.CanExecute)
            PrimMoveAllBelow_CanExecute(sender, e);
    }

    private void PrimMoveAllAnywhere_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Do nothing
    }

    /// <summary>
    /// Move-all commands take a region, not an item, as their parameter.
    /// </summary>
    private void PrimMoveAll_CanExecute(CanExecuteRoutedEventArgs e, params Located[] located)
    {
        e.CanExecute = PrimCommandRegion_CanExecute(e, region => PrimMoveAll_CanExecute(region, located));
        e.Handled = true;
    }

    /// <summary>
    /// The move is allowed only if the region is live and holds items, a target region exists, and
    /// every docked item can dock into it; a single item that cannot dock disables the whole move.
    /// </summary>
    private Boolean PrimMoveAll_CanExecute(PrimaryAreaRegionImplementation region, params Located[] located)
    {
        if (region.Discarded)
            return false;

        if (!region.HasDockedItems)
            return false;

        var reg = GetRegion(region, located);

        if (reg == null)
            return false;

        if (!region.DockedItems.All(item => item.CanDock(reg)))
            return false;

        return true;
    }

    /// <summary>
    /// Checks again before acting, as the other commands do, because execution may happen without a
    /// fresh CanExecute query.
    /// </summary>
    private void PrimMoveAll_Execute(ExecutedRoutedEventArgs e, params Located[] located)
    {
        var ok = false;
        PrimCommandRegion_Executed(e, region =>
        {
            ok = PrimMoveAll_CanExecute(region, located);
        });

        if (!ok)
            return;

        PrimCommandRegion_Executed(e, region =>
        {
            var reg = GetRegion(region, located);

            if (region == null)    // Should not happen
                return;

            // Iterates a copy so that docking, which may change region.DockedItems, does not
            // disturb the loop.
            foreach(var item in region.DockedItems.ToArray())
            {
                item.Dock(reg);
            }
            // The target becomes active through the source region's content, then regions left
            // empty, such as the source, are closed.
            region.PrimaryContent.ActiveRegion = reg;
            region.PrimaryContent.CloseUnusedRegions();
        });
    }

    /// <summary>
    /// Returns false when the command parameter is not an item, which disables every item-based
    /// command that has no parameter.
    /// </summary>
    private Boolean PrimCommandItem_CanExecute(CanExecuteRoutedEventArgs e, Func<PrimaryAreaItemImplementation, Boolean> test)
    {
        if(!(e.Parameter is PrimaryAreaItemImplementation item))
            return false;

        return test(item);
    }

    /// <summary>
    /// Runs the action only when the parameter is an item; returns that item, or null when the
    /// parameter has another type or is missing.
    /// </summary>
    private PrimaryAreaItemImplementation PrimCommandItem_Executed(ExecutedRoutedEventArgs e, Action<PrimaryAreaItemImplementation> action)
    {
        if(!(e.Parameter is PrimaryAreaItemImplementation item))
            return null;

        action(item);
        return item;
    }

    /// <summary>
    /// Region counterpart of the item test: returns false unless the parameter is a region.
    /// </summary>
    private Boolean PrimCommandRegion_CanExecute(CanExecuteRoutedEventArgs e, Func<PrimaryAreaRegionImplementation, Boolean> test)
    {
        if (!(e.Parameter is PrimaryAreaRegionImplementation region))
            return false;

        return test(region);
    }

    /// <summary>
    /// Region counterpart of the item runner: returns the region acted on, or null.
    /// </summary>
    private PrimaryAreaRegionImplementation PrimCommandRegion_Executed(ExecutedRoutedEventArgs e, Action<PrimaryAreaRegionImplementation> action)
    {
        if (!(e.Parameter is PrimaryAreaRegionImplementation item))
            return null;

        action(item);
        return item;
    }

    /// <summary>
    /// Searches the directions in the given order and returns the closest region in the first
    /// direction that has any, measured by RelativeDistance; returns null if located is null or no
    /// direction has a match. For example, with ExactlyAbove and RightAndAbove, a region
    /// right-and-above is chosen only when nothing lies exactly above.
    /// </summary>
    private static PrimaryAreaRegionImplementation GetRegion(PrimaryAreaRegionImplementation region, params Located[] located)
    {
        if (located == null)
            return null;

        foreach (var loc in located)
        {
            // OrderBy is stable, so regions at equal distance keep the order GetRegions returned
            // them in.
            var reg = region.GetRegions(loc).OrderBy(r => r.RelativeDistance(region)).FirstOrDefault();
            if (reg != null)
                return reg;
        }

        return null;
    }

    public static readonly DependencyProperty DefaultContentProperty;

    public static readonly DependencyProperty PrimaryContentProperty;

    /// <summary>
    /// Private, so only this class's layout passes read or write the scratch weights.
    /// </summary>
    private static readonly DependencyProperty TempRelativeLengthProperty;
}
}
