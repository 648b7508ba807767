/*
 * A WPF templated control that shows the docked auxiliary items of one side, chosen by
 * ContentArea, in an upper and a lower tab control, and switches between Collapsed, Expanded and
 * PoppedOut states. State changes come from the expand/collapse button, from the
 * MouseOverPopoutArea flag, from HasItems turning false and from EnsureItemVisible requests raised
 * by the AuxiliaryItems collection. Each state change records the width of the state being left
 * and raises a matching routed event. Tab commands bound on the panel find their target item
 * through the tab control given as parameter or as original source, then delegate to the item or
 * its owner. The expanded width is read from a per-side session setting when AuxiliaryItems is
 * assigned and written back when that session closes.
 */
namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
  using Common;
  using Common.Extensions;

  using Commands;
  using Infra;
  using Model.Common;
  using Model.Core;
  using Model.Settings;
  using Settings;

  using System;
  using System.Collections.ObjectModel;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Input;

  using UI.Extensions;


  /// <summary>
  /// Keeps no item list of its own: the items, their selection and their docking live in
  /// AuxiliaryItems, and the panel only mirrors one side of it and handles its commands.
  /// </summary>
  internal class AuxiliaryAreaPanel : Control
  {
    #region State 

    static AuxiliaryAreaPanel()
    {
      // Makes WPF look up this control's template in a theme style keyed by this type, which is
      // where the named parts used below (MainGrid, tab controls, ExpandCollapseButton) come from;
      // without it every GetTemplateChild lookup here would yield null.
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AuxiliaryAreaPanel), new FrameworkPropertyMetadata(typeof(AuxiliaryAreaPanel)));
    }


    public AuxiliaryAreaPanel()
    {
      // ContentArea still holds its default Left here, so the first binding targets the left
      // collections; ContentAreaChanged rebinds later if the side changes. Commands are bound once
      // per instance and cover commands raised from any tab control inside the template.
      BindItemProperties();
      BindCommands();
    }

    #endregion

    #region MouseOverPopoutArea dp

    public bool MouseOverPopoutArea
    {
      get { return (bool)GetValue(MouseOverPopoutAreaProperty); }
      set { SetValue(MouseOverPopoutAreaProperty, value); }
    }


    /// <summary>
    /// Hovering the pop-out area while Collapsed pops the panel out, and leaving it returns a
    /// PoppedOut panel to Collapsed. The click flag suppresses one pop-out: if the button was
    /// clicked while the mouse was outside the area (flag false), the next entry into the area
    /// leaves the panel Collapsed. Example: collapse by click with the mouse elsewhere, flag
    /// becomes false, mouse enters, no pop-out, flag reset to null, the next entry pops out.
    /// </summary>
    private static void MouseOverPopoutAreaValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
      var ctrl = dependencyObject as AuxiliaryAreaPanel;
      if (ctrl == null) return;
      
      // An Expanded panel ignores hover completely, and returning here also keeps the click flag
      // untouched until the panel leaves Expanded.
      if (ctrl.State == AuxiliaryAreaPanelState.Expanded) return;                            // shortcut
      
      var mouseOverPopoutArea = (bool)eventArgs.NewValue;
      if (mouseOverPopoutArea)
      {
        if (ctrl.WasMouseOverPopoutAreaOnExpandCollapseButtonClick != false)
        {
          if (ctrl.State == AuxiliaryAreaPanelState.Collapsed) 
            ctrl.State = AuxiliaryAreaPanelState.PoppedOut;
        }
      }
      else
      {
        if (ctrl.State == AuxiliaryAreaPanelState.PoppedOut) 
          ctrl.State = AuxiliaryAreaPanelState.Collapsed;
      }
      
      // The flag only affects the first hover change after a click; clearing it restores normal
      // pop-out behaviour for every later change.
      ctrl.WasMouseOverPopoutAreaOnExpandCollapseButtonClick = null;
    }


    public static readonly DependencyProperty MouseOverPopoutAreaProperty =
      DependencyProperty.Register("MouseOverPopoutArea", typeof(bool), typeof(AuxiliaryAreaPanel),
                                  new PropertyMetadata(false, MouseOverPopoutAreaValueChanged));

    
    /// <summary>
    /// Null means no button click since the last hover change; otherwise it holds
    /// MouseOverPopoutArea as it was at the last click.
    /// </summary>
    private bool? WasMouseOverPopoutAreaOnExpandCollapseButtonClick;
    
    #endregion

    #region State dp

    public AuxiliaryAreaPanelState State
    {
      get { return (AuxiliaryAreaPanelState)GetValue(StateProperty); }
      set { SetValue(StateProperty, value); }
    }


    /// <summary>
    /// Stores ActualWidth as CollapsedWidth or ExpandedWidth for the state being left (a PoppedOut
    /// width is never stored), then raises exactly one routed event for the new state. Example:
    /// Expanded at 250 px changing to Collapsed sets ExpandedWidth to 250 and raises Collapsed, so
    /// Session_Closing later saves 250 even while collapsed.
    /// </summary>
    private static void StateValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
      var ctrl = dependencyObject as AuxiliaryAreaPanel;
      if (ctrl == null) return;

      var oldValue = (AuxiliaryAreaPanelState)eventArgs.OldValue;
      if (oldValue == AuxiliaryAreaPanelState.Collapsed)
        ctrl.CollapsedWidth = ctrl.ActualWidth;
      else if (oldValue == AuxiliaryAreaPanelState.Expanded) 
        ctrl.ExpandedWidth = ctrl.ActualWidth;

      var newValue = (AuxiliaryAreaPanelState)eventArgs.NewValue;
      if (newValue == AuxiliaryAreaPanelState.Collapsed)
        ctrl.RaiseEvent(new RoutedEventArgs(CollapsedEvent, ctrl));
      else if (newValue == AuxiliaryAreaPanelState.Expanded)
        ctrl.RaiseEvent(new RoutedEventArgs(ExpandedEvent, ctrl));
      else if (newValue == AuxiliaryAreaPanelState.PoppedOut)
        ctrl.RaiseEvent(new RoutedEventArgs(PoppedOutEvent, ctrl));
    }


    /// <summary>
    /// Defaults to Collapsed; WPF does not run the change callback for a default value, so a new
    /// panel raises no event and records no width at start.
    /// </summary>
    public static readonly DependencyProperty StateProperty =
      DependencyProperty.Register("State", typeof(AuxiliaryAreaPanelState), typeof(AuxiliaryAreaPanel),
                                  new PropertyMetadata(AuxiliaryAreaPanelState.Collapsed, StateValueChanged));
    #endregion

    #region ExpandedWidth & Co dp

    /// <summary>
    /// Width the panel had when it last left Collapsed; written only by StateValueChanged.
    /// </summary>
    public double CollapsedWidth
    {
      get { return (double)GetValue(CollapsedWidthProperty); }
      set { SetValue(CollapsedWidthProperty, value); }
    }

    
    /// <summary>
    /// Defaults to 200; overwritten when the panel leaves Expanded and by RestoreProperties from
    /// the stored session setting.
    /// </summary>
    public double ExpandedWidth
    {
      get { return (double)GetValue(ExpandedWidthProperty); }
      set { SetValue(ExpandedWidthProperty, value); }
    }

    
    /// <summary>
    /// Lower and upper bounds for the expanded width, defaulting to 100 and positive infinity (no
    /// upper limit); this class only declares them for its template and does not clamp
    /// ExpandedWidth itself.
    /// </summary>
    public double MinExpandedWidth
    {
      get { return (double)GetValue(MinExpandedWidthProperty); }
      set { SetValue(MinExpandedWidthProperty, value); }
    }


    public double MaxExpandedWidth
    {
      get { return (double)GetValue(MaxExpandedWidthProperty); }
      set { SetValue(MaxExpandedWidthProperty, value); }
    }


    public static readonly DependencyProperty CollapsedWidthProperty =
      DependencyProperty.Register("CollapsedWidth", typeof(double), typeof(AuxiliaryAreaPanel), new PropertyMetadata(0d));
    
    
    public static readonly DependencyProperty ExpandedWidthProperty =
      DependencyProperty.Register("ExpandedWidth", typeof(double), typeof(AuxiliaryAreaPanel), new PropertyMetadata(200d));
    
    
    public static readonly DependencyProperty MinExpandedWidthProperty =
      DependencyProperty.Register("MinExpandedWidth", typeof(double), typeof(AuxiliaryAreaPanel), new PropertyMetadata(100d));
    
    
    public static readonly DependencyProperty MaxExpandedWidthProperty =
      DependencyProperty.Register("MaxExpandedWidth", typeof(double), typeof(AuxiliaryAreaPanel), new PropertyMetadata(double.PositiveInfinity));
    #endregion

    #region CollapsedEvent Etal

    public event RoutedEventHandler Collapsed
    {
      add { AddHandler(CollapsedEvent, value); }
      remove { RemoveHandler(CollapsedEvent, value); }
    }


    public event RoutedEventHandler Expanded
    {
      add { AddHandler(ExpandedEvent, value); }
      remove { RemoveHandler(ExpandedEvent, value); }
    }


    public event RoutedEventHandler PoppedOut
    {
      add { AddHandler(PoppedOutEvent, value); }
      remove { RemoveHandler(PoppedOutEvent, value); }
    }


    /// <summary>
    /// All three events use Direct routing, so only handlers attached to this panel receive them;
    /// they neither bubble nor tunnel.
    /// </summary>
    public static readonly RoutedEvent CollapsedEvent =
      EventManager.RegisterRoutedEvent("Collapsed", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(AuxiliaryAreaPanel));
    
    
    public static readonly RoutedEvent ExpandedEvent =
      EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(AuxiliaryAreaPanel));
    
    
    public static readonly RoutedEvent PoppedOutEvent =
      EventManager.RegisterRoutedEvent("PoppedOut", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(AuxiliaryAreaPanel));

    #endregion

    #region ExpandCollapse button

    /// <summary>
    /// Collapsed and PoppedOut both go to Expanded, Expanded goes to Collapsed. The hover flag is
    /// captured after the state change so MouseOverPopoutAreaValueChanged can judge the next hover
    /// change against where the mouse was at the click.
    /// </summary>
    private void ExpandCollapseButton_Click(object sender, RoutedEventArgs e)
    {
      if (State == AuxiliaryAreaPanelState.Collapsed)
        State = AuxiliaryAreaPanelState.Expanded;
      else if (State == AuxiliaryAreaPanelState.PoppedOut)
        State = AuxiliaryAreaPanelState.Expanded;
      else
        State = AuxiliaryAreaPanelState.Collapsed;

      WasMouseOverPopoutAreaOnExpandCollapseButtonClick = MouseOverPopoutArea;
    }

    #endregion

    #region ContentArea dp

    public ContentArea ContentArea
    {
      get { return (ContentArea)GetValue(ContentAreaProperty); }
      set { SetValue(ContentAreaProperty, value); }
    }


    /// <summary>
    /// Rebinds UpperItems and LowerItems to the docked collections of the new side.
    /// </summary>
    private static void ContentAreaChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      ((AuxiliaryAreaPanel)dependencyObject).BindItemProperties();
    }


    /// <summary>
    /// Defaults to Left, matching the binding done in the constructor.
    /// </summary>
    public static readonly DependencyProperty ContentAreaProperty =
      DependencyProperty.Register("ContentArea", typeof(ContentArea), typeof(AuxiliaryAreaPanel), new PropertyMetadata(ContentArea.Left, ContentAreaChanged));

    #endregion

    #region AuxiliaryItems dp

    public AuxiliaryAreaItemCollection AuxiliaryItems
    {
      get { return (AuxiliaryAreaItemCollection)GetValue(AuxiliaryItemsProperty); }
      set { SetValue(AuxiliaryItemsProperty, value); }
    }


    /// <summary>
    /// Moves the EnsureItemVisible and Session.Closing subscriptions from the old collection to the
    /// new one so the panel reacts only to the current collection and its session; each non-null
    /// collection is expected to have a Session. Then loads the stored expanded width for the new
    /// session.
    /// </summary>
    private static void AuxiliaryItemsChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      var ctrl = (AuxiliaryAreaPanel)dependencyObject;
      
      var oldValue = dependencyPropertyChangedEventArgs.OldValue as AuxiliaryAreaItemCollection;
      if (oldValue != null)
      {
        oldValue.EnsureItemVisible -= ctrl.EnsureItemVisible;
        oldValue.Session.Closing -= ctrl.Session_Closing;
      }

      var newValue = dependencyPropertyChangedEventArgs.NewValue as AuxiliaryAreaItemCollection;
      if (newValue != null)
      {
        newValue.EnsureItemVisible += ctrl.EnsureItemVisible;
        newValue.Session.Closing += ctrl.Session_Closing;
      }

      ctrl.RestoreProperties();
    }


    public static readonly DependencyProperty AuxiliaryItemsProperty =
      DependencyProperty.Register("AuxiliaryItems", typeof(AuxiliaryAreaItemCollection), typeof(AuxiliaryAreaPanel), new PropertyMetadata(null, AuxiliaryItemsChanged));
    #endregion

    #region UpperItems etal dps

    /// <summary>
    /// Read-only from outside; filled by the bindings made in BindItemProperties for the current
    /// side.
    /// </summary>
    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> UpperItems
    {
      get { return (ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation>)GetValue(UpperItemsProperty); }
      private set { SetValue(UpperItemsProperty, value); }
    }


    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> LowerItems
    {
      get { return (ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation>)GetValue(LowerItemsProperty); }
      private set { SetValue(LowerItemsProperty, value); }
    }


    public static readonly DependencyProperty UpperItemsProperty =
      DependencyProperty.Register("UpperItems", typeof(ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation>), typeof(AuxiliaryAreaPanel), new PropertyMetadata(null));
    
    
    public static readonly DependencyProperty LowerItemsProperty =
      DependencyProperty.Register("LowerItems", typeof(ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation>), typeof(AuxiliaryAreaPanel), new PropertyMetadata(null));
    #endregion

    #region HasItems dp

    /// <summary>
    /// When this turns false the panel is forced to Collapsed; turning true leaves the state as it
    /// is.
    /// </summary>
    public bool HasItems
    {
      get { return (bool)GetValue(HasItemsProperty); }
      set { SetValue(HasItemsProperty, value); }
    }


    private static void HasItemsChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      var ctrl = (AuxiliaryAreaPanel)dependencyObject;
      if (!ctrl.HasItems)
        ctrl.State = AuxiliaryAreaPanelState.Collapsed;
    }


    public static readonly DependencyProperty HasItemsProperty =
      DependencyProperty.Register("HasItems", typeof(bool), typeof(AuxiliaryAreaPanel), new PropertyMetadata(false, HasItemsChanged));
    
    #endregion

    #region Internal and Expose selected item dps

    /// <summary>
    /// Its change callback forwards the new value to AuxiliaryItems as the selected upper item for
    /// this panel's side; a value that is not an item is passed as null because of the as cast, and
    /// nothing happens while AuxiliaryItems is null.
    /// </summary>
    public object InternalUpperTabControlSelectedItem
    {
      get { return GetValue(InternalUpperTabControlSelectedItemProperty); }
      set { SetValue(InternalUpperTabControlSelectedItemProperty, value); }
    }


    private static void InternalUpperTabControlSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var ctrl = (AuxiliaryAreaPanel)d;
      ctrl.AuxiliaryItems?.SetInternalTabControlSelectedItem(ctrl.ContentArea, ContentLocation.Upper, e.NewValue as AuxiliaryAreaItemImplementation);
    }


    /// <summary>
    /// Same forwarding as the upper counterpart, for the lower tab control.
    /// </summary>
    public object InternalLowerTabControlSelectedItem
    {
      get { return GetValue(InternalLowerTabControlSelectedItemProperty); }
      set { SetValue(InternalLowerTabControlSelectedItemProperty, value); }
    }


    private static void InternalLowerTabControlSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var ctrl = (AuxiliaryAreaPanel)d;
      ctrl.AuxiliaryItems?.SetInternalTabControlSelectedItem(ctrl.ContentArea, ContentLocation.Lower, e.NewValue as AuxiliaryAreaItemImplementation);
    }


    public static readonly DependencyProperty InternalUpperTabControlSelectedItemProperty =
      DependencyProperty.Register("InternalUpperTabControlSelectedItem", typeof(object), typeof(AuxiliaryAreaPanel),
                                  new PropertyMetadata(null, InternalUpperTabControlSelectedItemChanged));
    
    
    public static readonly DependencyProperty InternalLowerTabControlSelectedItemProperty =
      DependencyProperty.Register("InternalLowerTabControlSelectedItem", typeof(object), typeof(AuxiliaryAreaPanel),
                                  new PropertyMetadata(null, InternalLowerTabControlSelectedItemChanged));
    #endregion

    #region initialization

    /// <summary>
    /// Binds UpperItems and LowerItems to the docked-item collections of the side named by
    /// ContentArea, using lambda paths through AuxiliaryItems; any value other than Left or Right
    /// binds nothing and leaves earlier bindings in place.
    /// </summary>
    private void BindItemProperties()
    {
      if (ContentArea == ContentArea.Left)
      {
        this.Bind(UpperItemsProperty, this, source => source.AuxiliaryItems.UpperLeftDockedItems);
        this.Bind(LowerItemsProperty, this, source => source.AuxiliaryItems.LowerLeftDockedItems);
      }

      if (ContentArea == ContentArea.Right) 
      {
        this.Bind(UpperItemsProperty, this, source => source.AuxiliaryItems.UpperRightDockedItems);
        this.Bind(LowerItemsProperty, this, source => source.AuxiliaryItems.LowerRightDockedItems);
      }
    }


    /// <summary>
    /// Handles visibility requests from the collection: floating items and items docked on the
    /// other side are ignored, the panel is expanded if needed, and the item is selected in the
    /// upper or lower tab control according to its Location. Before the template is applied the tab
    /// control is null, so the panel still expands but nothing is selected.
    /// </summary>
    private void EnsureItemVisible(object sender, AuxiliaryAreaItemCollection.EnsureItemVisibleEventArgs e)
    {
      if (e.Item.IsFloating) return;                                              // ignore floating items

      if (!(e.Item.Area == ContentArea)) return;                                  // ignore items from the other panel

      if (!(State == AuxiliaryAreaPanelState.Expanded))
        State = AuxiliaryAreaPanelState.Expanded;

      var tab = e.Item.Location == ContentLocation.Upper ? UpperTabControl : LowerTabControl;
      if (tab != null)
        tab.SelectedItem = e.Item;
    }
    #endregion

    #region Template friendly

    /// <summary>
    /// Template part lookups run on each access and yield null before the template is applied or
    /// when a part is missing or of another type.
    /// </summary>
    public Grid MainGrid => GetTemplateChild("MainGrid") as Grid;
    public GridSplitter Splitter => GetTemplateChild("Splitter") as GridSplitter;

    /// <summary>
    /// Row 0 of MainGrid; the template is expected to give MainGrid at least two row definitions,
    /// since LowerRow reads row 1.
    /// </summary>
    public RowDefinition UpperRow
    {
      get
      {
        var mainGrid = MainGrid;
        if (mainGrid == null) return null;

        return mainGrid.RowDefinitions[0];
      }
    }


    public RowDefinition LowerRow
    {
      get
      {
        var mainGrid = MainGrid;
        if (mainGrid == null) return null;

        return mainGrid.RowDefinitions[1];
      }
    }
    #endregion

    #region TabControls

    public AuxiliaryAreaTabControl UpperTabControl => GetTemplateChild("UpperTabControl") as AuxiliaryAreaTabControl;
    public AuxiliaryAreaTabControl LowerTabControl => GetTemplateChild("LowerTabControl") as AuxiliaryAreaTabControl;


    /// <summary>
    /// Attached in OnApplyTemplate; both handlers share TabControl_IsVisibleChanged.
    /// </summary>
    private void UpperTabControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      TabControl_IsVisibleChanged(UpperRow, UpperTabControl, e.NewValue);
    }


    private void LowerTabControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      TabControl_IsVisibleChanged(LowerRow, LowerTabControl, e.NewValue);
    }


    /// <summary>
    /// Whenever the tab control is shown or hidden and has items but no selection, selects the
    /// first tab so it never displays empty content while items exist; an empty tab control is left
    /// alone.
    /// </summary>
    private void TabControl_IsVisibleChanged(RowDefinition row, TabControl tab, object visible)
    {
      if (tab != null)
      {
        if (tab.SelectedItem == null && tab.Items.Count != 0)  
          tab.SelectedIndex = 0;
      }
    }
    #endregion

    #region aux commands

    /// <summary>
    /// Routed command events bubble, so commands raised by elements inside the templated tab
    /// controls reach these bindings; each pairs an Executed handler with a CanExecute handler that
    /// tests the selected item of the originating tab control.
    /// </summary>
    private void BindCommands()
    {
      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxClose, AuxClose_Executed, AuxClose_CanExecute));
      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxCloseAllInArea, AuxCloseAllInArea_Executed, AuxCloseAllInArea_CanExecute));
      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxCloseAllInAreaButThis, AuxCloseAllInAreaButThis_Executed, AuxCloseAllInAreaButThis_CanExecute));
      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxFloat, AuxFloat_Executed, AuxFloat_CanExecute));

      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxSplit, AuxSplit_Executed, AuxSplit_CanExecute));

      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxMoveLeftArea, AuxMoveLeftArea_Executed, AuxMoveLeftArea_CanExecute));
      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxMoveRightArea, AuxMoveRightArea_Executed, AuxMoveRightArea_CanExecute));

      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxMoveUpperLocation, AuxMoveUpperLocation_Executed, AuxMoveUpperLocation_CanExecute));
      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxMoveLowerLocation, AuxMoveLowerLocation_Executed, AuxMoveLowerLocation_CanExecute));

      CommandBindings.Add(new CommandBinding(AuxiliaryAreaTabControl.AuxMerge, AuxMerge_Executed, AuxMerge_CanExecute));
    }


    /// <summary>
    /// Every CanExecute handler here sets Handled so the query stops at this panel instead of
    /// routing further up the tree.
    /// </summary>
    private void AuxClose_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = AuxCommand_CanExecute(e, item => item.CanClose());
      e.Handled = true;
    }


    private void AuxClose_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      AuxCommand_Executed(e, item => item.Close());
    }


    private void AuxCloseAllInArea_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Close-all acts on the item's whole area and location through its owner, not just on the
      // selected item.
      e.CanExecute = AuxCommand_CanExecute(e, item => item.OwnerImplementation.CanCloseAllItemsIn(item.Area, item.Location));
      e.Handled = true;
    }


    private void AuxCloseAllInArea_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      AuxCommand_Executed(e, item => item.OwnerImplementation.CloseAllItemsIn(item.Area, item.Location));
    }


    private void AuxCloseAllInAreaButThis_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = AuxCommand_CanExecute(e, item => item.OwnerImplementation.CanCloseAllInAreaAndLocationBut(item));
      e.Handled = true;
    }


    private void AuxCloseAllInAreaButThis_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      AuxCommand_Executed(e, item => item.OwnerImplementation.CloseAllInAreaAndLocationBut(item));
    }


    private void AuxFloat_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = AuxCommand_CanExecute(e, item => item.CanFloat());
      e.Handled = true;
    }


    private void AuxFloat_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      // Casts the item to FloatableItem; the float is guarded by CanFloat in the matching
      // CanExecute handler.
      AuxCommand_Executed(e, item => ((FloatableItem)item).Float());
    }

    
    private void AuxMoveLeftArea_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Disabled when the item already sits in the left area, so the command never docks an item
      // onto its own side.
      e.CanExecute = AuxCommand_CanExecute(e, item => item.CanMoveArea() && item.Area != ContentArea.Left);
      e.Handled = true;
    }


    /// <summary>
    /// The item is returned so it can be followed up: nothing more happens if none was resolved or
    /// if it is floating after the dock; otherwise EnsureVisible is called on the item in its new
    /// area.
    /// </summary>
    private void AuxMoveLeftArea_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      var item = AuxCommand_Executed(e, item => item.Dock(ContentArea.Left));
      if (item == null || item.IsFloating) return;

      item.EnsureVisible();
    }


    private void AuxMoveRightArea_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = AuxCommand_CanExecute(e, item => item.CanMoveArea() && item.Area != ContentArea.Right);
      e.Handled = true;
    }


    private void AuxMoveRightArea_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      var item = AuxCommand_Executed(e, item => item.Dock(ContentArea.Right));
      if (item == null || item.IsFloating) return;

      item.EnsureVisible();
    }


    private void AuxMoveUpperLocation_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // A location move keeps the item's area and only changes Upper or Lower; disabled when it is
      // already Upper.
      e.CanExecute = AuxCommand_CanExecute(e, item => item.CanMoveLocation() && item.Location != ContentLocation.Upper);
      e.Handled = true;
    }


    private void AuxMoveUpperLocation_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      // Re-docks into the same area, only changing the location to Upper.
      AuxCommand_Executed(e, item => item.Dock(item.Area, ContentLocation.Upper));
    }


    private void AuxMoveLowerLocation_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = AuxCommand_CanExecute(e, item => item.CanMoveLocation() && item.Location != ContentLocation.Lower);
      e.Handled = true;
    }


    private void AuxMoveLowerLocation_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      AuxCommand_Executed(e, item => item.Dock(item.Area, ContentLocation.Lower));
    }


    private void AuxMerge_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Merge and split go through the item's owner, with merge acting on the item's whole area.
      e.CanExecute = AuxCommand_CanExecute(e, item => item.Owner.CanMergeArea(item.Area));
      e.Handled = true;
    }


    private void AuxMerge_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      AuxCommand_Executed(e, item => item.Owner.MergeArea(item.Area));
    }


    private void AuxSplit_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = AuxCommand_CanExecute(e, item => item.OwnerImplementation.CanSplitArea(item));
      e.Handled = true;
    }


    private void AuxSplit_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      AuxCommand_Executed(e, item => item.OwnerImplementation.SplitArea(item));
    }


    /// <summary>
    /// Prefers the tab control passed as command parameter and falls back to the original source;
    /// example: a menu command carrying the tab control as parameter is resolved through the
    /// parameter even though its source is the menu item. No tab control or no selected item of the
    /// implementation type gives false.
    /// </summary>
    private bool AuxCommand_CanExecute(CanExecuteRoutedEventArgs e, Func<AuxiliaryAreaItemImplementation, bool> test)
    {
      var tabControl = (e.Parameter as AuxiliaryAreaTabControl) ?? e.OriginalSource as AuxiliaryAreaTabControl;
      if (tabControl == null) return false;

      var item = tabControl.SelectedItem as AuxiliaryAreaItemImplementation;
      if (item == null) return false;

      return test(item);
    }


    /// <summary>
    /// Resolves the item like AuxCommand_CanExecute, runs the action and returns the item; returns
    /// null without acting when nothing was resolved.
    /// </summary>
    private AuxiliaryAreaItemImplementation AuxCommand_Executed(ExecutedRoutedEventArgs e, Action<AuxiliaryAreaItemImplementation> action)
    {
      var tabControl = (e.Parameter as AuxiliaryAreaTabControl) ?? e.OriginalSource as AuxiliaryAreaTabControl;
      if (tabControl == null) return null;

      var item = tabControl.SelectedItem as AuxiliaryAreaItemImplementation;
      if (item == null) return null;

      action(item);
      return item;
    }
    #endregion

    #region Template onApply

    /// <summary>
    /// Wires the expand/collapse button click and both tab controls' IsVisibleChanged each time a
    /// template is applied; each part is looked up with an as cast, so a missing or differently
    /// typed part simply isn't wired.
    /// </summary>
    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      (GetTemplateChild("ExpandCollapseButton") as ButtonBase).If(ok => ok.Click += ExpandCollapseButton_Click);
      UpperTabControl.If(ok => ok.IsVisibleChanged += UpperTabControl_IsVisibleChanged);
      LowerTabControl.If(ok => ok.IsVisibleChanged += LowerTabControl_IsVisibleChanged);
    }

    #endregion

    #region session related

    /// <summary>
    /// Saves the expanded width for this side: the live ActualWidth when Expanded (which captures
    /// any resize made while expanded), otherwise the ExpandedWidth recorded when it last left
    /// Expanded, restored from the session, or the default 200. Example: a panel last expanded at
    /// 320 and now collapsed saves 320.
    /// </summary>
    private void Session_Closing(object sender, CloseProjectSessionEventArgs e)
    {
      if (AuxiliaryItems == null) return;

      double actualExpandedWidth = State == AuxiliaryAreaPanelState.Expanded ? this.ActualWidth : ExpandedWidth;
      var setting = this.ContentArea == ContentArea.Left ? LeftExpandedWidth : RightExpandedWidth;
      AuxiliaryItems.Session.SetSetting(setting, actualExpandedWidth);
    }


    /// <summary>
    /// Uses the ContentArea current when AuxiliaryItems is assigned, so a right-side panel needs
    /// ContentArea set first to read the right-side setting. When no setting is stored,
    /// ExpandedWidth keeps its current value.
    /// </summary>
    private void RestoreProperties()
    {
      if (AuxiliaryItems == null) return;

      var setting = this.ContentArea == ContentArea.Left ? LeftExpandedWidth : RightExpandedWidth;
      if (AuxiliaryItems.Session.HasSetting(setting))
      {
        var value = AuxiliaryItems.Session.GetSetting(setting);
        ExpandedWidth = value;
      }
    }

    /// <summary>
    /// One user project setting per side, each identified by its own fixed Guid, so the left and
    /// right panels store their widths separately.
    /// </summary>
    private static readonly UserProjectSetting<double> LeftExpandedWidth =
      new UserProjectSetting<double>(new DoubleSettingDefinition(new Guid("{45082083-CF0A-4995-8AA2-7910DB5EEFDB}".NlsNeutral())));
    
    private static readonly UserProjectSetting<double> RightExpandedWidth =
      new UserProjectSetting<double>(new DoubleSettingDefinition(new Guid("{552A3FCF-9901-45A2-A2C8-7C27C74384C7}".NlsNeutral())));
    #endregion
  }
}
