/*
 * Keeps the auxiliary items of one project UI session and sorts each into derived views: floating,
 * docked, and four docked quadrants (upper and lower, left and right). Commands such as add,
 * close, float, dock, move, merge and split change an item's area, location or floating flag
 * through SetProperties. They then re-sort that item with UpdateItemInCollections and call
 * EnsureNoOnlyLowerLocation, so no side is left holding docked items only at the bottom. Every
 * change to the views runs inside ObserveHasProperties, which raises PropertyChanged for each Has*
 * flag that flipped. Closing runs each item's save, prepare-closing, closing and closed callbacks
 * in that order, and session events drive the same callbacks with the Application reason.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Framework.Collections;

namespace RENVETIX.ElsaTia.UI.Framework
{
  //**********************************************
  internal class AuxiliaryAreaItemCollection : IAuxiliaryContent, INotifyPropertyChanged
  {
    #region Properties

    /// <summary>
    /// The session whose RequestSave, PrepareClosing, Closing and Closed events the constructor
    /// subscribes to, so that session-wide save and close reach every item.
    /// </summary>
    public ProjectUiSession Session { get; }

    //--------------------------------------
    //--------------------------------------
    //--------------------------------------

    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> Contents =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();

    /// <summary>
    /// The master list Contents holds every item. The managers below are views that
    /// UpdateItemInCollections keeps in step with it: an item sits in _FloatingItems or in
    /// _DockedItems, and a docked item also sits in the quadrant matching its Area and Location.
    /// </summary>
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _FloatingItems =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _DockedItems =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();

    /// <summary>
    /// The quadrant views are keyed by Area (Left or Right) and Location (Top or Bottom);
    /// HasLeftDockedItems and HasRightDockedItems are each computed from two of them.
    /// </summary>
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _UpperLeftDockedItems =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _LowerLeftDockedItems =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _UpperRightDockedItems =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _LowerRightDockedItems =
      new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();

    //--------------------------------------
    //--------------------------------------
    //--------------------------------------

    public AuxiliaryAreaItemCollection(ProjectUiSession session)
    {
      // The session is checked with Contract.RequiresNotNull before any handler is attached to it.
      Contract.RequiresNotNull(session, "session");

      Session = session;
      session.RequestSave += SessionRequestSave;
      session.PrepareClosing += SessionPrepareClosing;
      session.Closing += SessionClosing;
      session.Closed += SessionClosed;
    }

    //--------------------------------------

    public bool Contains(AuxiliaryAreaItemImplementation item)
    {
      // Membership is tested against the master list, not a view, so floating and docked items
      // both count.
      return Contents.ReadOnlyCollection.Contains(item);
    }

    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> FloatingItems
    {
      get { return _FloatingItems.ReadOnlyCollection; }
    }

    public bool HasFloatingItems
    {
      // Every Has* flag is recomputed from a count on each read. Change notification for these
      // flags comes only from ObserveHasProperties, so editing the managers outside it would not
      // notify bindings.
      get { return FloatingItems.Count > 0; }
    }


    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> DockedItems
    {
      get { return _DockedItems.ReadOnlyCollection; }
    }

    public bool HasDockedItems
    {
      get { return DockedItems.Count > 0; }
    }


    public bool HasLeftDockedItems
    {
      // True when either left quadrant has items; its notification also comes from the
      // before/after snapshot in ObserveHasProperties.
      get { return HasUpperLeftDockedItems || HasLowerLeftDockedItems; }
    }

    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> UpperLeftDockedItems
    {
      get { return _UpperLeftDockedItems.ReadOnlyCollection; }
    }

    public bool HasUpperLeftDockedItems
    {
      get { return UpperLeftDockedItems.Count > 0; }
    }


    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> LowerLeftDockedItems
    {
      get { return _LowerLeftDockedItems.ReadOnlyCollection; }
    }

    public bool HasLowerLeftDockedItems
    {
      get { return LowerLeftDockedItems.Count > 0; }
    }

    public bool HasRightDockedItems
    {
      get { return HasUpperRightDockedItems || HasLowerRightDockedItems; }
    }

    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> UpperRightDockedItems
    {
      get { return _UpperRightDockedItems.ReadOnlyCollection; }
    }

    public bool HasUpperRightDockedItems
    {
      get { return UpperRightDockedItems.Count > 0; }
    }


    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> LowerRightDockedItems
    {
      get { return _LowerRightDockedItems.ReadOnlyCollection; }
    }

    public bool HasLowerRightDockedItems
    {
      get { return LowerRightDockedItems.Count > 0; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Builds an item bound to this collection and registers it. EnsureFloatingWindow runs only
    /// after the item is already in Contents and sorted into its views.
    /// </summary>
    public AuxiliaryAreaItemImplementation Add(AddAuxiliaryItemParameters parameters)
    {
      AuxiliaryAreaItemImplementation item = new AuxiliaryAreaItemImplementation(this, parameters);

      Add(item);

      item.EnsureFloatingWindow();

      return item;
    }

    /// <summary>
    /// Adding an item that is already present does nothing. After sorting, the bottom-only check
    /// runs: an item docked at Left/Bottom into an empty left side ends up at Left/Top.
    /// </summary>
    internal void Add(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");

      if (Contains(item))
        return;

      Contents.Add(item);

      UpdateItemInCollections(item);

      EnsureNoOnlyLowerLocation();
    }

    //--------------------------------------

    internal bool CanCloseItem(AuxiliaryAreaItemImplementation item)
    {
      // A null item, or one not in Contents, cannot be closed.
      if (item == null)
        return false;

      return Contains(item);
    }

    internal bool CloseItem(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");

      // One flag is shared by reference across both cancellable callbacks. Prepare-closing still
      // runs even if the save request has already set it, because the flag is only checked after
      // both calls.
      bool isCancelled = false;
      item.OnRequestSaveInternal(RequestSaveReason.ItemClosing, canCancel: true, ref isCancelled);
      item.OnPrepareClosingInternal(FloatableItem.CloseReason.User, canCancel: true, ref isCancelled);
      if (isCancelled)
        return false;

      // Past the cancel check, closing cannot be stopped. Closing fires before removal and Closed
      // fires after the views and the bottom-only fixup are updated. If the item was not in
      // Contents, the views are left alone but both callbacks still fire and true is returned.
      item.OnClosingInternal(FloatableItem.CloseReason.User);
      if (Contents.Remove(item))
      {
        RemoveItemFromCollections(item);
        EnsureNoOnlyLowerLocation();
      }
      item.OnClosedInternal(FloatableItem.CloseReason.User);

      return true;
    }

    //--------------------------------------

    public bool CanCloseAllItems()
    {
      // Count covers floating and docked items alike.
      return Count > 0;
    }

    public void CloseAllItems()
    {
      // The snapshot lets the later loops reach every item even after Contents has been cleared.
      var items = Contents.ReadOnlyCollection.ToArray();

      // canCancel is false here, and the flag is never read afterwards, so every item closes
      // whatever its handlers do.
      bool isCancelled = false;
      foreach (var i in items)
        i.OnRequestSaveInternal(RequestSaveReason.ItemClosing, canCancel: false, cancel: ref isCancelled);
      foreach (var i in items)
        i.OnPrepareClosingInternal(FloatableItem.CloseReason.User, canCancel: false, cancel: ref isCancelled);

      foreach (var i in items)
        i.OnClosingInternal(FloatableItem.CloseReason.User);

      // Every view is emptied, so no side can be left bottom-only and no fixup is needed.
      Contents.Clear();
      RemoveAllItemsFromCollections();

      foreach (var i in items)
        i.OnClosedInternal(FloatableItem.CloseReason.User);
    }

    //--------------------------------------

    public bool CanCloseAllItemsIn(ContentArea? area, ContentLocation? location)
    {
      // A null area or location matches any value, and floating items never match. For example,
      // (Left, null) matches docked items at both Left/Top and Left/Bottom.
      return Contents.ReadOnlyCollection
        .Where(item => !area.HasValue || item.Area == area.Value)
        .Where(item => !location.HasValue || item.Location == location.Value)
        .Where(item => !item.IsFloating)
        .Any();
    }

    public void CloseAllItemsIn(ContentArea? area, ContentLocation? location)
    {
      var items = Contents.ReadOnlyCollection
        .Where(item => !area.HasValue || item.Area == area.Value)
        .Where(item => !location.HasValue || item.Location == location.Value)
        .Where(item => !item.IsFloating)
        .ToList();

      // An empty selection returns before any callback fires.
      if (items.Count == 0)
        return;

      bool isCancelled = false;
      foreach (var i in items)
        i.OnRequestSaveInternal(RequestSaveReason.ItemClosing, canCancel: false, cancel: ref isCancelled);
      foreach (var i in items)
        i.OnPrepareClosingInternal(FloatableItem.CloseReason.User, canCancel: false, cancel: ref isCancelled);

      foreach (var i in items)
        i.OnClosingInternal(FloatableItem.CloseReason.User);

      // All matches are removed first and the fixup runs once afterwards. If every Top item on a
      // side closes while Bottom items remain, those Bottom items are moved to Top.
      foreach (var item in items)
      {
        Contents.Remove(item);
        RemoveItemFromCollections(item);
      }

      EnsureNoOnlyLowerLocation();

      foreach (var i in items)
        i.OnClosedInternal(FloatableItem.CloseReason.User);
    }

    //--------------------------------------

    public bool CanCloseAllInAreaAndLocationBut(AuxiliaryAreaItemImplementation item)
    {
      // The filter matches docked items sharing the given item's area and location; the item
      // itself is left out by reference comparison.
      if (item == null)
        return false;

      var area = item.Area;
      var location = item.Location;

      return Contents.ReadOnlyCollection
        .Where(itm => itm.Area == area)
        .Where(itm => itm.Location == location)
        .Where(itm => !itm.IsFloating && itm != item)
        .Any();
    }

    public void CloseAllInAreaAndLocationBut(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");

      // Area and location are read once, before filtering, so the reference item's place defines
      // the group.
      var area = item.Area;
      var location = item.Location;

      var items = Contents.ReadOnlyCollection
        .Where(itm => itm.Area == area)
        .Where(itm => itm.Location == location)
        .Where(itm => !itm.IsFloating && itm != item)
        .ToList();

      // When the item is alone in its group, nothing closes and no callback fires.
      if (items.Count == 0)
        return;

      // As in the other bulk closes, the callbacks are not cancellable, and all items go through
      // each phase before the next phase starts.
      bool isCancelled = false;
      foreach (var i in items)
        i.OnRequestSaveInternal(RequestSaveReason.ItemClosing, canCancel: false, cancel: ref isCancelled);
      foreach (var i in items)
        i.OnPrepareClosingInternal(FloatableItem.CloseReason.User, canCancel: false, cancel: ref isCancelled);

      foreach (var i in items)
        i.OnClosingInternal(FloatableItem.CloseReason.User);

      foreach (var item2 in items)
      {
        Contents.Remove(item2);
        RemoveItemFromCollections(item2);
      }

      EnsureNoOnlyLowerLocation();

      foreach (var i in items)
        i.OnClosedInternal(FloatableItem.CloseReason.User);
    }

    //--------------------------------------

    internal bool CanFloatItem(AuxiliaryAreaItemImplementation item)
    {
      // Only a docked item can float; membership in Contents is not checked.
      if (item == null)
        return false;

      if (item.IsFloating)
        return false;

      return true;
    }

    internal bool FloatItem(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");

      // Area and location are kept while floating, so DockItem(item) later returns the item to the
      // same place.
      item.SetProperties(item.Area, item.Location, floating: true);

      // For an item not in Contents, this only scrubs it from every view.
      UpdateItemInCollections(item);

      // Floating the last Top item of a side can leave only Bottom items, and this call promotes
      // them.
      EnsureNoOnlyLowerLocation();

      return true;
    }

    //--------------------------------------

    internal bool CanDockItemLeft(AuxiliaryAreaItemImplementation item)
    {
      // The Left and Right variants keep the item's current Location.
      return CanDockItem(item, area: ContentArea.Left);
    }

    internal bool DockItemLeft(AuxiliaryAreaItemImplementation item)
    {
      return DockItem(item, area: ContentArea.Left);
    }

    internal bool CanDockItemRight(AuxiliaryAreaItemImplementation item)
    {
      return CanDockItem(item, area: ContentArea.Right);
    }

    internal bool DockItemRight(AuxiliaryAreaItemImplementation item)
    {
      return DockItem(item, area: ContentArea.Right);
    }

    internal bool CanDockItem(AuxiliaryAreaItemImplementation item)
    {
      // With the item's own area and location as the target, a docked item gets false because it
      // is already there; a floating item gets true.
      if (item == null)
        return false;
      return CanDockItem(item, item.Area, item.Location);
    }

    internal bool DockItem(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");
      return DockItem(item, item.Area, item.Location);
    }

    internal bool CanDockItem(AuxiliaryAreaItemImplementation item, ContentArea area)
    {
      if (item == null)
        return false;
      return CanDockItem(item, area, item.Location);
    }

    internal bool DockItem(AuxiliaryAreaItemImplementation item, ContentArea area)
    {
      Contract.RequiresNotNull(item, "item");
      return DockItem(item, area, item.Location);
    }

    internal bool CanDockItem(AuxiliaryAreaItemImplementation item, ContentArea area, ContentLocation location)
    {
      if (item == null)
        return false;

      // A floating item can always dock; a docked item only when the target differs from where it
      // is.
      if (item.IsFloating)
        return true;

      return item.Area != area || item.Location != location;
    }

    internal bool DockItem(AuxiliaryAreaItemImplementation item, ContentArea area, ContentLocation location)
    {
      Contract.RequiresNotNull(item, "item");

      // Properties are set before the membership test, so an unknown item is added already docked,
      // and Add then sorts it and runs the fixup.
      item.SetProperties(area, location, floating: false);

      if (Contains(item))
      {
        UpdateItemInCollections(item);

        EnsureNoOnlyLowerLocation();
      }
      else
      {
        Add(item);
      }

      return true;
    }

    //--------------------------------------

    internal bool CanMoveItemArea(AuxiliaryAreaItemImplementation item)
    {
      if (item == null)
        return false;

      if (item.IsFloating)
        return false;

      return true;
    }

    internal void MoveItemArea(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");

      // Left becomes Right, and any other area becomes Left; the location is kept.
      ContentArea area = item.Area == ContentArea.Left ? ContentArea.Right : ContentArea.Left;

      // DockItem's result is ignored; it returns true in every path.
      DockItem(item, area, item.Location);
    }

    internal bool CanMoveItemLocation(AuxiliaryAreaItemImplementation item)
    {
      if (item == null)
        return false;

      if (item.IsFloating)
        return false;


      // True only when some other docked item on the same side sits at the other location. With A
      // at Left/Top and B at Left/Bottom, A can move. If every item is at Top, the answer is
      // false; CanSplitArea covers that case.
      bool canMove = false;

      foreach (var itm in Contents.ReadOnlyCollection)
      {
        if (!itm.IsFloating && itm.Area == item.Area)
        {
          canMove = canMove || (item != itm && item.Location != itm.Location);
        }
      }

      return canMove;
    }

    internal void MoveItemLocation(AuxiliaryAreaItemImplementation item)
    {
      Contract.RequiresNotNull(item, "item");

      // Top becomes Bottom, and any other location becomes Top.
      ContentLocation location = item.Location == ContentLocation.Top ? ContentLocation.Bottom : ContentLocation.Top;

      DockItem(item, item.Area, location);
    }

    //--------------------------------------

    public bool CanMergeArea(ContentArea area)
    {
      // A side can merge only when it has docked items at both Top and Bottom.
      bool hasTop = false;
      bool hasBottom = false;

      foreach (var item in Contents.ReadOnlyCollection)
      {
        hasTop = hasTop || (!item.IsFloating && item.Area == area && item.Location == ContentLocation.Top);
        hasBottom = hasBottom || (!item.IsFloating && item.Area == area && item.Location == ContentLocation.Bottom);
      }

      return hasTop && hasBottom;
    }

    public void MergeArea(ContentArea area)
    {
      // Every docked item on this side not at Top moves to Top. UpdateItemInCollections changes
      // only the views, not Contents, so the enumeration stays valid, and no Bottom item remains
      // for the fixup to handle.
      foreach (var item in Contents.ReadOnlyCollection)
      {
        if (!item.IsFloating && item.Area == area && item.Location != ContentLocation.Top)
        {
          item.SetProperties(area, ContentLocation.Top, floating: false);
          UpdateItemInCollections(item);
        }
      }
    }

    //--------------------------------------

    public bool CanSplitArea(AuxiliaryAreaItemImplementation item)
    {
      // A null or floating item cannot split its side.
      if (item == null)
        return false;

      if (item.IsFloating)
        return false;


      // Splitting needs every docked item on the side at the item's location and at least one
      // other such item. With A and B at Left/Top, A can split; adding C at Left/Bottom makes the
      // loop return false on C.
      bool canSplit = false;

      foreach (var itm in Contents.ReadOnlyCollection)
      {
        if (!itm.IsFloating && itm.Area == item.Area)
        {
          if (item.Location != itm.Location)
            return false;

          canSplit = canSplit || (item != itm);
        }
      }

      return canSplit;
    }

    public void SplitArea(AuxiliaryAreaItemImplementation item)
    {
      // With the side all at one location, this moves just this item to the other location,
      // leaving items in both parts of the side.
      MoveItemLocation(item);
    }

    //--------------------------------------

    private void EnsureNoOnlyLowerLocation()
    {
      // Both sides are checked after each change so that neither is left with docked items only at
      // Bottom.
      EnsureNoOnlyLowerLocation(ContentArea.Left);
      EnsureNoOnlyLowerLocation(ContentArea.Right);
    }

    private void EnsureNoOnlyLowerLocation(ContentArea area)
    {
      bool hasTop = false;
      bool hasBottom = false;

      foreach (var item in Contents.ReadOnlyCollection)
      {
        hasTop = hasTop || (!item.IsFloating && item.Area == area && item.Location == ContentLocation.Top);
        hasBottom = hasBottom || (!item.IsFloating && item.Area == area && item.Location == ContentLocation.Bottom);
      }

      // Only the bottom-only case continues. If a side holds item B at Bottom and nothing at Top,
      // B is moved to Top; a side with Top items, or with no docked items, is left as is.
      if (hasTop || !hasBottom)
        return;


      foreach (var item in Contents.ReadOnlyCollection)
      {
        if (!item.IsFloating && item.Area == area && item.Location != ContentLocation.Top)
        {
          item.SetProperties(area, ContentLocation.Top, floating: false);
          UpdateItemInCollections(item);
        }
      }
    }

    #endregion

    #region Internal

    internal void InternalEnsureVisible(AuxiliaryAreaItemImplementation item)
    {
      // The item is checked with Contract.RequiresNotNull before the event is raised.
      Contract.RequiresNotNull(item, "item");


      // Listeners of EnsureItemVisible receive the item; with no subscriber, nothing happens.
      if (EnsureItemVisible != null)
        EnsureItemVisible(this, new EnsureItemVisibleEventArgs(item));
    }

    /// <summary>
    /// Carries the item that listeners should bring into view; the constructor checks it with
    /// Contract.RequiresNotNull.
    /// </summary>
    internal class EnsureItemVisibleEventArgs : EventArgs
    {
      public AuxiliaryAreaItemImplementation Item { get; }

      internal EnsureItemVisibleEventArgs(AuxiliaryAreaItemImplementation item)
      {
        Contract.RequiresNotNull(item, "item");
        Item = item;
      }
    }

    internal event EventHandler<EnsureItemVisibleEventArgs> EnsureItemVisible;

    //--------------------------------------

    //--------------------------------------
    //--------------------------------------

    internal void UpdateItemInCollections(AuxiliaryAreaItemImplementation item)
    {
      // An item not in Contents is removed from every view, so calling this after removal from
      // Contents cleans up.
      if (!Contents.ReadOnlyCollection.Contains(item))
      {
        RemoveItemFromCollections(item);
        return;
      }

      // All view moves happen inside one ObserveHasProperties call, so each flipped Has* flag is
      // reported once, after the moves are complete.
      ObserveHasProperties(() =>
      {
        if (item.IsFloating)
        {
          _DockedItems.Remove(item);
          _UpperLeftDockedItems.Remove(item);
          _LowerLeftDockedItems.Remove(item);
          _UpperRightDockedItems.Remove(item);
          _LowerRightDockedItems.Remove(item);

          // The Contains checks stop an item that is re-sorted without changing state from being
          // added twice.
          if (!_FloatingItems.ReadOnlyCollection.Contains(item))
            _FloatingItems.Add(item);
        }
        else
        {
          _FloatingItems.Remove(item);

          if (!_DockedItems.ReadOnlyCollection.Contains(item))
            _DockedItems.Add(item);

          // Each quadrant branch removes the item from the other three quadrants before adding it
          // to its own. Re-docking from Left/Bottom to Right/Top therefore moves it out of the
          // lower left view and into the upper right view.
          if (item.Area == ContentArea.Left && item.Location == ContentLocation.Top)
          {
            _LowerLeftDockedItems.Remove(item);
            _UpperRightDockedItems.Remove(item);
            _LowerRightDockedItems.Remove(item);

            if (!_UpperLeftDockedItems.ReadOnlyCollection.Contains(item))
              _UpperLeftDockedItems.Add(item);
          }
          if (item.Area == ContentArea.Left && item.Location == ContentLocation.Bottom)
          {
            _UpperLeftDockedItems.Remove(item);
            _UpperRightDockedItems.Remove(item);
            _LowerRightDockedItems.Remove(item);

            if (!_LowerLeftDockedItems.ReadOnlyCollection.Contains(item))
              _LowerLeftDockedItems.Add(item);
          }
          if (item.Area == ContentArea.Right && item.Location == ContentLocation.Top)
          {
            _UpperLeftDockedItems.Remove(item);
            _LowerLeftDockedItems.Remove(item);
            _LowerRightDockedItems.Remove(item);

            if (!_UpperRightDockedItems.ReadOnlyCollection.Contains(item))
              _UpperRightDockedItems.Add(item);
          }
          if (item.Area == ContentArea.Right && item.Location == ContentLocation.Bottom)
          {
            _UpperLeftDockedItems.Remove(item);
            _LowerLeftDockedItems.Remove(item);
            _UpperRightDockedItems.Remove(item);

            if (!_LowerRightDockedItems.ReadOnlyCollection.Contains(item))
              _LowerRightDockedItems.Add(item);
          }
        }
      });
    }

    /// <summary>
    /// Only the views are changed here; callers remove the item from Contents themselves.
    /// </summary>
    private void RemoveItemFromCollections(AuxiliaryAreaItemImplementation item)
    {
      ObserveHasProperties(() =>
      {
        _FloatingItems.Remove(item);
        _DockedItems.Remove(item);
        _UpperLeftDockedItems.Remove(item);
        _LowerLeftDockedItems.Remove(item);
        _UpperRightDockedItems.Remove(item);
        _LowerRightDockedItems.Remove(item);
      });
    }

    private void RemoveAllItemsFromCollections()
    {
      // Used together with Contents.Clear when every item closes at once.
      ObserveHasProperties(() =>
      {
        _FloatingItems.Clear();
        _DockedItems.Clear();
        _UpperLeftDockedItems.Clear();
        _LowerLeftDockedItems.Clear();
        _UpperRightDockedItems.Clear();
        _LowerRightDockedItems.Clear();
      });
    }

    private void ObserveHasProperties(Action action)
    {
      // The eight flags are read before the action runs so they can be compared afterwards.
      bool hasFloatingItems = HasFloatingItems;
      bool hasDockedItems = HasDockedItems;
      bool hasLeftDockedItems = HasLeftDockedItems;
      bool hasRightDockedItems = HasRightDockedItems;
      bool hasUpperLeftDockedItems = HasUpperLeftDockedItems;
      bool hasLowerLeftDockedItems = HasLowerLeftDockedItems;
      bool hasUpperRightDockedItems = HasUpperRightDockedItems;
      bool hasLowerRightDockedItems = HasLowerRightDockedItems;

      // The action runs inside each manager's DeferEvents scope. The using blocks dispose these
      // scopes in reverse order, even if the action throws.
      using (Contents.DeferEvents())
      using (_DockedItems.DeferEvents())
      using (_FloatingItems.DeferEvents())
      using (_UpperLeftDockedItems.DeferEvents())
      using (_LowerLeftDockedItems.DeferEvents())
      using (_UpperRightDockedItems.DeferEvents())
      using (_LowerRightDockedItems.DeferEvents())
      {
        action();
      }

      // Only flags whose value changed raise an event. Adding a second floating item leaves
      // HasFloatingItems true, so no event is raised for it.
      if (HasFloatingItems != hasFloatingItems) OnPropertyChanged("HasFloatingItems");
      if (HasDockedItems != hasDockedItems) OnPropertyChanged("HasDockedItems");
      if (HasLeftDockedItems != hasLeftDockedItems) OnPropertyChanged("HasLeftDockedItems");
      if (HasRightDockedItems != hasRightDockedItems) OnPropertyChanged("HasRightDockedItems");
      if (HasUpperLeftDockedItems != hasUpperLeftDockedItems) OnPropertyChanged("HasUpperLeftDockedItems");
      if (HasLowerLeftDockedItems != hasLowerLeftDockedItems) OnPropertyChanged("HasLowerLeftDockedItems");
      if (HasUpperRightDockedItems != hasUpperRightDockedItems) OnPropertyChanged("HasUpperRightDockedItems");
      if (HasLowerRightDockedItems != hasLowerRightDockedItems) OnPropertyChanged("HasLowerRightDockedItems");
    }

    //--------------------------------------

    #endregion

    #region IAuxiliaryContent Member

    public int Count
    {
      get { return Contents.ReadOnlyCollection.Count; }
    }

    /// <summary>
    /// The interface members expose base-typed views of the same managers that the typed properties
    /// above read.
    /// </summary>
    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.Items
    {
      get { return Contents.ReadOnlyBaseCollection; }
    }

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.FloatingItems
    {
      get { return _FloatingItems.ReadOnlyBaseCollection; }
    }

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.DockedItems
    {
      get { return _DockedItems.ReadOnlyBaseCollection; }
    }

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.UpperLeftDockedItems
    {
      get { return _UpperLeftDockedItems.ReadOnlyBaseCollection; }
    }

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.LowerLeftDockedItems
    {
      get { return _LowerLeftDockedItems.ReadOnlyBaseCollection; }
    }

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.UpperRightDockedItems
    {
      get { return _UpperRightDockedItems.ReadOnlyBaseCollection; }
    }

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.LowerRightDockedItems
    {
      get { return _LowerRightDockedItems.ReadOnlyBaseCollection; }
    }

    /// <summary>
    /// The interface path goes through the public Add, so EnsureFloatingWindow runs here too.
    /// </summary>
    AuxiliaryItem IAuxiliaryContent.Add(AddAuxiliaryItemParameters parameters)
    {
      return Add(parameters);
    }

    //--------------------------------------

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string propertyName)
    {
      // The handler is copied once, so an unsubscribe between the null check and the call cannot
      // make the call fail.
      var handler = System.Threading.Volatile.Read(ref PropertyChanged);
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #region Session

    private void SessionRequestSave(object sender, RequestSaveEventArgs e)
    {
      // The loop starts from the event's existing cancel state, and every item is called even
      // after one cancels. The event is cancelled only when it allows cancelling.
      bool isCancelled = e.IsCancelled;

      foreach (var i in Contents.ReadOnlyCollection)
        i.OnRequestSaveInternal(e.Reason, e.CanCancel, ref isCancelled);

      if (e.CanCancel && isCancelled)
        e.Cancel();
    }

    private void SessionPrepareClosing(object sender, CloseProjectSessionEventArgs e)
    {
      // Works like the save handler, but with the Application close reason.
      bool isCancelled = e.IsCancelled;

      foreach (var i in Contents.ReadOnlyCollection)
        i.OnPrepareClosingInternal(FloatableItem.CloseReason.Application, e.CanCancel, ref isCancelled);

      if (e.CanCancel && isCancelled)
        e.Cancel();
    }

    private void SessionClosing(object sender, CloseProjectSessionEventArgs e)
    {
      // Session closing and closed only notify items; they remove nothing from Contents or the
      // views.
      foreach (var i in Contents.ReadOnlyCollection)
        i.OnClosingInternal(FloatableItem.CloseReason.Application);
    }

    private void SessionClosed(object sender, EventArgs e)
    {
      foreach (var i in Contents.ReadOnlyCollection)
        i.OnClosedInternal(FloatableItem.CloseReason.Application);
    }

    #endregion

    #region Internal

    /// <summary>
    /// Any area other than Left is treated as Right, and any location other than Top as Bottom.
    /// </summary>
    internal void SetInternalTabControlSelectedItem(ContentArea area, ContentLocation locaion, AuxiliaryAreaItemImplementation item)
    {
      if (area == ContentArea.Left)
      {
        if (locaion == ContentLocation.Top)
          SetTabControlSelectedItem(item, ref InternalUpperLeftTabControlSelectedItem);
        else
          SetTabControlSelectedItem(item, ref InternalLowerLeftTabControlSelectedItem);
      }
      else
      {
        if (locaion == ContentLocation.Top)
          SetTabControlSelectedItem(item, ref InternalUpperRightTabControlSelectedItem);
        else
          SetTabControlSelectedItem(item, ref InternalLowerRightTabControlSelectedItem);
      }
    }

    /// <summary>
    /// Selecting the item that is already selected does nothing. Otherwise the field is assigned
    /// before UpdateIsVisible runs on the old and new items. A null item clears the selection.
    /// </summary>
    private void SetTabControlSelectedItem(AuxiliaryAreaItemImplementation item, ref AuxiliaryAreaItemImplementation itemReference)
    {
      if (item == itemReference) return;

      var oldItem = itemReference;
      itemReference = item;
      oldItem?.UpdateIsVisible();
      item?.UpdateIsVisible();
    }

    /// <summary>
    /// Uses the same area and location mapping as SetInternalTabControlSelectedItem.
    /// </summary>
    internal bool IsInternalTabControlSelectedItem(ContentArea area, ContentLocation locaion, AuxiliaryAreaItemImplementation item)
    {
      if (area == ContentArea.Left)
      {
        if (locaion == ContentLocation.Top)
          return item == InternalUpperLeftTabControlSelectedItem;
        else
          return item == InternalLowerLeftTabControlSelectedItem;
      }
      else
      {
        if (locaion == ContentLocation.Top)
          return item == InternalUpperRightTabControlSelectedItem;
        else
          return item == InternalLowerRightTabControlSelectedItem;
      }
    }

    /// <summary>
    /// One selected item per quadrant, null until set; the close paths in this class do not reset
    /// these fields.
    /// </summary>
    private AuxiliaryAreaItemImplementation InternalUpperLeftTabControlSelectedItem;
    private AuxiliaryAreaItemImplementation InternalLowerLeftTabControlSelectedItem;
    private AuxiliaryAreaItemImplementation InternalUpperRightTabControlSelectedItem;
    private AuxiliaryAreaItemImplementation InternalLowerRightTabControlSelectedItem;

    #endregion
  }
}
