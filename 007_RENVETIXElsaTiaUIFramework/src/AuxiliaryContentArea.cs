using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Framework.Collections;
using RENVETIX.ElsaTia.UI.Framework.Internal;

namespace RENVETIX.ElsaTia.UI.Framework
{
  /// <summary>
  /// One side (left or right) of the auxiliary content: its upper and lower docking locations, its
  /// expanded width and whether it is collapsed, expanded or popped out. The
  /// <see cref="AuxiliaryContentAreaControl"/> and the expand/collapse button show it and report the
  /// pointer and clicks back.
  /// </summary>
  internal class AuxiliaryContentArea : INotifyPropertyChanged
  {
    /// <summary>
    /// The width of an area that has no stored width, and the narrowest it can be made.
    /// </summary>
    private const double DefaultExpandedWidth = 200d;
    private const double MinExpandedWidth = 100d;

    public AuxiliaryContentArea(AuxiliaryContent owner, ContentArea contentArea) {
      Contract.RequiresNotNull(owner, nameof(owner));

      Owner = owner;
      ContentArea = contentArea;
      UpperLocation = new AuxiliaryContentAreaLocation(this, ContentLocation.Upper);
      LowerLocation = new AuxiliaryContentAreaLocation(this, ContentLocation.Lower);
    }

    public AuxiliaryContent Owner { get; }

    public ContentArea ContentArea { get; }

    public AuxiliaryContentAreaLocation UpperLocation { get; }
    public AuxiliaryContentAreaLocation LowerLocation { get; }

    public bool HasDockedItems => UpperLocation.HasDockedItems || LowerLocation.HasDockedItems;

    private double _ExpandedWidth = DefaultExpandedWidth;

    /// <summary>
    /// The width while expanded or popped out; it is never made narrower than the minimum.
    /// </summary>
    public double ExpandedWidth {
      get => _ExpandedWidth;
      set {
        var width = Math.Max(MinExpandedWidth, value);
        if (width.Equals(_ExpandedWidth))
          return;
        _ExpandedWidth = width;
        OnPropertyChanged(nameof(ExpandedWidth));
      }
    }

    private AuxiliaryContentAreaState _State = AuxiliaryContentAreaState.Expanded;

    public AuxiliaryContentAreaState State {
      get => _State;
      set {
        if (_State == value)
          return;
        _State = value;
        OnPropertyChanged(nameof(State));
        OnPropertyChanged(nameof(ArrowDirection));
      }
    }

    /// <summary>
    /// An expanded area shows the arrow that collapses it; a collapsed or popped-out one the arrow
    /// that expands it.
    /// </summary>
    public PopoutArrowDirection ArrowDirection
      => State == AuxiliaryContentAreaState.Expanded ? PopoutArrowDirection.Collapse : PopoutArrowDirection.Expand;

    private bool _IsMouseOver;

    /// <summary>
    /// Whether the pointer is over the area's control.
    /// </summary>
    public bool IsMouseOver {
      get => _IsMouseOver;
      set {
        if (_IsMouseOver == value)
          return;
        _IsMouseOver = value;
        OnPropertyChanged(nameof(IsMouseOver));
        UpdatePopout();
      }
    }

    private bool _IsMouseOverExpandCollapseButton;

    /// <summary>
    /// Whether the pointer is over the area's expand/collapse button.
    /// </summary>
    public bool IsMouseOverExpandCollapseButton {
      get => _IsMouseOverExpandCollapseButton;
      set {
        if (_IsMouseOverExpandCollapseButton == value)
          return;
        _IsMouseOverExpandCollapseButton = value;
        OnPropertyChanged(nameof(IsMouseOverExpandCollapseButton));
        UpdatePopout();
      }
    }

    private bool IsMouseOverPopoutArea => IsMouseOver || IsMouseOverExpandCollapseButton;

    /// <summary>
    /// Null unless the button was clicked since the last hover change; false means it was clicked
    /// while the pointer was outside the popout area, so the next entry does not pop the area out.
    /// </summary>
    private bool? WasMouseOverPopoutAreaOnExpandCollapseButtonClick;
    private bool LastMouseOverPopoutArea;

    /// <summary>
    /// Hover moves a collapsed area to popped out and back; an expanded area stays expanded.
    /// </summary>
    private void UpdatePopout() {
      var mouseOverPopoutArea = IsMouseOverPopoutArea;
      if (mouseOverPopoutArea == LastMouseOverPopoutArea)
        return;
      LastMouseOverPopoutArea = mouseOverPopoutArea;

      if (State == AuxiliaryContentAreaState.Expanded)
        return;

      if (mouseOverPopoutArea) {
        if (WasMouseOverPopoutAreaOnExpandCollapseButtonClick != false && State == AuxiliaryContentAreaState.Collapsed)
          State = AuxiliaryContentAreaState.PoppedOut;
      }
      else if (State == AuxiliaryContentAreaState.PoppedOut) {
        State = AuxiliaryContentAreaState.Collapsed;
      }

      // A click suppresses popping out for one hover change only.
      WasMouseOverPopoutAreaOnExpandCollapseButtonClick = null;
    }

    /// <summary>
    /// Expands a collapsed or popped-out area and collapses an expanded one.
    /// </summary>
    public void ExpandCollapseButtonClicked() {
      State = State == AuxiliaryContentAreaState.Expanded
        ? AuxiliaryContentAreaState.Collapsed
        : AuxiliaryContentAreaState.Expanded;

      WasMouseOverPopoutAreaOnExpandCollapseButtonClick = IsMouseOverPopoutArea;
    }

    /// <summary>
    /// Called after the docked items changed: an area left without docked items does not stay
    /// popped out.
    /// </summary>
    internal void UpdateCommands() {
      if (!HasDockedItems && State == AuxiliaryContentAreaState.PoppedOut)
        State = AuxiliaryContentAreaState.Collapsed;
    }

    #region INotifyPropertyChanged Members

    /// <inheritdoc/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    internal void OnPropertyChanged(string? propertyName) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged Members
  }

  /// <summary>
  /// The upper or lower docking location of an <see cref="AuxiliaryContentArea"/>: the items docked
  /// there and the one shown.
  /// </summary>
  internal class AuxiliaryContentAreaLocation : INotifyPropertyChanged
  {
    private readonly ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem> _DockedItems
       = new ObservableCollectionManager<AuxiliaryAreaItemImplementation, AuxiliaryItem>();

    public AuxiliaryContentAreaLocation(AuxiliaryContentArea area, ContentLocation location) {
      Contract.RequiresNotNull(area, nameof(area));

      Area = area;
      Location = location;
    }

    public AuxiliaryContentArea Area { get; }

    public ContentLocation Location { get; }

    public ReadOnlyObservableCollection<AuxiliaryItem> DockedItems => _DockedItems.ReadOnlyBaseCollection;

    public bool HasDockedItems => _DockedItems.ReadOnlyCollection.Count != 0;

    private AuxiliaryItem? _SelectedItem;

    /// <summary>
    /// The docked item shown in this location.
    /// </summary>
    public AuxiliaryItem? SelectedItem {
      get => _SelectedItem;
      set {
        if (ReferenceEquals(_SelectedItem, value))
          return;
        var old = _SelectedItem as AuxiliaryAreaItemImplementation;
        _SelectedItem = value;
        OnPropertyChanged(nameof(SelectedItem));
        // Only the selected item of a location is visible.
        old?.UpdateIsVisible();
        (value as AuxiliaryAreaItemImplementation)?.UpdateIsVisible();
      }
    }

    /// <summary>
    /// Docks <paramref name="item"/> here; it is selected when nothing is selected yet.
    /// </summary>
    internal void AddItem(AuxiliaryAreaItemImplementation item) {
      if (_DockedItems.ReadOnlyCollection.Contains(item))
        return;
      _DockedItems.Add(item);
      if (SelectedItem == null)
        SelectedItem = item;
    }

    /// <summary>
    /// Removes <paramref name="item"/>; when it was selected, the first remaining item is selected.
    /// </summary>
    internal void RemoveItem(AuxiliaryAreaItemImplementation item) {
      if (!_DockedItems.Remove(item))
        return;
      if (ReferenceEquals(SelectedItem, item))
        SelectedItem = _DockedItems.ReadOnlyCollection.Count != 0 ? _DockedItems.ReadOnlyCollection[0] : null;
    }

    internal void ClearItems() {
      _DockedItems.Clear();
      SelectedItem = null;
    }

    /// <summary>
    /// Holds back the collection's change events until the returned object is disposed.
    /// </summary>
    internal IDisposable DeferEvents() => _DockedItems.DeferEvents();

    #region INotifyPropertyChanged Members

    /// <inheritdoc/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    internal void OnPropertyChanged(string? propertyName) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged Members
  }
}
