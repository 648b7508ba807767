/*
 * Keeps the set of auxiliary items open in a project session and sorts each one into floating or
 * docked, and each docked one into the upper or lower slot of a left or a right area. Every
 * placement change sets the item's Area, Location and floating state through SetProperties, then
 * calls UpdateItemInCollections. That method rebuilds the item's membership in the derived
 * collections inside ObserveHasProperties, which raises change notifications only for Has flags
 * that flipped and then refreshes commands. Closing, whether started by the user or by session
 * events, runs items through request-save, prepare-closing, closing and closed, in that order.
 * After docking changes, EnsureNoOnlyLowerLocation lifts any area whose docked items sit only in
 * the lower slot. The expanded widths of both areas are read from user project settings on
 * construction and written back when the session closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Framework.Collections;


namespace RENVETIX.ElsaTia.UI.Framework
{
  internal class AuxiliaryContent : IAuxiliaryContent, INotifyPropertyChanged
  {
    /// <summary>
    /// Both areas are created before the widths are read, because stored widths are written
    /// straight into LeftArea and RightArea. An area with no stored setting keeps the width it
    /// starts with. Subscribing to the four session events ties every item's save and close
    /// lifecycle to the session's own.
    /// </summary>
    public AuxiliaryContent(ProjectUiSession session) {
      Contract.RequiresNotNull(session, nameof(session));

      Session = session;

      LeftArea = new AuxiliaryContentArea(this, ContentArea.Left);
      RightArea = new AuxiliaryContentArea(this, ContentArea.Right);

      Session.RequestSave += SessionRequestSave;
      Session.PrepareClosing += SessionPrepareClosing;
      Session.Closing += SessionClosing;
      Session.Closed += SessionClosed;

      if (Session.HasSetting(LeftExpandedWidth))
        LeftArea.ExpandedWidth = Session.GetSetting(LeftExpandedWidth);

      if (Session.HasSetting(RightExpandedWidth))
        RightArea.ExpandedWidth = Session.GetSetting(RightExpandedWidth);
    }

    /// <summary>
    /// Membership is decided by the master Contents list alone. The floating, docked and slot
    /// collections are derived from it.
    /// </summary>
    public bool Contains(AuxiliaryAreaItemImplementation item) => Contents.ReadOnlyCollection.Contains(item);

    /// <summary>
    /// Typed views over the floating and docked managers. The IAuxiliaryContent members further
    /// down expose the same managers through their AuxiliaryItem base views.
    /// </summary>
    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> FloatingItems => _FloatingItems.ReadOnlyCollection;
    public ReadOnlyObservableCollection<AuxiliaryAreaItemImplementation> DockedItems => _DockedItems.ReadOnlyCollection;

    /// <summary>
    /// Adding an item that is already present does nothing, so DockItem can pass any item here
    /// without creating a duplicate. After insertion the item is sorted by its current Area,
    /// Location and IsFloating values, so those must be set before this call.
    /// </summary>
    private void Add(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      if (Contains(item))
        return;

      Contents.Add(item);

      UpdateItemInCollections(item);
      EnsureNoOnlyLowerLocation();
    }

    /// <summary>
    /// Master list of every open item, floating or docked. The other managers only mirror its
    /// members.
    /// </summary>
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> Contents
       = new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();

    /// <summary>
    /// Null items and items this instance does not hold give false.
    /// </summary>
    internal bool CanCloseItem(AuxiliaryAreaItemImplementation item) {
      if (item is null)
        return false;

      return Contains(item);
    }

    /// <summary>
    /// A single close passes true for canCancel, so a handler that sets cancel during save or
    /// prepare stops the close and returns false before OnClosingInternal runs. Once closing has
    /// started it goes on to OnClosedInternal, even when Contents no longer held the item.
    /// </summary>
    internal bool CloseItem(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      var cancel = false;

      item.OnRequestSaveInternal(RequestSaveReason.User, true, ref cancel);
      item.OnPrepareClosingInternal(FloatableItem.CloseReason.User, true, ref cancel);

      if (cancel)
        return false;

      item.OnClosingInternal(FloatableItem.CloseReason.User);

      // The derived collections and the lower-only rule are updated only when the removal actually
      // happened.
      if (Contents.Remove(item)) {
        RemoveItemFromCollections(item);
        EnsureNoOnlyLowerLocation();
      }

      item.OnClosedInternal(FloatableItem.CloseReason.User);

      return true;
    }

    /// <summary>
    /// A null area or location acts as a wildcard, and floating items never count. Example: area
    /// Left with location null matches every docked item on the left side, in either slot.
    /// </summary>
    internal bool CanCloseAllItemsIn(ContentArea? area, ContentLocation? location) =>
       Contents.ReadOnlyCollection
          .Where(item => area is null || item.Area == area.Value)
          .Where(item => location is null || item.Location == location.Value)
          .Where(item => !item.IsFloating)
          .Any();

    /// <summary>
    /// Uses the same filter as CanCloseAllItemsIn and copies the result into a list first, because
    /// the loops below remove items from Contents. Here canCancel is false, and the cancel flag is
    /// not checked afterwards. Each lifecycle step runs for all matched items before the next step
    /// starts. EnsureNoOnlyLowerLocation runs once, after all removals.
    /// </summary>
    internal void CloseAllItemsIn(ContentArea? area, ContentLocation? location) {
      var items = Contents.ReadOnlyCollection
         .Where(item => area is null || item.Area == area.Value)
         .Where(item => location is null || item.Location == location.Value)
         .Where(item => !item.IsFloating)
         .ToList();

      if (items.Count == 0)
        return;

      var cancel = false;

      foreach (var item in items)
        item.OnRequestSaveInternal(RequestSaveReason.User, false, ref cancel);

      foreach (var item in items)
        item.OnPrepareClosingInternal(FloatableItem.CloseReason.User, false, ref cancel);

      foreach (var item in items)
        item.OnClosingInternal(FloatableItem.CloseReason.User);

      foreach (var item in items) {
        Contents.Remove(item);
        RemoveItemFromCollections(item);
      }

      EnsureNoOnlyLowerLocation();

      foreach (var item in items)
        item.OnClosedInternal(FloatableItem.CloseReason.User);
    }

    /// <summary>
    /// True when at least one other docked item shares this item's area and location. The item
    /// itself and floating items are excluded.
    /// </summary>
    internal bool CanCloseAllInAreaAndLocationBut(AuxiliaryAreaItemImplementation? item) {
      if (item is null)
        return false;

      var area = item.Area;
      var location = item.Location;

      return Contents.ReadOnlyCollection
         .Where(itm => itm.Area == area)
         .Where(itm => itm.Location == location)
         .Where(itm => !itm.IsFloating && itm != item)
         .Any();
    }

    /// <summary>
    /// Closes the siblings found as in CanCloseAllInAreaAndLocationBut, using the same batched
    /// sequence as CloseAllItemsIn. The given item stays open.
    /// </summary>
    internal void CloseAllInAreaAndLocationBut(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      var area = item.Area;
      var location = item.Location;

      var items = Contents.ReadOnlyCollection
        .Where(itm => itm.Area == area)
        .Where(itm => itm.Location == location)
        .Where(itm => !itm.IsFloating && itm != item)
        .ToList();

      if (items.Count == 0)
        return;

      var cancel = false;

      foreach (var itm in items)
        itm.OnRequestSaveInternal(RequestSaveReason.User, false, ref cancel);

      foreach (var itm in items)
        itm.OnPrepareClosingInternal(FloatableItem.CloseReason.User, false, ref cancel);

      foreach (var itm in items)
        itm.OnClosingInternal(FloatableItem.CloseReason.User);

      foreach (var itm in items) {
        Contents.Remove(itm);
        RemoveItemFromCollections(itm);
      }

      EnsureNoOnlyLowerLocation();

      foreach (var itm in items)
        itm.OnClosedInternal(FloatableItem.CloseReason.User);
    }

    /// <summary>
    /// Only non-null docked items can be floated; an item that is already floating gives false.
    /// </summary>
    internal bool CanFloatItem(AuxiliaryAreaItemImplementation? item) {
      if (item is null)
        return false;

      if (item.IsFloating)
        return false;

      return true;
    }

    /// <summary>
    /// Area and Location are kept as they are, and DockItem(item) reuses them, so docking again
    /// returns the item to the slot it left. Floating can empty an area's upper slot, hence the
    /// lower-only check.
    /// </summary>
    internal bool FloatItem(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      item.SetProperties(item.Area, item.Location, true);

      UpdateItemInCollections(item);
      EnsureNoOnlyLowerLocation();

      return true;
    }

    /// <summary>
    /// The left and right wrappers keep the item's current location and change only the area.
    /// </summary>
    internal bool CanDockItemLeft(AuxiliaryAreaItemImplementation? item) {
      return CanDockItem(item, ContentArea.Left);
    }
    internal bool DockItemLeft(AuxiliaryAreaItemImplementation item) {
      return DockItem(item, ContentArea.Left);
    }

    internal bool CanDockItemRight(AuxiliaryAreaItemImplementation? item) {
      return CanDockItem(item, ContentArea.Right);
    }
    internal bool DockItemRight(AuxiliaryAreaItemImplementation item) {
      return DockItem(item, ContentArea.Right);
    }

    /// <summary>
    /// Redocks at the item's stored area and location. For a floating item this is the place it
    /// held before FloatItem.
    /// </summary>
    internal bool CanDockItem(AuxiliaryAreaItemImplementation? item) {
      if (item is null)
        return false;

      return CanDockItem(item, item.Area, item.Location);
    }
    internal bool DockItem(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      return DockItem(item, item.Area, item.Location);
    }

    internal bool CanDockItem(AuxiliaryAreaItemImplementation? item, ContentArea area) {
      if (item is null)
        return false;

      return CanDockItem(item, area, item.Location);
    }
    internal bool DockItem(AuxiliaryAreaItemImplementation item, ContentArea area) {
      Contract.RequiresNotNull(item, nameof(item));

      return DockItem(item, area, item.Location);
    }

    /// <summary>
    /// A floating item may always be docked, even at its stored spot; a docked item only when the
    /// target differs. Example: an item docked at Left/Upper gives false for Left/Upper and true
    /// for Left/Lower.
    /// </summary>
    internal bool CanDockItem(AuxiliaryAreaItemImplementation? item, ContentArea area, ContentLocation location) {
      if (item is null)
        return false;

      if (item.IsFloating)
        return true;

      return !(item.Area == area && item.Location == location);
    }
    /// <summary>
    /// The properties are set before Add or UpdateItemInCollections because both read them to
    /// choose the target collection. Items not yet in Contents are registered here through Add.
    /// </summary>
    internal bool DockItem(AuxiliaryAreaItemImplementation item, ContentArea area, ContentLocation location) {
      Contract.RequiresNotNull(item, nameof(item));

      item.SetProperties(area, location, false);

      if (Contains(item)) {
        UpdateItemInCollections(item);
        EnsureNoOnlyLowerLocation();
      }
      else {
        Add(item);
      }
      return true;
    }

    internal bool CanMoveItemArea(AuxiliaryAreaItemImplementation? item) {
      if (item is null)
        return false;

      if (item.IsFloating)
        return false;

      return true;
    }

    /// <summary>
    /// Toggles between Left and Right and keeps the slot. If the move leaves the source area with
    /// lower items only, the lower-only check in DockItem lifts them.
    /// </summary>
    internal void MoveItemArea(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      var area = item.Area == ContentArea.Left ? ContentArea.Right : ContentArea.Left;

      DockItem(item, area, item.Location);
    }

    /// <summary>
    /// True only when another docked item in the same area sits in the opposite slot. Example: with
    /// A upper and B lower on the left, it is true for both. If A is the only upper item, moving it
    /// leaves the area lower-only, and EnsureNoOnlyLowerLocation then lifts A and B to upper. With
    /// A and B both upper it is false, and CanSplitArea covers that case.
    /// </summary>
    internal bool CanMoveItemLocation(AuxiliaryAreaItemImplementation? item) {
      if (item is null)
        return false;

      if (item.IsFloating)
        return false;

      var found = false;
      foreach (var otherItem in Contents.ReadOnlyCollection)
        if (!otherItem.IsFloating && otherItem.Area == item.Area)
          found |= item != otherItem && item.Location != otherItem.Location;

      return found;
    }

    /// <summary>
    /// Toggles between Upper and Lower within the same area.
    /// </summary>
    internal void MoveItemLocation(AuxiliaryAreaItemImplementation item) {
      Contract.RequiresNotNull(item, nameof(item));

      var location = item.Location == ContentLocation.Upper ? ContentLocation.Lower : ContentLocation.Upper;

      DockItem(item, item.Area, location);
    }

    /// <summary>
    /// True only when every docked item in the area shares this item's slot and at least one other
    /// such item exists. It returns false as soon as one sits in the other slot. Example: A and B
    /// both upper gives true; A alone gives false.
    /// </summary>
    internal bool CanSplitArea(AuxiliaryAreaItemImplementation? item) {
      if (item is null)
        return false;

      if (item.IsFloating)
        return false;

      var found = false;
      foreach (var otherItem in Contents.ReadOnlyCollection) {
        if (!otherItem.IsFloating && otherItem.Area == item.Area) {
          if (item.Location != otherItem.Location)
            return false;
          found |= item != otherItem;
        }
      }
      return found;
    }

    /// <summary>
    /// Splitting is the same toggle as MoveItemLocation. From an all-upper area, the item goes to
    /// lower and the others stay upper.
    /// </summary>
    internal void SplitArea(AuxiliaryAreaItemImplementation item) {
      MoveItemLocation(item);
    }

    /// <summary>
    /// Both areas are checked, since one change such as a move from left to right can affect
    /// either.
    /// </summary>
    private void EnsureNoOnlyLowerLocation() {
      EnsureNoOnlyLowerLocation(ContentArea.Left);
      EnsureNoOnlyLowerLocation(ContentArea.Right);
    }

    /// <summary>
    /// Example: after the only upper item on the left is closed, B is the left's only docked item
    /// and sits in lower; B is reset to Upper. An area with no docked items, or with any upper
    /// item, is left unchanged.
    /// </summary>
    private void EnsureNoOnlyLowerLocation(ContentArea area) {
      var foundUpper = false;
      var foundLower = false;
      foreach (var item in Contents.ReadOnlyCollection) {
        foundUpper |= !item.IsFloating && item.Area == area && item.Location == ContentLocation.Upper;
        foundLower |= !item.IsFloating && item.Area == area && item.Location == ContentLocation.Lower;
      }

      if (foundUpper || !foundLower)
        return;

      foreach (var item in Contents.ReadOnlyCollection) {
        if (!item.IsFloating && item.Area == area && item.Location != ContentLocation.Upper) {
          item.SetProperties(area, ContentLocation.Upper, false);
          UpdateItemInCollections(item);
        }
      }
    }

    /// <summary>
    /// For an item that is no longer in Contents, this only strips it from the derived collections.
    /// Otherwise the item is removed from all four slots before being added to the one matching its
    /// properties, so it never ends up in two slots. Floating items sit in no slot.
    /// </summary>
    internal void UpdateItemInCollections(AuxiliaryAreaItemImplementation item) {
      if (!Contents.ReadOnlyCollection.Contains(item)) {
        RemoveItemFromCollections(item);
        return;
      }

      // This action has to be executed while observing properties changed
      ObserveHasProperties(() => {
        LeftArea.UpperLocation.RemoveItem(item);
        LeftArea.LowerLocation.RemoveItem(item);
        RightArea.UpperLocation.RemoveItem(item);
        RightArea.LowerLocation.RemoveItem(item);
        if (item.IsFloating) {
          _DockedItems.Remove(item);
          if (!_FloatingItems.ReadOnlyCollection.Contains(item))
            _FloatingItems.Add(item);
        }
        else {
          _FloatingItems.Remove(item);
          if (!_DockedItems.ReadOnlyCollection.Contains(item))
            _DockedItems.Add(item);
          var area = item.Area == ContentArea.Left ? LeftArea : RightArea;
          var collection = item.Location == ContentLocation.Upper ? area.UpperLocation : area.LowerLocation;
          collection.AddItem(item);
        }
      });
    }

    /// <summary>
    /// Strips the item from every derived collection whatever its properties say, since they may
    /// have changed since it was placed.
    /// </summary>
    private void RemoveItemFromCollections(AuxiliaryAreaItemImplementation item) {
      // This action has to be executed while observing properties changed
      ObserveHasProperties(() => {
        _FloatingItems.Remove(item);
        _DockedItems.Remove(item);
        LeftArea.UpperLocation.RemoveItem(item);
        LeftArea.LowerLocation.RemoveItem(item);
        RightArea.UpperLocation.RemoveItem(item);
        RightArea.LowerLocation.RemoveItem(item);
      });
    }

    /// <summary>
    /// Used after Contents.Clear, so every derived collection is emptied in a single notification
    /// pass.
    /// </summary>
    private void RemoveAllItemsFromCollections() {
      // This action has to be executed while observing properties changed
      ObserveHasProperties(() => {
        _FloatingItems.Clear();
        _DockedItems.Clear();
        LeftArea.UpperLocation.ClearItems();
        LeftArea.LowerLocation.ClearItems();
        RightArea.UpperLocation.ClearItems();
        RightArea.LowerLocation.ClearItems();
      });
    }

    /// <summary>
    /// The eight flags are captured before the action so that afterwards only the ones that changed
    /// raise notifications. Each notification is raised both on this instance and on the matching
    /// area or slot. Commands are refreshed after every call, whether or not a flag changed.
    /// </summary>
    private void ObserveHasProperties(Action action) {
      var oldHasFloatingItems = HasFloatingItems;
      var oldHasDockedItems = HasDockedItems;
      var oldHasLeftDockedItems = HasLeftDockedItems;
      var oldHasRightDockedItems = HasRightDockedItems;
      var oldHasUpperLeftDockedItems = HasUpperLeftDockedItems;
      var oldHasLowerLeftDockedItems = HasLowerLeftDockedItems;
      var oldHasUpperRightDockedItems = HasUpperRightDockedItems;
      var oldHasLowerRightDockedItems = HasLowerRightDockedItems;

      // The action runs inside the DeferEvents scopes of all seven collections. These scopes end
      // before the flags are compared below.
      using (Contents.DeferEvents())
      using (_DockedItems.DeferEvents())
      using (_FloatingItems.DeferEvents())
      using (LeftArea.UpperLocation.DeferEvents())
      using (LeftArea.LowerLocation.DeferEvents())
      using (RightArea.UpperLocation.DeferEvents())
      using (RightArea.LowerLocation.DeferEvents())
        action();

      if (HasFloatingItems != oldHasFloatingItems)
        OnPropertyChanged(nameof(HasFloatingItems));

      if (HasDockedItems != oldHasDockedItems)
        OnPropertyChanged(nameof(HasDockedItems));

      if (HasLeftDockedItems != oldHasLeftDockedItems) {
        LeftArea.OnPropertyChanged(nameof(AuxiliaryContentArea.HasDockedItems));
        OnPropertyChanged(nameof(HasLeftDockedItems));
      }

      if (HasRightDockedItems != oldHasRightDockedItems) {
        RightArea.OnPropertyChanged(nameof(AuxiliaryContentArea.HasDockedItems));
        OnPropertyChanged(nameof(HasRightDockedItems));
      }

      if (HasUpperLeftDockedItems != oldHasUpperLeftDockedItems) {
        LeftArea.UpperLocation.OnPropertyChanged(nameof(AuxiliaryContentAreaLocation.HasDockedItems));
        OnPropertyChanged(nameof(HasUpperLeftDockedItems));
      }

      if (HasLowerLeftDockedItems != oldHasLowerLeftDockedItems) {
        LeftArea.LowerLocation.OnPropertyChanged(nameof(AuxiliaryContentAreaLocation.HasDockedItems));
        OnPropertyChanged(nameof(HasLowerLeftDockedItems));
      }

      if (HasUpperRightDockedItems != oldHasUpperRightDockedItems) {
        RightArea.UpperLocation.OnPropertyChanged(nameof(AuxiliaryContentAreaLocation.HasDockedItems));
        OnPropertyChanged(nameof(HasUpperRightDockedItems));
      }

      if (HasLowerRightDockedItems != oldHasLowerRightDockedItems) {
        RightArea.LowerLocation.OnPropertyChanged(nameof(AuxiliaryContentAreaLocation.HasDockedItems));
        OnPropertyChanged(nameof(HasLowerRightDockedItems));
      }

      UpdateCommands();
    }

    /// <summary>
    /// Refreshes the area commands and then each item's own commands. Several of the checks above,
    /// such as CanMoveItemLocation and CanSplitArea, depend on where other items are placed.
    /// </summary>
    internal void UpdateCommands() {
      LeftArea.UpdateCommands();
      RightArea.UpdateCommands();
      foreach (var item in Contents.ReadOnlyCollection)
        item.Commands.UpdateCommands();
    }

    public AuxiliaryContentArea LeftArea { get; }
    public AuxiliaryContentArea RightArea { get; }


    #region INotifyPropertyChanged Members

    /// <inheritdoc/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    private void OnPropertyChanged(string? propertyName) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged Members


    #region IAuxiliaryContent Members

    public ProjectUiSession Session { get; }

    /// <summary>
    /// Exposes Contents through its AuxiliaryItem base view.
    /// </summary>
    public ReadOnlyObservableCollection<AuxiliaryItem> Items => Contents.ReadOnlyBaseCollection;

    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.FloatingItems => _FloatingItems.ReadOnlyBaseCollection;
    ReadOnlyObservableCollection<AuxiliaryItem> IAuxiliaryContent.DockedItems => _DockedItems.ReadOnlyBaseCollection;

    public ReadOnlyObservableCollection<AuxiliaryItem> UpperLeftDockedItems => LeftArea.UpperLocation.DockedItems;
    public ReadOnlyObservableCollection<AuxiliaryItem> LowerLeftDockedItems => LeftArea.LowerLocation.DockedItems;
    public ReadOnlyObservableCollection<AuxiliaryItem> UpperRightDockedItems => RightArea.UpperLocation.DockedItems;
    public ReadOnlyObservableCollection<AuxiliaryItem> LowerRightDockedItems => RightArea.LowerLocation.DockedItems;

    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _FloatingItems
       = new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _DockedItems
       = new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();

    /// <summary>
    /// HasDockedItems is derived from the two area flags, not from the docked collection.
    /// </summary>
    public bool HasFloatingItems => FloatingItems.Count != 0;
    public bool HasDockedItems => HasLeftDockedItems || HasRightDockedItems;
    public bool HasLeftDockedItems => LeftArea.HasDockedItems;
    public bool HasUpperLeftDockedItems => LeftArea.UpperLocation.HasDockedItems;
    public bool HasLowerLeftDockedItems => LeftArea.LowerLocation.HasDockedItems;
    public bool HasRightDockedItems => RightArea.HasDockedItems;
    public bool HasUpperRightDockedItems => RightArea.UpperLocation.HasDockedItems;
    public bool HasLowerRightDockedItems => RightArea.LowerLocation.HasDockedItems;

    /// <summary>
    /// The new item is registered through the private Add, placed by the properties its constructor
    /// gave it, before EnsureFloatingWindow is called. It is returned as its AuxiliaryItem base.
    /// </summary>
    public AuxiliaryItem Add(AddAuxiliaryItemParameters parameters) {
      var item = new AuxiliaryAreaItemImplementation(this, parameters);

      Add(item);

      item.EnsureFloatingWindow();

      return item;
    }

    public bool CanCloseAllItems() {
      return Contents.ReadOnlyCollection.Count != 0;
    }
    /// <summary>
    /// Copied to an array first because Contents is cleared before OnClosedInternal runs. As in
    /// CloseAllItemsIn, canCancel is false. No lower-only check follows, since no items remain.
    /// </summary>
    public void CloseAllItems() {
      var items = Contents.ReadOnlyCollection.ToArray();

      var cancel = false;

      foreach (var item in items)
        item.OnRequestSaveInternal(RequestSaveReason.User, false, ref cancel);

      foreach (var item in items)
        item.OnPrepareClosingInternal(FloatableItem.CloseReason.User, false, ref cancel);

      foreach (var item in items)
        item.OnClosingInternal(FloatableItem.CloseReason.User);

      Contents.Clear();
      RemoveAllItemsFromCollections();

      foreach (var item in items)
        item.OnClosedInternal(FloatableItem.CloseReason.User);
    }

    /// <summary>
    /// Merging is offered only when the area's docked items occupy both slots.
    /// </summary>
    public bool CanMergeArea(ContentArea area) {
      bool foundUpper = false;
      bool foundLower = false;
      foreach (var item in Contents.ReadOnlyCollection) {
        foundUpper |= !item.IsFloating && item.Area == area && item.Location == ContentLocation.Upper;
        foundLower |= !item.IsFloating && item.Area == area && item.Location == ContentLocation.Lower;
      }

      return foundUpper && foundLower;
    }

    /// <summary>
    /// Moves every docked lower item of the area into upper. The loop changes only the derived
    /// collections, so Contents is not modified while it is enumerated.
    /// </summary>
    public void MergeArea(ContentArea area) {
      foreach (var item in Contents.ReadOnlyCollection) {
        if (!item.IsFloating && item.Area == area && item.Location != ContentLocation.Upper) {
          item.SetProperties(area, ContentLocation.Upper, false);
          UpdateItemInCollections(item);
        }
      }
    }

    #endregion AuxiliaryContent Members


    #region ProjectSession event handling

    /// <summary>
    /// Starts from the session's existing cancel state, lets each item add to it, and cancels the
    /// session only when e.CanCancel allows it.
    /// </summary>
    private void SessionRequestSave(object? sender, RequestSaveEventArgs e) {
      var cancel = e.IsCancelled;
      foreach (var item in Contents.ReadOnlyCollection)
        item.OnRequestSaveInternal(e.Reason, e.CanCancel, ref cancel);

      if (e.CanCancel && cancel)
        e.Cancel();
    }

    /// <summary>
    /// Same pattern for prepare-closing, with AppClose as the reason.
    /// </summary>
    private void SessionPrepareClosing(object? sender, CloseProjectSessionEventArgs e) {
      var cancel = e.IsCancelled;
      foreach (var item in Contents.ReadOnlyCollection)
        item.OnPrepareClosingInternal(FloatableItem.CloseReason.AppClose, e.CanCancel, ref cancel);

      if (e.CanCancel && cancel)
        e.Cancel();
    }

    /// <summary>
    /// Items receive closing with AppClose but are not removed from Contents. The expanded widths
    /// are saved here, matching the reads in the constructor.
    /// </summary>
    private void SessionClosing(object? sender, CloseProjectSessionEventArgs e) {
      foreach (var item in Contents.ReadOnlyCollection)
        item.OnClosingInternal(FloatableItem.CloseReason.AppClose);

      Session.SetSetting(LeftExpandedWidth, LeftArea.ExpandedWidth);
      Session.SetSetting(RightExpandedWidth, RightArea.ExpandedWidth);
    }

    /// <summary>
    /// Closed is forwarded with AppClose to every item still held in Contents.
    /// </summary>
    private void SessionClosed(object? sender, EventArgs e) {
      foreach (var item in Contents.ReadOnlyCollection)
        item.OnClosedInternal(FloatableItem.CloseReason.AppClose);
    }

    #endregion ProjectSession event handling


    #region Expanded width settings

    /// <summary>
    /// The two width settings are told apart by the Guid in their definitions.
    /// </summary>
    private static readonly UserProjectSetting<double> LeftExpandedWidth
       = new UserProjectSetting<double>(new DoubleSettingDefinition(new Guid("{45082083-CF0A-4995-8AA2-7910DB5EEFDB}".NlsNeutral())));
    private static readonly UserProjectSetting<double> RightExpandedWidth
       = new UserProjectSetting<double>(new DoubleSettingDefinition(new Guid("{552A3FCF-9901-45A2-A2C8-7C27C74384C7}".NlsNeutral())));

    #endregion Expanded width settings
  }
}
