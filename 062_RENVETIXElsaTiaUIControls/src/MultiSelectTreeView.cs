using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WinForms = System.Windows.Forms;

namespace RENVETIX.ElsaTia.UI.Controls;

/// <summary>
/// Provides a tree view control which supports multi-selection, enables drag-operations, etc.
/// </summary>
public partial class MultiSelectTreeView : TreeView, MultiSelectTreeView.ITreeViewItemContainer, Internals.IMultiSelectTreeViewItemIndentationParent
{
    /// <summary>
    /// Initialize the <see cref="MultiSelectTreeView"/> class.
    /// </summary>
    public MultiSelectTreeView()
    {
        // Do nothing.
    }

    /// <inheritdoc />
    protected override bool IsItemItsOwnContainerOverride(object item) => item is MultiSelectTreeViewItem;

    /// <inheritdoc />
    protected override DependencyObject GetContainerForItemOverride() => new MultiSelectTreeViewItem();

    /// <inheritdoc />
    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        // Let the base TreeViewItem setup run first, so the container is fully prepared before the
        // model is attached and the selection state is restored.
        base.PrepareContainerForItemOverride(element, item);
        var treeViewItem = (MultiSelectTreeViewItem)element;
        treeViewItem.Model = item as IMultiSelectTreeViewItem;

        // Containers get recycled under virtualization, so a freshly prepared container has to
        // take its highlight from SelectedItemPaths. A null parent here means the path is built as
        // a direct child of the root.
        UpdateItemSelection(null, treeViewItem, treeViewItem.Model);
    }

    /// <inheritdoc />
    protected override void ClearContainerForItemOverride(DependencyObject element, object item)
    {
        base.ClearContainerForItemOverride(element, item);
        var treeViewItem = (MultiSelectTreeViewItem)element;
        // Reset the mirrored flag before the container is reused. Otherwise a recycled container
        // would show up as selected for whatever item it gets next.
        treeViewItem.SetValue(MultiSelectTreeViewItem.IsItemMultiSelectedProperty, false);
        treeViewItem.Model = null;
    }

    /// <summary>
    /// Event that is triggered whenever the multi-select selection is changed.
    /// </summary>
    public event EventHandler<MultiSelectionChangedEventArgs>? MultiSelectionChanged;

    /// <summary>
    /// Re-syncs the multi-select selection with the underlying set of items, removing any selected items that are no longer part of the tree.
    /// </summary>
    public void ValidateMultiSelection()
    {
        // If nothing is selected there is nothing to check, which also avoids materializing any
        // containers.
        if (SelectedItemPaths.Count == 0)
            return;

        // Remove any items whose container can no longer be found.
        var removedItems = SelectedItemPaths.Where(item => item.GetTreeViewItem(true) == null).ToArray();
        var changed = false;

        // Clear items one at a time so the anchor is dropped when it points at a removed item. The
        // event fires at most once, after the loop.
        foreach (var item in removedItems)
            changed |= MultiSelectItemWorker(item, SelectionType.ClearItem, null, updateAnchor: true);

        if (changed)
            OnMultiSelectionChanged();
    }

    /// <summary>
    /// Handles the scenario where a <see cref="MultiSelectTreeViewItem"/> got the focus, but wasn't part of the multi-select selection and no other <see cref="MultiSelectTreeViewItem"/> was selected prior to that.
    /// This will select the given <paramref name="treeViewItem"/>.
    /// </summary>
    /// <param name="treeViewItem">The item that got the focus.</param>
    /// <param name="e">Event data.</param>
    internal void OnTreeViewItemGotFocus(MultiSelectTreeViewItem treeViewItem, RoutedEventArgs e)
    {
        // An item with no model is a placeholder and has no path, so it can never be selected.
        if (treeViewItem.Model is null)
            return;

        // If the item is already selected, focusing it must not collapse a multi-selection down to
        // this one item.
        if (treeViewItem.IsItemMultiSelected)
            return;

        // If the mouse buttons are down, don't do anything.
        // Selection based on the mouse will be handled by the _OnTreeViewItemMouseDown_ event and friends.
        if (Mouse.RightButton == MouseButtonState.Pressed)
            return;

        // Mouse presses are handled by OnTreeViewItemMouseDown, so this focus path only handles
        // keyboard or programmatic focus.
        if (Mouse.LeftButton == MouseButtonState.Pressed)
            return;

        // mayDefer is false because there is no mouse-up coming that could complete a deferred
        // selection.
        MultiSelectItem(treeViewItem, GetSelectionType(mayDefer: false));
    }

    /// <summary>
    /// Event handler for the _MouseDown_ event for a <see cref="MultiSelectTreeViewItem"/>.
    /// </summary>
    /// <param name="treeViewItem">The item that generated the event.</param>
    /// <param name="mouseButton">The mouse button that was pressed.</param>
    /// <param name="itemRelativePosition">The point where the mouse was pressed relative to <paramref name="treeViewItem"/>.</param>
    /// <param name="e">Event data.</param>
    internal void OnTreeViewItemMouseDown(MultiSelectTreeViewItem treeViewItem, MouseButton mouseButton, Point itemRelativePosition, MouseButtonEventArgs e)
    {
        // Only the left button can start a drag, so capture is only taken for the left button.
        if (mouseButton == MouseButton.Left)
            StartTrackingMouse(e);

        // Tracking starts before the click is handled, so a deferred selection set up during the
        // click is already backed by mouse capture.
        OnTreeViewItemClicked(treeViewItem, mouseButton, itemRelativePosition);
    }

    /// <summary>
    /// Event handler for the _MouseUp_ event for a <see cref="MultiSelectTreeViewItem"/>.
    /// </summary>
    /// <param name="treeViewItem">The item that generated the event.</param>
    /// <param name="mouseButton">The mouse button that was pressed.</param>
    /// <param name="itemRelativePosition">The point where the mouse was pressed relative to <paramref name="treeViewItem"/>.</param>
    internal void OnTreeViewItemMouseUp(MultiSelectTreeViewItem treeViewItem, MouseButton mouseButton, Point itemRelativePosition)
    {
        // Convert the position to tree coordinates, because DeferredSelectionInformation stored
        // its mouse-down point relative to the tree.
        DeferredSelection?.OnMouseUp(this, mouseButton, treeViewItem.TranslatePoint(itemRelativePosition, this));

        // Release capture only when it was taken for drag tracking, so capture held for some other
        // reason is left alone.
        if (mouseButton == MouseButton.Left && TrackMouse && IsMouseCaptured)
            ReleaseMouseCapture();
    }

    /// <summary>
    /// Handles user clicks on a <see cref="MultiSelectTreeViewItem"/>.
    /// </summary>
    /// <param name="treeViewItem">The item that was clicked.</param>
    /// <param name="mouseButton">The mouse button that was pressed.</param>
    /// <param name="itemRelativePosition">The point where the mouse was pressed relative to <paramref name="treeViewItem"/>.</param>
    internal void OnTreeViewItemClicked(MultiSelectTreeViewItem treeViewItem, MouseButton mouseButton, Point itemRelativePosition)
    {
        // We're dealing with a placeholder item.
        if (treeViewItem.Model is null)
            return;

        // The deferral info is only used by the deferrable selection types. The other types ignore
        // it, apart from the path being stored in it.
        var mayDefer = new DeferredSelectionInformation(mouseButton, treeViewItem.TranslatePoint(itemRelativePosition, this));

        if (mouseButton == MouseButton.Left)
        {
            // A plain left click on an item that is part of a multi-selection is deferred until
            // mouse-up. That way the user can press on the selection and drag all of it without
            // collapsing it first.
            MultiSelectItem(treeViewItem, GetSelectionType(mayDefer: true), mayDefer);
        }
        else
        {
            // This branch is for right and middle clicks. With Ctrl or Shift held the intent is
            // unclear, so the selection is left unchanged.
            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == 0) // Otherwise we don't really know what to expect.
            {
                // Right-clicking inside an existing selection keeps the whole selection, for
                // example for a context menu. Only the anchor moves to the clicked item.
                if (treeViewItem.IsItemMultiSelected)
                {
                    AnchorItem = SelectedItemPath.GetPath(this, treeViewItem);
                    return;
                }

                // Right-clicking outside the selection replaces it with the clicked item. It can
                // still be deferred through the same rules as a left click.
                MultiSelectItem(treeViewItem, SelectionType.SelectItemDeferrable, mayDefer);
            }
        }
    }

    /// <summary>
    /// Event that is triggered whenever a mouse drag is initiated.
    /// </summary>
    public event EventHandler<BeginDragEventArgs>? BeginDrag;

    /// <summary>
    /// The <see cref="DependencyProperty"/> that backs the <see cref="AllowDrag"/> property.
    /// </summary>
    public static readonly DependencyProperty AllowDragProperty = DependencyProperty.Register(
        name: "AllowDrag", propertyType: typeof(bool), ownerType: typeof(MultiSelectTreeView), typeMetadata: new PropertyMetadata(defaultValue: false));

    /// <summary>
    /// Gets/sets a flag defining whether the control will attempt to initiate a drag operation when the user is pressing the mouse down on a selected <see cref="MultiSelectTreeViewItem"/>.
    /// Defaults to <see langword="false"/>.
    /// </summary>
    public bool AllowDrag
    {
        // A drag starts only when this is true. Otherwise mouse moves are passed on without
        // starting a drag.
        get => (bool)GetValue(AllowDragProperty);
        set => SetValue(AllowDragProperty, value);
    }

#region Mouse Drag Tracking

    /// <summary>
    /// Sets mouse capturing to the current control, providing drag & drop functionality (actual reordering and the visual adorner that's displayed during drag operations).
    /// </summary>
    private void StartTrackingMouse(MouseButtonEventArgs e)
    {
        // Capture is requested for the subtree, so the item containers keep receiving their own
        // mouse events while the tree tracks the movement.
        if (e.ButtonState == MouseButtonState.Pressed)
        {
            Mouse.Capture(this, CaptureMode.SubTree);

            // Capture can be refused, for example while another element holds it. In that case
            // nothing is tracked.
            if (Mouse.Captured == this)
            {
                // Check the button state again after capturing. If the button is no longer down,
                // give up the capture that was just taken.
                if (e.ButtonState == MouseButtonState.Pressed)
                {
                    // Store the position in tree coordinates, because OnMouseMove compares against
                    // positions from e.GetPosition(this).
                    MouseDownPosition = e.GetPosition(this);
                    TrackMouse = true;
                    return;
                }

                // Reached only when capture succeeded but the button was no longer pressed, so
                // don't keep capture that nothing will release.
                ReleaseMouseCapture();
            }
        }
    }

    /// <inheritdoc />
    protected override void OnMouseMove(MouseEventArgs e)
    {
        // Both flags are needed. Tracking starts on every left press, but a drag is only raised
        // when AllowDrag is set.
        if (TrackMouse && AllowDrag)
        {
            var position = e.GetPosition(this);

            // Use the system drag thresholds on each axis. For example, with a 4-pixel minimum,
            // moving 5 pixels horizontally starts a drag and moving 3 pixels does not.
            if (Math.Abs(MouseDownPosition.X - position.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(MouseDownPosition.Y - position.Y) > SystemParameters.MinimumVerticalDragDistance)
            {
                // Drop the pending deferred selection so that releasing the button after a drag
                // doesn't collapse the dragged multi-selection.
                DeferredSelection = null;
                TrackMouse = false;
                // Clear TrackMouse before releasing capture. Releasing raises OnLostMouseCapture,
                // and by then the drag should already be out of the tracking state.
                ReleaseMouseCapture();

                // The args copy SelectedItemPaths, so later selection changes during the drag do
                // not change the set being dragged.
                BeginDrag?.Invoke(this, new BeginDragEventArgsImplementation(SelectedItemPaths));
            }
        }

        // Always call the base class, whether or not a drag started.
        base.OnMouseMove(e);
    }

    /// <inheritdoc />
    protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
    {
        // Or dragging is not possible when doubleclicking (must have been started by a single click just before).

        TrackMouse = false;
        // A double-click must not finish a deferred selection left pending by the first click.
        DeferredSelection = null;

        // Tracking state is reset before the base handler runs, so the base handler sees no
        // pending drag.
        base.OnMouseDoubleClick(e);
    }

    /// <inheritdoc />
    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
        // Release capture only when it was taken for drag tracking. OnLostMouseCapture then clears
        // the remaining state.
        if (TrackMouse && IsMouseCaptured)
            ReleaseMouseCapture();

        // The base class still handles the button-up after any capture is released.
        base.OnMouseLeftButtonUp(e);
    }

    /// <inheritdoc />
    protected override void OnLostMouseCapture(MouseEventArgs e)
    {
        // Losing capture for any reason, including by release, ends both drag tracking and any
        // pending deferred selection. A later mouse-up then has nothing to apply.
        TrackMouse = false;
        // Without capture, the mouse-up that completes a deferred selection may never reach the
        // tree, so the deferral is dropped.
        DeferredSelection = null;
        // The base class is called after the tracking state is cleared.
        base.OnLostMouseCapture(e);
    }

    /// <summary>
    /// Event handler for the _MouseDoubleClick_ event for a <see cref="MultiSelectTreeViewItem"/>.
    /// </summary>
    /// <param name="treeViewItem">The item that generated the event.</param>
    /// <param name="e">Event data.</param>
    internal void OnTreeViewItemMouseDoubleClick(MultiSelectTreeViewItem treeViewItem, MouseButtonEventArgs e)
    {
        // Or dragging is not possible when doubleclicking (must have been started by a single click just before).

        TrackMouse = false;
        // Same reset as OnMouseDoubleClick, for double-clicks raised by an item container instead
        // of the tree.
        DeferredSelection = null;
    }

    /// <summary>
    /// Whether the mouse is currently being tracked by <see cref="StartTrackingMouse"/> for a possible drag operation.
    /// </summary>
    private bool TrackMouse;

    /// <summary>
    /// For drag & drop, the current mouse position needs to be kept track of.
    /// </summary>
    private Point MouseDownPosition;

    /// <summary>
    /// A pending direct selection that is applied only if the same button is released without
    /// moving past the drag threshold.
    /// </summary>
    private class DeferredSelectionInformation
    {
        /// <summary>
        /// Stored in tree coordinates, to be compared with later positions in the same space.
        /// </summary>
        public readonly Point MouseDownPosition;
        /// <summary>
        /// Only a release of this same button completes the deferred selection.
        /// </summary>
        public readonly MouseButton Button;
        /// <summary>
        /// Filled in by MultiSelectItem after the object is constructed. It stays null for
        /// placeholder items, and then mouse-up changes nothing.
        /// </summary>
        public SelectedItemPath? Item;

        /// <summary>
        /// The position is expected in tree coordinates.
        /// </summary>
        public DeferredSelectionInformation(MouseButton button, Point mousePosition)
        {
            Button = button;
            MouseDownPosition = mousePosition;
        }

        /// <summary>
        /// Moving past the threshold cancels the deferral, so the press becomes a possible drag
        /// instead of a click.
        /// </summary>
        public void OnMouseMove(MultiSelectTreeView treeView, Point position)
        {
            // Once cancelled, the deferral can't come back, because the tree no longer holds a
            // reference to this object.
            if (IsWithinThreshold(position) == false)
                treeView.DeferredSelection = null;
        }

        /// <summary>
        /// Releasing the button within the threshold turns the deferred press into a
        /// SelectItemDirect on the stored item.
        /// </summary>
        public void OnMouseUp(MultiSelectTreeView treeView, MouseButton button, Point position)
        {
            // Releasing outside the threshold cancels the deferral, whichever button was released.
            if (IsWithinThreshold(position))
            {
                // Releasing a different button within the threshold keeps the deferral waiting for
                // its own button.
                if (Button == button)
                {
                    // updateAnchor is true, so the completed click also moves the range anchor to
                    // this item.
                    if (Item is not null && treeView.MultiSelectItemWorker(Item, SelectionType.SelectItemDirect, null, true))
                        treeView.OnMultiSelectionChanged();

                    // After completing, the deferral is discarded so a second mouse-up can't apply
                    // it again.
                    treeView.DeferredSelection = null;
                }
            }
            else
            {
                // The pointer moved too far, so the press counts as a drag attempt and no
                // selection is made.
                treeView.DeferredSelection = null;
            }
        }

        /// <summary>
        /// The limits are exclusive: a movement exactly equal to the system minimum already counts
        /// as leaving the threshold.
        /// </summary>
        private bool IsWithinThreshold(Point point)
        {
            // Both axes have to stay under their limits. OnMouseMove starts a drag only when a
            // limit is strictly exceeded, so a movement exactly at the limit cancels the deferral
            // without starting a drag.
            return Math.Abs(MouseDownPosition.X - point.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(MouseDownPosition.Y - point.Y) < SystemParameters.MinimumVerticalDragDistance;
        }
    }

#endregion

#region Multi-Select Handling

    /// <summary>
    /// The item at which range selections start.
    /// </summary>
    private SelectedItemPath? AnchorItem;

    /// <summary>
    /// Allows to specify a callback that gets to delay multi-selection events.
    /// This is to ensure that triggering a context menu doesn't remove the multi-selection from the tree(s).
    /// </summary>
    private DeferredSelectionInformation? DeferredSelection;

    /// <summary>
    /// Backs <see cref="ITreeViewItemContainer.IsMaterializingVirtualizedItem"/>.
    /// </summary>
    private bool IsMaterializingVirtualizedItem;

    /// <summary>
    /// Caches which items are multi-selected.
    /// This represents the authoritative source for tree selection -- it's mirrored in the MultiSelectTreeViewItem class as a dependency property and should be kept in this sync at all times.
    /// </summary>
    private readonly HashSet<SelectedItemPath> SelectedItemPaths = new HashSet<SelectedItemPath>(EqualityComparer<SelectedItemPathBase>.Default);

    /// <summary>
    /// Multi-select operation types.
    /// </summary>
    internal enum SelectionType
    {
        /// <summary>
        /// Removing all selected items.
        /// </summary>
        ClearSelection = 0,

        /// <summary>
        /// Clearing all selected items and selecting the item provided as an argument.
        /// </summary>
        SelectItemDirect = 1,

        /// <summary>
        /// Performs a direct selection, but may defer it until the mouse button is released without dragging.
        /// </summary>
        SelectItemDeferrable = 2,

        /// <summary>
        /// Clears selection for the item provided as an argument.
        /// </summary>
        ClearItem = 3,

        /// <summary>
        /// Toggling selection for the item provided as an argument (Ctrl + mouse click logic).
        /// </summary>
        ToggleItem = 4,

        /// <summary>
        /// Shift + mouse click selection range; will also remove any other selected items outside
        /// of the selected range.
        /// </summary>
        SelectRangeDiscard = 5,

        /// <summary>
        /// Ctrl + Shift + mouse click selection range; retains existing selection
        /// and selects the range from the anchor to the selected item.
        /// </summary>
        SelectRangePreserve = 6,
    }

    /// <summary>
    /// Arguments for the <see cref="MultiSelectTreeView.MultiSelectionChanged"/> event.
    /// </summary>
    public class MultiSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectionChangedEventArgs"/> class.
        /// </summary>
        /// <param name="selectedItems">The set of selected items.</param>
        internal MultiSelectionChangedEventArgs(IEnumerable<IMultiSelectTreeViewItem> selectedItems)
        {
            // The event always carries a sequence, though it may be empty after ClearSelection.
            Contract.RequiresNotNull(selectedItems, nameof(selectedItems));

            // The sequence is a lazy projection over the live set, so enumerating it after later
            // selection changes shows the newer state.
            SelectedItems = selectedItems;
        }

        /// <summary>
        /// Gets the set of items that are multi-selected at the time the event is fired.
        /// </summary>
        public IEnumerable<IMultiSelectTreeViewItem> SelectedItems { get; }
    }

    /// <summary>
    /// Base type for <see cref="BeginDrag"/> event data.
    /// </summary>
    /// <remarks>
    /// This is a class instead of an opaque interface to guarantee extensibility internally.
    /// </remarks>
    public abstract class BeginDragEventArgs : EventArgs
    {
        /// <summary>
        /// The set of items that are being dragged.
        /// </summary>
        public abstract IEnumerable<IMultiSelectTreeViewItem> SelectedItems { get; }

        /// <summary>
        /// Constructs a drag image for the given <paramref name="item"/>.
        /// </summary>
        /// <param name="item">The item being dragged.</param>
        /// <returns>A visual to be used as drag-preview for the item being dragged.</returns>
        public FrameworkElement? GetDragImageVisual(IMultiSelectTreeViewItem item) => GetDragImageVisual(item, out _);

        /// <summary>
        /// Constructs a drag image for the given <paramref name="item"/>.
        /// </summary>
        /// <param name="item">The item being dragged.</param>
        /// <param name="viewBox">The view portion that's being captured within the returned visual.</param>
        /// <returns>A visual to be used as drag-preview for the item being dragged.</returns>
        public abstract FrameworkElement? GetDragImageVisual(IMultiSelectTreeViewItem item, out Rect viewBox);
    }

    /// <summary>
    /// Base class for nodes used by <see cref="SelectedItemPath"/>.
    /// Exists to implement root node functionality.
    /// </summary>
    private abstract class SelectedItemPathBase : IEquatable<SelectedItemPathBase>
    {
        /// <inheritdoc />
        public abstract bool Equals(SelectedItemPathBase? other);

        /// <inheritdoc />
        public override bool Equals(object? obj) => obj is SelectedItemPathBase other && Equals(other);

        /// <inheritdoc />
        public abstract override int GetHashCode();

        /// <summary>
        /// Compares two instances of <see cref="SelectedItemPathBase"/> for equality.
        /// </summary>
        /// <param name="left">The first instance.</param>
        /// <param name="right">The second instance.</param>
        /// <returns><see langword="true"/> if the two instances are equal, otherwise <see langword="false"/>.</returns>
        public static bool operator ==(SelectedItemPathBase? left, SelectedItemPathBase? right)
        {
            // Use pattern checks here so the null tests don't call back into this operator and
            // recurse.
            var leftIsNull = left is null;
            var rightIsNull = right is null;

            if (leftIsNull && rightIsNull)
                return true;

            if (leftIsNull || rightIsNull)
                return false;

            // Equality is structural. The same model under the same chain of parents is one entry,
            // even when built from separate instances.
            return left!.Equals(right);
        }

        /// <summary>
        /// Compares two instances of <see cref="SelectedItemPathBase"/> for equality.
        /// </summary>
        /// <param name="left">The first instance.</param>
        /// <param name="right">The second instance.</param>
        /// <returns><see langword="true"/> if the two instances are equal, otherwise <see langword="false"/>.</returns>
        public static bool operator !=(SelectedItemPathBase? left, SelectedItemPathBase? right) => (left == right) == false;

        /// <summary>
        /// Determines whether the node is a descendant of the specified ancestor.
        /// </summary>
        /// <param name="ancestor">The ancestor to test against.</param>
        /// <returns><see langword="true"/> if this node is a descendant of the specified ancestor, <see langword="false"/> otherwise.</returns>
        public bool IsDescendantOf(SelectedItemPathBase ancestor)
        {
            // This is the reverse of IsAncestorOf and uses the same structural equality.
            Contract.RequiresNotNull(ancestor, nameof(ancestor));

            return ancestor.IsAncestorOf(this);
        }

        /// <summary>
        /// Determines whether the node is an ancestor of the specified descendant.
        /// </summary>
        /// <param name="descendant">The descendant to test against.</param>
        /// <returns><see langword="true"/> if this node is an ancestor of the specified descendant, <see langword="false"/> otherwise.</returns>
        public bool IsAncestorOf(SelectedItemPathBase descendant)
        {
            // A root descendant has no parent, so it has no ancestors and false is returned.
            Contract.RequiresNotNull(descendant, nameof(descendant));

            // Start at the parent, so a node is never its own ancestor.
            var cur = (descendant as SelectedItemPath)?.Parent;

            // Walk up the parents until the root, which isn't a SelectedItemPath and so ends the
            // loop.
            while (cur is not null)
            {
                // Structural equality, so paths built separately but identical still match.
                if (cur.Equals(this))
                    return true;

                // The root has no Parent member, so the cast yields null and the loop stops.
                cur = (cur as SelectedItemPath)?.Parent;
            }

            // No ancestor matched, including when the descendant is a root.
            return false;
        }

        /// <summary>
        /// Gets the item container that represents the given <paramref name="model"/> parented by this node.
        /// </summary>
        /// <param name="model">The view model being looked up.</param>
        /// <param name="materializeVirtualized">Whether to materialize the container if it is inside a virtualized branch of the tree.</param>
        /// <returns>The item container representing the <paramref name="model"/> parented by this node.</returns>
        public abstract MultiSelectTreeViewItem? GetContainer(IMultiSelectTreeViewItem model, bool materializeVirtualized);

        /// <summary>
        /// Gets the <see cref="ITreeViewItemContainer"/> that can be used to query for the children of this node.
        /// </summary>
        /// <returns>The aforementioned <see cref="ITreeViewItemContainer"/>.</returns>
        public abstract ITreeViewItemContainer? AsTreeViewItemContainer(bool materializeVirtualized);
    }

    /// <summary>
    /// Specifies a path to an item in the control.
    /// This supports uniquely identifying items given their heirarchy.
    /// </summary>
    private class SelectedItemPath : SelectedItemPathBase
    {
        /// <summary>
        /// Builds a node for the given item, with a parent in the selection tree.
        /// </summary>
        /// <param name="treeView">The multi-select tree view that's querying for the item path.</param>
        /// <param name="item">The item being queried.</param>
        public static SelectedItemPath? GetPath(MultiSelectTreeView treeView, MultiSelectTreeViewItem item)
        {
            // Placeholder containers without a model can't be addressed by a path.
            if (item.Model is null)
                return null;

            // The parent chain is built from containers. The overload that takes a model walks the
            // model parents instead, and both are expected to give equal paths.
            return new SelectedItemPath(GetParent(treeView, item.ParentTreeViewItem), item.Model);
        }

        /// <summary>
        /// Builds the parent node for a <see cref="SelectedItemPath"/>.
        /// </summary>
        /// <param name="treeView">The multi-select tree view that's querying for the item path.</param>
        /// <param name="parentItem">The parent tree view item container.</param>
        internal static SelectedItemPathBase GetParent(MultiSelectTreeView treeView, MultiSelectTreeViewItem? parentItem)
        {
            // A container with no parent item sits directly under the tree, so the chain ends at
            // the root node.
            if (parentItem is null)
                return new SelectedItemPathRoot(treeView);

            // Ancestor containers are assumed to always have a model. A placeholder can't have
            // children.
            return new SelectedItemPath(GetParent(treeView, parentItem.ParentTreeViewItem), parentItem.Model!);
        }

        /// <summary>
        /// Builds a node for the given item, with a parent in the selection tree.
        /// </summary>
        /// <param name="treeView">The multi-select tree view that's querying for the item path.</param>
        /// <param name="model">The item being queried.</param>
        public static SelectedItemPath? GetPath(MultiSelectTreeView treeView, IMultiSelectTreeViewItem? model)
        {
            // A null model gives no path, so callers can chain with ?. to skip it.
            if (model is null)
                return null;

            // Builds the path from the model's own Parent chain, without needing any containers to
            // exist.
            return new SelectedItemPath(GetParent(treeView, model.Parent), model);
        }

        /// <summary>
        /// Builds the parent node for a <see cref="SelectedItemPath"/>.
        /// </summary>
        /// <param name="treeView">The multi-select tree view that's querying for the item path.</param>
        /// <param name="parentModel">The view mode for the parent item.</param>
        internal static SelectedItemPathBase GetParent(MultiSelectTreeView treeView, IMultiSelectTreeViewItem? parentModel)
        {
            // A model with no parent is a top-level item, so its parent is the root.
            if (parentModel is null)
                return new SelectedItemPathRoot(treeView);

            // The recursion goes as deep as the model hierarchy.
            return new SelectedItemPath(GetParent(treeView, parentModel.Parent), parentModel);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedItemPath"/> class.
        /// </summary>
        /// <param name="parent">The parent of <paramref name="model"/>, in the sense of the multi-select tree.</param>
        /// <param name="model">The view model being represented by the current instance.</param>
        internal SelectedItemPath(SelectedItemPathBase parent, IMultiSelectTreeViewItem model)
        {
            // The parent is required. Even a top-level item points to a SelectedItemPathRoot, so
            // Parent is never null here.
            Parent = parent;
            // Paths are immutable after construction, which keeps them usable as HashSet keys.
            Model = model;
        }

        /// <inheritdoc/>
        public override bool Equals(SelectedItemPathBase? other)
        {
            // A root never equals an item path, even for the same tree.
            if (other is not SelectedItemPath otherItem)
                return false;

            // Models are compared by reference through ==. Parents are compared recursively, so
            // two equal paths must match all the way up to the same tree.
            return Model == otherItem.Model && EqualityComparer<SelectedItemPathBase>.Default.Equals(Parent, otherItem.Parent);
        }

        /// <inheritdoc />
        public override int GetHashCode() => Parent.GetHashCode() ^ Model.GetHashCode();

        /// <summary>
        /// Gets the parent item of this item, in the sense of the multi-select tree view.
        /// </summary>
        public readonly SelectedItemPathBase Parent;

        /// <summary>
        /// Gets the view model being represented by this instance.
        /// </summary>
        public readonly IMultiSelectTreeViewItem Model;

        /// <inheritdoc />
        public override MultiSelectTreeViewItem? GetContainer(IMultiSelectTreeViewItem model, bool materializeVirtualized)
        {
            // Resolve this node's own container first, then search its children. A miss at any
            // level returns null.
            var container = Parent.GetContainer(Model, materializeVirtualized);
            // With materializeVirtualized set, each level can produce its container even when it
            // is scrolled out of view.
            return container is null ? null : ContainerHelpers.GetContainerForItem(container, model, materializeVirtualized);
        }

        /// <inheritdoc />
        public override ITreeViewItemContainer? AsTreeViewItemContainer(bool materializeVirtualized) => GetTreeViewItem(materializeVirtualized);

        /// <summary>
        /// Gets the <see cref="MultiSelectTreeViewItem"/> instance represented by this <see cref="SelectedItemPath"/>.
        /// </summary>
        /// <param name="materializeVirtualized">Specify <see langword="true"/> to generate the <see cref="MultiSelectTreeViewItem"/> if required. Specify <see langword="false"/> to return <see langword="null"/> in such instances.</param>
        /// <returns>The <see cref="MultiSelectTreeViewItem"/> object represented by this instance of <see cref="SelectedItemPath"/>, or <see langword="null"/> if retrieving this value failed.</returns>
        /// <remarks>If <paramref name="materializeVirtualized"/> is <see langword="false"/> this method will return <see langword="null"/> for virtualized <see cref="SelectedItemPath"/> branches. In such scenarios, choose to either prevent tree virtualization, or to call this method with <paramref name="materializeVirtualized"/> set to <see langword="true"/>.</remarks>
        public MultiSelectTreeViewItem? GetTreeViewItem(bool materializeVirtualized) => Parent.GetContainer(Model, materializeVirtualized);

        /// <summary>
        /// Sets selection state for the given item.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <remarks>If the container for the item is not present at the time the function is invoked, nothing is changed on the container.</remarks>
        public void SetItemSelection(bool value) => GetTreeViewItem(materializeVirtualized: false)?.SetValue(MultiSelectTreeViewItem.IsItemMultiSelectedProperty, value);

        /// <summary>
        /// Gets a string representation of the current instance.
        /// </summary>
        /// <returns>A string representation for the current instance.</returns>
        public override string ToString() => $"{Parent}{"/".NlsNeutral()}{Model}";
    }

    /// <summary>
    /// Captures the root of the hierarchy.
    /// </summary>
    private class SelectedItemPathRoot : SelectedItemPathBase
    {
        /// <summary>
        /// The <see cref="MultiSelectTreeView"/> instance being represented.
        /// </summary>
        private readonly MultiSelectTreeView TreeView;

        /// <summary>
        /// Initializes an instance of the <see cref="SelectedItemPathRoot"/> class.
        /// </summary>
        /// <param name="treeView">The <see cref="MultiSelectTreeView"/> instance being represented.</param>
        public SelectedItemPathRoot(MultiSelectTreeView treeView) => TreeView = treeView;

        /// <inheritdoc />
        public override bool Equals(SelectedItemPathBase? other)
        {
            // Only another root can equal a root.
            if (other is not SelectedItemPathRoot otherRoot)
                return false;

            // Roots match by tree instance, so paths from two trees are never equal even when they
            // hold the same models.
            return TreeView == otherRoot.TreeView;
        }

        /// <inheritdoc />
        public override int GetHashCode() => TreeView.GetHashCode();

        /// <inheritdoc />
        public override MultiSelectTreeViewItem? GetContainer(IMultiSelectTreeViewItem model, bool materializeVirtualized) => ContainerHelpers.GetContainerForItem(TreeView, model, materializeVirtualized);

        /// <inheritdoc />
        public override ITreeViewItemContainer? AsTreeViewItemContainer(bool materializeVirtualized) => TreeView;

        /// <summary>
        /// Gets a string representation of the current instance.
        /// </summary>
        /// <returns>A string representation for the current instance.</returns>
        public override string ToString() => ".".NlsNeutral();
    }

    /// <summary>
    /// Implementation of <see cref="BeginDragEventArgs"/>.
    /// </summary>
    /// <remarks>See <see cref="BeginDragEventArgs"/> for why this is a class.</remarks>
    private sealed class BeginDragEventArgsImplementation : BeginDragEventArgs
    {
        /// <summary>
        /// The paths of the items being dragged.
        /// </summary>
        private readonly HashSet<SelectedItemPath> SelectedItemPaths;

        /// <summary>
        /// Initializes a new instance of the <see cref="BeginDragEventArgsImplementation"/> class.
        /// </summary>
        /// <param name="selectedItemPaths">The set of <see cref="MultiSelectTreeView.SelectedItemPath"/> items for which the drag event is fired.</param>
        public BeginDragEventArgsImplementation(HashSet<SelectedItemPath> selectedItemPaths) => SelectedItemPaths = new HashSet<SelectedItemPath>(selectedItemPaths);

        /// <inheritdoc />
        public override IEnumerable<IMultiSelectTreeViewItem> SelectedItems => SelectedItemPaths.Select(path => path.Model);

        /// <inheritdoc />
        public override FrameworkElement? GetDragImageVisual(IMultiSelectTreeViewItem item, out Rect viewBox)
        {
            // Only items that were part of this drag can be asked for a preview.
            Contract.RequiresNotNull(item, nameof(item));

            // Models are matched by reference to find the copied path.
            var matchingItem = SelectedItemPaths.FirstOrDefault(p => p.Model == item);

            // An unknown item is reported as out of range instead of returning null, which is kept
            // for items without a container.
            if (matchingItem is null)
                throw new ArgumentOutOfRangeException(nameof(item));

            // An empty rectangle means the whole visual is used, with no cropping.
            viewBox = default;

            // The dragged item may be scrolled out of view, so its container is materialized.
            var treeViewItem = matchingItem.GetTreeViewItem(true);

            if (treeViewItem is null)
                return null;

            // clipWidth is in the same units as ActualWidth, and only the part to its right gets
            // cropped.
            var drag = treeViewItem.GetDragImageVisual(out var clipWidth);

            if (drag is null)
                return null;

            // Assumption: The drag size is retrieved from the total visible `ActualWidth`
            // if the `ActualWidth` if the drag visual differs from what we know we want to view
            // then we crop it accordingly (displaying only the portion that is visually rendered
            // to the user at the moment).

            var actualWidth = drag.ActualWidth;

            // Crop only when the visual is wider than clipWidth, which also guards the division
            // against a zero width.
            if (clipWidth < actualWidth)
            {
                // The viewBox is relative, 0 to 1. With clipWidth 30 and ActualWidth 120 the
                // offset is 0.25, so the box is x=0.25 and width=0.75, the right three quarters of
                // the visual.
                var clipOffset = clipWidth / actualWidth;

                viewBox = new Rect(
                    x: clipOffset,
                    y: 0, 
                    width: 1 - clipOffset,
                    height: 1);
            }

            // Returned even when not cropped, in which case viewBox stays empty.
            return drag;
        }
    }

    /// <summary>
    /// Parameters to <see cref="MultiSelectTreeView.IterateItemRange"/>.
    /// </summary>
    private class IterateItemRangeParameters
    {
        /// <summary>
        /// One end of the range. Iteration starts from whichever end is met first in tree order.
        /// </summary>
        public readonly SelectedItemPath Item1;
        public readonly SelectedItemPath? Item2;
        /// <summary>
        /// Set once the first end is reached. From then on every visited item is passed to the
        /// callback.
        /// </summary>
        public bool InRange;
        /// <summary>
        /// Set at the second end, or at once when both ends are the same item, to stop all
        /// recursion.
        /// </summary>
        public bool IsDone;

        public IterateItemRangeParameters(SelectedItemPath item1, SelectedItemPath? item2)
        {
            Contract.RequiresNotNull(item1, nameof(item1));

            Item1 = item1;
            // A missing anchor makes the range a single item, which both ends then point to.
            Item2 = item2 ?? item1;
        }
    }

    /// <summary>
    /// Applies the desired selection state to the specified item.
    /// </summary>
    /// <param name="item">The item to be selected.</param>
    /// <param name="selectionType">The type of multi-select operation to perform.</param>
    /// <param name="deferredSelectionInformation">Deferred selection information, if the <paramref name="selectionType"/> is <see cref="SelectionType.SelectItemDeferrable"/>.</param>
    /// <param name="updateAnchor">Specifies whether to update the selection anchor.</param>
    private void MultiSelectItem(MultiSelectTreeViewItem item, SelectionType selectionType, DeferredSelectionInformation? deferredSelectionInformation = null, bool? updateAnchor = null)
    {
        // A null path only happens for ClearSelection, which works without an item.
        SelectedItemPath? path = null;

        if (selectionType != SelectionType.ClearSelection)
        {
            // The path comes from the container's parents, so it matches the paths stored by
            // earlier selections of the same item.
            path = SelectedItemPath.GetPath(this, item);

            // Placeholder items without a model are ignored instead of clearing the selection.
            if (path is null)
                return;
        }

        // Store the path before the worker runs, because SelectItemDeferrable may save this same
        // object as DeferredSelection.
        if (deferredSelectionInformation is not null)
            deferredSelectionInformation.Item = path;

        // The null-forgiving operator is only safe because ClearSelection, the one case where path
        // stays null, never reads item.
        if (MultiSelectItemWorker(path!, selectionType, deferredSelectionInformation, updateAnchor))
            OnMultiSelectionChanged();
    }

    /// <summary>
    /// Applies the desired selection state to the specified item.
    /// </summary>
    /// <param name="item">The item to be selected.</param>
    /// <param name="selectionType">The type of multi-select operation to perform.</param>
    /// <param name="deferredSelectionInformation">Deferred selection information, if the <paramref name="selectionType"/> is <see cref="SelectionType.SelectItemDeferrable"/>.</param>
    /// <param name="updateAnchor">Specifies whether to update the selection anchor.</param>
    private bool MultiSelectItemWorker(SelectedItemPath item, SelectionType selectionType, DeferredSelectionInformation? deferredSelectionInformation, bool? updateAnchor)
    {
        // Each case sets or ORs this, so the event fires only for real changes, with ToggleItem
        // always counting as a change.
        bool hadChanges = false;

        switch (selectionType)
        {
            case SelectionType.ClearSelection:
            {
                // Iterate over a copy, so the set stays intact while the containers are updated.
                foreach (var selectedItem in SelectedItemPaths.ToArray())
                    selectedItem.SetItemSelection(false);

                // Read the count before Clear, otherwise it would always be zero.
                hadChanges = SelectedItemPaths.Count != 0;
                SelectedItemPaths.Clear();

                // Only an explicit true clears the anchor. Null keeps it here, unlike the select
                // cases.
                if (updateAnchor == true)
                    AnchorItem = null;

                break;
            }
            case SelectionType.SelectItemDeferrable:
            {
                // Deferring needs the mouse-down information, so this case may only be reached
                // from a click.
                Contract.RequiresNotNull(deferredSelectionInformation, nameof(deferredSelectionInformation));

                // Defer only when the item is part of a selection of two or more. A press on a
                // single selected item, or on an unselected one, selects it straight away.
                if (SelectedItemPaths.Count >= 2 && SelectedItemPaths.Contains(item))
                    DeferredSelection = deferredSelectionInformation;
                else
                    return MultiSelectItemWorker(item, SelectionType.SelectItemDirect, null, updateAnchor);

                // A deferred press changes nothing yet, so it reports no change.
                break;
            }
            case SelectionType.SelectItemDirect:
            {
                // Iterate over a copy, so the set isn't changed while it is being read.
                foreach (var selectedItem in SelectedItemPaths.ToArray())
                {
                    // Leave the target's own highlight on, so it doesn't flicker when it was
                    // already selected.
                    if (selectedItem != item)
                    {
                        hadChanges = true;
                        selectedItem.SetItemSelection(false);
                    }
                }

                // Clear, then add, leaves exactly one item. A change is reported when something
                // else was dropped or the item is new.
                SelectedItemPaths.Clear();
                hadChanges |= SelectedItemPaths.Add(item);

                // Null counts as yes here. Only an explicit false leaves the anchor where it is.
                if (updateAnchor != false)
                    AnchorItem = item;

                // Set the container flag last. It may be null under virtualization, and
                // PrepareContainerForItemOverride restores it later from the set.
                item.SetItemSelection(true);
                break;
            }
            case SelectionType.ClearItem:
            {
                // Clearing an item that isn't selected reports no change.
                hadChanges = SelectedItemPaths.Remove(item);

                // The anchor is dropped only when it is the cleared item, and null allows it.
                if (updateAnchor != false && AnchorItem == item)
                    AnchorItem = null;

                // The container is updated even when nothing changed, which has no effect.
                item.SetItemSelection(false);
                break;
            }
            case SelectionType.ToggleItem:
            {
                // Toggling off needs an explicit true before it drops the anchor. Toggling on
                // moves the anchor unless updateAnchor is false.
                if (SelectedItemPaths.Contains(item))
                {
                    SelectedItemPaths.Remove(item);

                    if (updateAnchor == true && AnchorItem == item)
                        AnchorItem = null;

                    item.SetItemSelection(false);
                }
                else
                {
                    // A toggled-on item becomes the anchor for a following Shift range.
                    SelectedItemPaths.Add(item);

                    if (updateAnchor != false)
                        AnchorItem = item;

                    item.SetItemSelection(true);
                }

                // A toggle always changes membership, so this case always reports a change.
                hadChanges = true;
                break;
            }
            case SelectionType.SelectRangeDiscard:
            {
                // Start with everything, then remove each item met in the range. What is left is
                // the selection outside the range.
                var toRemove = new HashSet<SelectedItemPath>(SelectedItemPaths);

                // Range from the anchor to the clicked item. With no anchor only the clicked item
                // is selected, and every other item is then dropped.
                IterateItemRange(item, AnchorItem, pair =>
                {
                    hadChanges |= SelectedItemPaths.Add(pair.Key);
                    // Set the flag directly on the materialized container from the traversal,
                    // without looking up the path again.
                    pair.Value.SetValue(MultiSelectTreeViewItem.IsItemMultiSelectedProperty, true);
                    toRemove.Remove(pair.Key);
                });

                // These items are outside the range. The anchor stays unless it is one of them.
                foreach (var selectedItem in toRemove)
                {
                    hadChanges |= SelectedItemPaths.Remove(selectedItem);

                    // Normally the anchor is inside the range. It can only end up here if it
                    // couldn't be reached, for example when hidden.
                    if (AnchorItem == selectedItem)
                        AnchorItem = null;

                    selectedItem.SetItemSelection(false);
                }

                break;
            }
            // Ctrl+Shift adds the range to what is already selected and removes nothing.
            case SelectionType.SelectRangePreserve:
            {
                // The anchor stays where it is, so repeated Ctrl+Shift clicks all extend from the
                // same start.
                IterateItemRange(item, AnchorItem, pair =>
                {
                    hadChanges |= SelectedItemPaths.Add(pair.Key);
                    pair.Value.SetValue(MultiSelectTreeViewItem.IsItemMultiSelectedProperty, true);
                });

                break;
            }
        }
        return hadChanges;
    }

    /// <summary>
    /// Translates keyboard modifiers like Ctrl, Shift, etc, to a proper multi-select operation.
    /// </summary>
    /// <param name="mayDefer">Flags whether the multi-select operation must be immediate or may be deferred.</param>
    private static SelectionType GetSelectionType(bool mayDefer)
    {
        // HasFlag needs both flags, so this check has to come before the Shift-only and Ctrl-only
        // checks.
        if (Keyboard.Modifiers.HasFlag(ModifierKeys.Shift | ModifierKeys.Control))
            return SelectionType.SelectRangePreserve;

        // Shift alone replaces the selection with the range.
        if (Keyboard.Modifiers.HasFlag(ModifierKeys.Shift))
            return SelectionType.SelectRangeDiscard;

        // Ctrl alone toggles a single item.
        if (Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
            return SelectionType.ToggleItem;

        // With no modifiers, a mouse click may defer while keyboard focus selects at once.
        if (mayDefer)
            return SelectionType.SelectItemDeferrable;

        return SelectionType.SelectItemDirect;
    }

    /// <inheritdoc />
    protected override void OnPreviewMouseMove(MouseEventArgs e)
    {
        // Preview runs before the children's handlers, so a deferral is cancelled however the
        // movement is routed.
        base.OnPreviewMouseMove(e);
        DeferredSelection?.OnMouseMove(this, e.GetPosition(this));
    }

    /// <summary>
    /// Fire <see cref="MultiSelectionChanged"/> event.
    /// </summary>
    private void OnMultiSelectionChanged()
        => MultiSelectionChanged?.Invoke(this, new MultiSelectionChangedEventArgs(SelectedItemPaths.Select(item => item.Model)));

    /// <summary>
    /// Updates the item selection state of the given <paramref name="item"/>.
    /// </summary>
    /// <param name="parent">The item parent.</param>
    /// <param name="item">View item container.</param>
    /// <param name="model">The view model associated with the <paramref name="item"/> container.</param>
    internal void UpdateItemSelection(MultiSelectTreeViewItem? parent, MultiSelectTreeViewItem item, IMultiSelectTreeViewItem? model)
    {
        // Placeholder containers are never marked as selected.
        if (model is null)
            return;

        // The path has to be built from the container parent the same way GetPath does, otherwise
        // the Contains lookup would miss.
        var path = new SelectedItemPath(SelectedItemPath.GetParent(this, parent), model);

        // Only sets the flag to true. ClearContainerForItemOverride already resets recycled
        // containers to false.
        if (SelectedItemPaths.Contains(path))
            item.SetValue(MultiSelectTreeViewItem.IsItemMultiSelectedProperty, true);
    }
#endregion

#region Internals
    /// <summary>
    /// Provides behavior for elements that support tree view behavior; Abstracts the <see cref="TreeView"/>.
    /// </summary>
    internal interface ITreeViewItemContainer
    {
        /// <summary>
        /// Gets the parent container for the current instance.
        /// </summary>
        ITreeViewItemContainer? Parent { get; }

        /// <summary>
        /// Gets the item container generator for this item container.
        /// </summary>
        ItemContainerGenerator ItemContainerGenerator { get; }

        /// <summary>
        /// Gets the items collection for this item container.
        /// </summary>
        ItemCollection Items { get; }

        /// <summary>
        /// Gets whether the this node is expanded.
        /// </summary>
        bool IsExpanded { get; }

        /// <summary>
        /// If not applied, applies the control template to the control.
        /// </summary>
        /// <remarks>It's here to allow generator manipulation, which requires the control to be templated.</remarks>
        bool ApplyTemplate();

        /// <summary>
        /// Updates the layout (as the templating is basically detoxed, we need to synchronously regenerate the data for the view to work with).
        /// </summary>
        void UpdateLayout();

        /// <summary>
        /// Gets the <see cref="ControlTemplate"/> instance associated with this item container.
        /// </summary>
        ControlTemplate? Template { get; }

        /// <summary>
        /// Items host reference.
        /// </summary>
        ItemsControl Self { get; }

        /// <summary>
        /// Used when a node that is virtualized (not in view) is queried for an item.
        /// Must be set prior to renewing the container.
        /// </summary>
        bool IsMaterializingVirtualizedItem { get; set; }
    }

    /// <summary>
    /// Provides <see cref="ITreeViewItemContainer"/> services for <see cref="MultiSelectTreeView"/>.
    /// </summary>
    bool ITreeViewItemContainer.ApplyTemplate() => base.ApplyTemplate();

    /// <inheritdoc/>
    void ITreeViewItemContainer.UpdateLayout() => base.UpdateLayout();

    /// <inheritdoc/>
    ControlTemplate? ITreeViewItemContainer.Template => base.Template;

    /// <inheritdoc/>
    ItemContainerGenerator ITreeViewItemContainer.ItemContainerGenerator => base.ItemContainerGenerator;

    /// <inheritdoc/>
    ITreeViewItemContainer? ITreeViewItemContainer.Parent => null!;

    /// <inheritdoc/>
    ItemCollection ITreeViewItemContainer.Items => base.Items;

    /// <inheritdoc/>
    bool ITreeViewItemContainer.IsExpanded => true;

    /// <inheritdoc/>
    ItemsControl ITreeViewItemContainer.Self => this;

    /// <inheritdoc/>
    bool ITreeViewItemContainer.IsMaterializingVirtualizedItem { get => IsMaterializingVirtualizedItem; set => IsMaterializingVirtualizedItem = value; }

    /// <summary>
    /// The tree is the top of the indentation chain, so its direct children start with no indent.
    /// </summary>
    double Internals.IMultiSelectTreeViewItemIndentationParent.ChildItemIndentation { get => 0; }

    /// <summary>
    /// Utility class that provides container traversal services for <see cref="MultiSelectTreeView"/>.
    /// </summary>
    private static partial class ContainerHelpers
    {
        /// <summary>
        /// Get a container for the item at the specified index.
        /// </summary>
        /// <param name="self">The container being operated upon.</param>
        /// <param name="index">The index to retrieve the item container for.</param>
        /// <param name="materializeVirtualized">Specify <see langword="true"/> to generate containers for virtualized items. Specify <see langword="false"/> otherwise.</param>
        /// <returns>The item container, if found.</returns>
        /// <remarks><see cref="MultiSelectTreeView"/> will invoke this method with its initial argument set to the <see cref="MultiSelectTreeView"/> itself, and thereafter will replace the initial argument with a child item container.</remarks>
        public static MultiSelectTreeViewItem? GetContainerForIndex(ITreeViewItemContainer self, int index, bool materializeVirtualized)
        {
            // Try to get the container, it may be there

            var container = (MultiSelectTreeViewItem?)self.ItemContainerGenerator.ContainerFromIndex(index);

            // The generator returns null both for virtualized items and for containers not yet
            // generated.
            if (container is not null)
                return container;

            // Otherwise, it may be virtualized, and we need the caller to specify whether they want us to materialize it

            if (materializeVirtualized)
                return GetContainerForVirtualizedIndex(self, index);

            // A null here means the item has no container without materializing, which is not the
            // same as the item being missing.
            return null;
        }

        /// <summary>
        /// Gets an item container for a virtualized view model.
        /// </summary>
        /// <param name="self">The item container to be searched.</param>
        /// <param name="model">The view model being searched for.</param>
        /// <param name="materializeVirtualized">Specify <see langword="true"/> to generate containers for virtualized items. Specify <see langword="false"/> otherwise.</param>
        /// <returns>The container encapsulating <paramref name="model"/>, if found.</returns>
        public static MultiSelectTreeViewItem? GetContainerForItem(ITreeViewItemContainer self, object model, bool materializeVirtualized)
        {
            // Passing null to the generator is avoided.
            if (model is null)
                return null;

            // The lookup by item checks the realized containers first, which avoids generating
            // one.
            var container = (MultiSelectTreeViewItem?)self.ItemContainerGenerator.ContainerFromItem(model);

            if (container is not null)
                return container;

            // Items that aren't realized are skipped here when the caller doesn't want
            // materializing.
            if (materializeVirtualized == false)
                return null;

            // IndexOf returns -1 when the model isn't in this container's Items, and that value is
            // still passed on.
            var index = self.Items.IndexOf(model);

            // The index given to materialization is the one the item has in this container.
            return GetContainerForVirtualizedIndex(self, index);
        }

        /// <summary>
        /// Ensures the generator is set for the tree's ItemsHost (not done by default).
        /// </summary>
        private static readonly MethodInfo EnsureGeneratorMethodInfo = typeof(Panel).GetMethod("EnsureGenerator".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic)!;

        /// <summary>
        /// Exposes the non-public _ItemsHost_ property.
        /// </summary>
        private static readonly PropertyInfo ItemsHostPropertyInfo = typeof(ItemsControl).GetProperty("ItemsHost".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic)!;

        /// <summary>
        /// Enumerate all children of the specified tree view item.
        /// </summary>
        /// <param name="self">The container to traverse.</param>
        /// <param name="selfPath">The path to the container to traverse.</param>
        /// <param name="filter">Any filtering to apply when enumerating children.</param>
        public static IEnumerable<KeyValuePair<SelectedItemPath, MultiSelectTreeViewItem>> EnumerateChildren(ITreeViewItemContainer self, SelectedItemPathBase selfPath, Predicate<SelectedItemPath>? filter = null)
        {
            // With no filter every child is visited.
            filter ??= (item => true);

            // Items are walked by index, not through realized containers, so children under
            // virtualized containers are still reached.
            for (var index = 0; index < self.Items.Count; index++)
            {
                // Items that don't implement IMultiSelectTreeViewItem are skipped and have no
                // path.
                if (self.Items[index] is IMultiSelectTreeViewItem child)
                {
                    // The child's path is built from this container's path, the same way as for
                    // the range endpoints.
                    var childPath = new SelectedItemPath(selfPath, child);

                    // Filter before materializing, so containers are only generated for branches
                    // that might matter.
                    if (filter.Invoke(childPath))
                    {
                        // Containers are materialized so a range can cross parts of the tree that
                        // are scrolled out of view.
                        var container = GetContainerForIndex(self, index, materializeVirtualized: true);

                        // Children that fail to produce a container are skipped without a message.
                        if (container is not null)
                            yield return new KeyValuePair<SelectedItemPath, MultiSelectTreeViewItem>(childPath, container);
                    }
                }
            }
        }
    }
#endregion

#region Extension: Range Selection
    /// <summary>
    /// Allows iterating the control tree, applying a callback to each item in a given range.
    /// </summary>
    /// <param name="item">The item at which iteration stops.</param>
    /// <param name="anchor">The item at which iteration starts.</param>
    /// <param name="callback">The callback to invoke at each item in the visual tree.</param>
    private static void IterateItemRange(SelectedItemPath item, SelectedItemPath? anchor, Action<KeyValuePair<SelectedItemPath, MultiSelectTreeViewItem>> callback)
    {
        // Without an anchor, both ends are the clicked item, so the range is just that item.
        var commonAncestor = GetCommonAncestor(item, anchor ?? item);

        // Paths from different trees share no ancestor and give no range.
        if (commonAncestor == null)
            return;

        // A common ancestor that is an item may need its container materialized before its
        // children can be listed.
        var commonAncestorItem = commonAncestor.AsTreeViewItemContainer(true);

        // An ancestor that couldn't be materialized gives an empty range.
        if (commonAncestorItem is null)
            return;

        // Traversal starts at the common ancestor and only goes into the branches that lead to the
        // ends.
        IterateItemRangeWorker(new IterateItemRangeParameters(item, anchor), commonAncestor, commonAncestorItem, callback);
    }

    /// <summary>
    /// Allows determining the common ancestor node for two item role sets.
    /// </summary>
    /// <param name="item1">The first item.</param>
    /// <param name="item2">The second item.</param>
    private static SelectedItemPathBase? GetCommonAncestor(SelectedItemPath item1, SelectedItemPath item2)
    {
        // Both chains are collected leaf-first and then reversed so they line up from the root.
        List<SelectedItemPathBase> chain1 = new List<SelectedItemPathBase>();
        List<SelectedItemPathBase> chain2 = new List<SelectedItemPathBase>();

        var cur = (SelectedItemPathBase?)item1;

        while (cur != null)
        {
            chain1.Add(cur);
            cur = (cur as SelectedItemPath)?.Parent;
        }

        // The second chain is built the same way from item2.
        cur = (SelectedItemPathBase)item2;

        while (cur != null)
        {
            chain2.Add(cur);
            cur = (cur as SelectedItemPath)?.Parent;
        }

        // Once both start at the root, the entries at each index are at the same depth and can be
        // compared.
        chain1.Reverse();
        chain2.Reverse();

        // Zip stops at the shorter chain. The last matching entry before the first mismatch is the
        // deepest shared node, and it is null when even the roots differ.
        return chain1
            .Zip(chain2, (first, second) => first == second ? first : null)
            .TakeWhile(item => item != null)
            .LastOrDefault();
    }

    /// <summary>
    /// Implementation for <see cref="IterateItemRange"/>.
    /// </summary>
    /// <param name="parameters">The parameters to the call</param>
    /// <param name="currentItem">The container item being currently visited.</param>
    /// <param name="currentItemPath">The path of <paramref name="currentItem"/>.</param>
    /// <param name="callback">The callback to invoke for every visited item.</param>
    private static void IterateItemRangeWorker(IterateItemRangeParameters parameters, SelectedItemPathBase currentItemPath, ITreeViewItemContainer currentItem, Action<KeyValuePair<SelectedItemPath, MultiSelectTreeViewItem>> callback)
    {
        // The tree itself, used as the common ancestor, is never passed to the callback.
        if (currentItem is MultiSelectTreeViewItem selectable)
        {
            // Whichever end comes first in tree order starts the range, so the ends can be given
            // in either order.
            if (parameters.InRange == false)
            {
                // Structural equality matches the stored paths against the paths built during
                // traversal.
                if (currentItemPath == parameters.Item1 || currentItemPath == parameters.Item2)
                {
                    parameters.InRange = true;
                    callback.Invoke(new KeyValuePair<SelectedItemPath, MultiSelectTreeViewItem>((SelectedItemPath)currentItemPath, selectable));
                    // When both ends are the same item, the range ends right here.
                    parameters.IsDone = currentItemPath == parameters.Item1 && currentItemPath == parameters.Item2;
                }
            }
            else
            {
                // Every visible item after the start is included until the other end.
                callback.Invoke(new KeyValuePair<SelectedItemPath, MultiSelectTreeViewItem>((SelectedItemPath)currentItemPath, selectable));
                // Hitting either end while inside the range stops it, since the first end has
                // already been passed.
                parameters.IsDone = currentItemPath == parameters.Item1 || currentItemPath == parameters.Item2;
            }
        }

        // No further recursion, so items after the end are never visited.
        if (parameters.IsDone)
            return;

        // Collapsed nodes are not gone into, so hidden children are never part of a range, but an
        // end inside a collapsed branch may never be reached.
        if (currentItem.IsExpanded)
        {
            // Iterating expanded tree items is actually the wrong way of going about this -- the WPF tree isn't designed for it and iterating expanded items will fail if one of the item containers resides within a non-materialized virtualized container.
            // Thus, we can iterate the tree's items and build containers for it, we only need a way of going from item to ancestor -> container efficiently.

            Predicate<SelectedItemPath> criteria = path =>
            {
                // Models marked not visible are skipped together with their whole subtree.
                if (path.Model.IsVisible == false)
                    return false;

                // Inside the range every visible child has to be visited.
                if (parameters.InRange)
                    return true;

                // Tunnel down the part of the tree that may contain the current range.

                if (parameters.IsDone)
                    return false;

                // Before the range starts, only go into branches that contain one of the ends, so
                // unrelated subtrees are neither materialized nor visited.
                if (parameters.Item1.IsDescendantOf(path) || parameters.Item1 == path)
                    return true;

                // Item2 is never null, because the constructor replaces a null with Item1.
                if (parameters.Item2!.IsDescendantOf(path) || parameters.Item2 == path)
                    return true;

                return false;
            };

            // EnumerateChildren is lazy, so the criteria read the current InRange value at each
            // child.
            foreach (var item in ContainerHelpers.EnumerateChildren(currentItem, currentItemPath, criteria))
            {
                // The recursion shares one parameters object, so the state carries across
                // siblings.
                IterateItemRangeWorker(parameters, item.Key, item.Value, callback);

                // Stop listing siblings once the end is found.
                if (parameters.IsDone)
                    return;
            }
        }
    }
#endregion

#region Extension: Item Container Operations

    /// <summary>
    /// Allows scrolling to a node in the visual tree.
    /// </summary>
    /// <param name="item">The item to make visible to the user.</param>
    public void ScrollIntoView(IMultiSelectTreeViewItem item)
    {
        // Guards against a null passed in through the public API.
        if (item is null) return;

        // The path comes from the model's parent chain, so the item is reachable even when its
        // ancestors are virtualized.
        SelectedItemPath.GetPath(this, item)?.GetTreeViewItem(true)?.BringIntoView();
    }

    /// <summary>
    /// Allows scrolling to a node in the visual tree.
    /// </summary>
    /// <param name="forwardPathToItem">The path to the item to make visible to the user.</param>
    /// <remarks><paramref name="forwardPathToItem"/> starts at the tree root.</remarks>
    public void ScrollIntoView(IEnumerable<IMultiSelectTreeViewItem> forwardPathToItem) => GetTreeViewItem(forwardPathToItem)?.BringIntoView();

    /// <summary>
    /// Allows retrieving an <see cref="MultiSelectTreeViewItem"/> given a path from the <see cref="MultiSelectTreeView"/>.
    /// </summary>
    /// <param name="forwardPathToItem">The path to the item to retrieve.</param>
    /// <remarks><paramref name="forwardPathToItem"/> starts at the tree root.</remarks>
    public MultiSelectTreeViewItem? GetTreeViewItem(IEnumerable<IMultiSelectTreeViewItem> forwardPathToItem)
    {
        // A null path gives no item instead of throwing.
        if (forwardPathToItem is null)
            return null;

        // Null entries are skipped, so the remaining items form the path, with each taken as the
        // child of the one before.
        SelectedItemPath? path = null;

        foreach (var item in forwardPathToItem.ExceptNulls())
        {
            // The first item gets a new root as parent. Later items nest under the path built so
            // far.
            path = new SelectedItemPath((SelectedItemPathBase?)path ?? new SelectedItemPathRoot(this), item);
        }

        // An empty sequence gives null, because no path was built.
        return path?.GetTreeViewItem(true);
    }

#endregion

#region Extension: Keyboard Shortcuts

    /// <summary>
    /// Keyboard support for expanding/collapsing multiple selection in one go.
    /// </summary>
    /// <param name="e">Event data.</param>
    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        // The null-conditional is redundant because the set is readonly and always initialized.
        // Only an empty selection falls through to the default keys.
        if (SelectedItemPaths?.Any() == true)
        {
            // Containers are materialized so the selected items expand or collapse even when they
            // are scrolled out of view.
            var items = SelectedItemPaths
                .Select(item => item.GetTreeViewItem(true))
                .ExceptNulls()
                .ToList();

            // Right and Plus expand every selected item in one go, and default TreeView handling
            // of the key is skipped.
            if ((e.Key == Key.Right) || (e.Key == Key.Add))
            {
                items.ForEach(item => item.IsExpanded = true);
                e.Handled = true;
            }
            else if ((e.Key == Key.Left) || (e.Key == Key.Subtract))
            {
                // Left and Minus collapse every selected item.
                items.ForEach(item => item.IsExpanded = false);
                e.Handled = true;
            }
        }

        // Handled keys are not passed to the base class, so the default TreeView navigation
        // doesn't run as well.
        if (e.Handled)
            return;

        // Any other key, or any key with nothing selected, gets the default TreeView handling.
        base.OnPreviewKeyDown(e);
    }
    #endregion
}
