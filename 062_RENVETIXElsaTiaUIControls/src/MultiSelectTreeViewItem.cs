/*
 * Tree view item container for a multi-select tree. It exposes the bound model, its markers and
 * its layout values as dependency properties, and forwards mouse and focus input to the owning
 * MultiSelectTreeView, which it finds by walking up the ItemsControl chain. Each child level is
 * generated as another MultiSelectTreeViewItem. PrepareContainerForItemOverride copies the model's
 * markers and asks the tree view to restore selection, and ClearContainerForItemOverride resets
 * that state so the container can be recycled. Line height and spacing follow
 * ColorThemeManager.Current through weak property-change handlers. A per-container flag, set
 * through ITreeViewItemContainer, makes child items swallow bring-into-view requests while that
 * container is materializing virtualized items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls.Internals;
using MathExtensions = System.MathExtensions;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class MultiSelectTreeViewItem : TreeViewItem, MultiSelectTreeView.ITreeViewItemContainer, IMultiSelectTreeViewItemIndentationParent
    {
        #region Dependency Properties

        /// <summary>
        /// Holds the data item this container shows. It is set in PrepareContainerForItemOverride
        /// and reset to null when the container is cleared.
        /// </summary>
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            "Model", typeof(IMultiSelectTreeViewItem), typeof(MultiSelectTreeViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IndentationProperty = DependencyProperty.Register(
            "Indentation", typeof(double), typeof(MultiSelectTreeViewItem), new PropertyMetadata((double)0));

        public static readonly DependencyProperty ChildItemIndentationProperty = DependencyProperty.Register(
            "ChildItemIndentation", typeof(double), typeof(MultiSelectTreeViewItem), new PropertyMetadata((double)0));

        public static readonly DependencyProperty HasVisibleItemsProperty = DependencyProperty.Register(
            "HasVisibleItems", typeof(bool), typeof(MultiSelectTreeViewItem), new PropertyMetadata(false));

        public static readonly DependencyProperty HasLinksProperty = DependencyProperty.Register(
            "HasLinks", typeof(bool), typeof(MultiSelectTreeViewItem), new PropertyMetadata(false));

        public static readonly DependencyProperty IsMarkerVisibleProperty = DependencyProperty.Register(
            "IsMarkerVisible", typeof(bool), typeof(MultiSelectTreeViewItem), new PropertyMetadata(false));

        public static readonly DependencyProperty MarkerProperty = DependencyProperty.Register(
            "Marker", typeof(ITreeViewItemMarker), typeof(MultiSelectTreeViewItem), new PropertyMetadata(default(ITreeViewItemMarker)));

        public static readonly DependencyProperty MouseOverMarkerProperty = DependencyProperty.Register(
            "MouseOverMarker", typeof(ITreeViewItemMarker), typeof(MultiSelectTreeViewItem), new PropertyMetadata(default(ITreeViewItemMarker)));

        /// <summary>
        /// The default of 26 only applies until the constructor copies the theme's LineHeight in as
        /// a local value.
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty = DependencyProperty.Register(
            "LineHeight", typeof(double), typeof(MultiSelectTreeViewItem), new PropertyMetadata(26d));
        public static readonly DependencyProperty LineSpacingProperty = DependencyProperty.Register(
            "LineSpacing", typeof(Thickness), typeof(MultiSelectTreeViewItem));

        /// <summary>
        /// Internal, so only code in this assembly can write it. The public IsItemMultiSelected
        /// getter reads it, and clearing a container resets it to false.
        /// </summary>
        internal static readonly DependencyProperty IsItemMultiSelectedProperty = DependencyProperty.Register(
            "IsItemMultiSelected", typeof(bool), typeof(MultiSelectTreeViewItem), new PropertyMetadata(false));
        #endregion

        /// <summary>
        /// Backing store for the explicit ITreeViewItemContainer property. Child items read it
        /// through their owning container in OnRequestBringIntoView.
        /// </summary>
        private bool IsMaterializingVirtualizedItem;

        #region  Construction

        static MultiSelectTreeViewItem()
        {
            // Points the default style lookup at this type, so the MultiSelectTreeViewItem style
            // applies instead of the TreeViewItem one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(MultiSelectTreeViewItem), new FrameworkPropertyMetadata(typeof(MultiSelectTreeViewItem)));

            // Registered once for the type, so every instance runs OnRequestBringIntoView for the
            // bring-into-view requests that reach it.
            EventManager.RegisterClassHandler(
                typeof(MultiSelectTreeViewItem),
                FrameworkElement.RequestBringIntoViewEvent,
                new RequestBringIntoViewEventHandler(OnRequestBringIntoView));
        }

        public MultiSelectTreeViewItem()
        {
            // Theme values are copied in as local values first, so an item shows the current theme
            // even if no change notification ever arrives.
            LineHeight = ColorThemeManager.Current.LineHeight;
            LineSpacing = ColorThemeManager.Current.LineSpacing;
            var colorThemeManager = ColorThemeManager.Current;
            // PropertyChangedEventManager holds these handlers weakly, so the long-lived theme
            // manager does not keep each container alive. The property-name filter means each
            // handler runs only for its own property.
            System.ComponentModel.PropertyChangedEventManager.AddHandler(colorThemeManager, LineHeightChanged, nameof(colorThemeManager.LineHeight));
            System.ComponentModel.PropertyChangedEventManager.AddHandler(colorThemeManager, LineSpacingChanged, nameof(colorThemeManager.LineSpacing));
        }

        /// <summary>
        /// Reads the new value from ColorThemeManager.Current rather than from the sender or the
        /// event arguments.
        /// </summary>
        private void LineSpacingChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            LineSpacing = ColorThemeManager.Current.LineSpacing;
        }

        private void LineHeightChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            LineHeight = ColorThemeManager.Current.LineHeight;
        }

        #endregion  Construction

        #region Public Properties

        public IMultiSelectTreeViewItem Model
        {
            get => (IMultiSelectTreeViewItem)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        public double Indentation
        {
            get => (double)GetValue(IndentationProperty);
            set => SetValue(IndentationProperty, value);
        }

        public double ChildItemIndentation
        {
            get => (double)GetValue(ChildItemIndentationProperty);
            set => SetValue(ChildItemIndentationProperty, value);
        }

        public bool HasVisibleItems
        {
            get => (bool)GetValue(HasVisibleItemsProperty);
            set => SetValue(HasVisibleItemsProperty, value);
        }

        public bool HasLinks
        {
            get => (bool)GetValue(HasLinksProperty);
            set => SetValue(HasLinksProperty, value);
        }

        public bool IsMarkerVisible
        {
            get => (bool)GetValue(IsMarkerVisibleProperty);
            set => SetValue(IsMarkerVisibleProperty, value);
        }

        public ITreeViewItemMarker Marker
        {
            get => (ITreeViewItemMarker)GetValue(MarkerProperty);
            set => SetValue(MarkerProperty, value);
        }

        public ITreeViewItemMarker MouseOverMarker
        {
            get => (ITreeViewItemMarker)GetValue(MouseOverMarkerProperty);
            set => SetValue(MouseOverMarkerProperty, value);
        }

        public double LineHeight
        {
            get => (double)GetValue(LineHeightProperty);
            set => SetValue(LineHeightProperty, value);
        }

        public Thickness LineSpacing
        {
            get => (Thickness)GetValue(LineSpacingProperty);
            set => SetValue(LineSpacingProperty, value);
        }

        #endregion

        #region Container Overrides

        /// <summary>
        /// Items that are already MultiSelectTreeViewItem are used directly; any other item gets a
        /// generated container.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is MultiSelectTreeViewItem;
        }

        /// <summary>
        /// Generating the same type for children gives every nested level the same selection,
        /// marker and virtualization behaviour.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new MultiSelectTreeViewItem();
        }

        /// <summary>
        /// Base preparation runs first. The tree view is notified last, so UpdateItemSelection sees
        /// the container with Model and both markers already set.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            var itemContainer = (MultiSelectTreeViewItem)element;

            // Precondition: each item must implement IMultiSelectTreeViewItem, because Model is
            // dereferenced right after this as-cast to copy the markers.
            itemContainer.Model = item as IMultiSelectTreeViewItem;
            itemContainer.Marker = itemContainer.Model.Marker;
            itemContainer.MouseOverMarker = itemContainer.Model.MouseOverMarker;

            // Null-conditional because a container not yet under a MultiSelectTreeView has no
            // TreeView; in that case no selection update is requested.
            TreeView?.UpdateItemSelection(this, itemContainer, itemContainer.Model);
        }

        /// <summary>
        /// Resets state that would otherwise carry over when a recycling panel reuses this
        /// container for another item.
        /// </summary>
        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            base.ClearContainerForItemOverride(element, item);

            var itemContainer = (MultiSelectTreeViewItem)element;

            itemContainer.SetValue(IsItemMultiSelectedProperty, false);
            itemContainer.Model = null;
            itemContainer.Marker = null;
        }

        /// <summary>
        /// Casts whatever ItemsControl owns this container, so that owner (a parent item or the
        /// tree itself) must implement ITreeViewItemContainer for the cast to succeed.
        /// </summary>
        MultiSelectTreeView.ITreeViewItemContainer MultiSelectTreeView.ITreeViewItemContainer.Parent =>
            (MultiSelectTreeView.ITreeViewItemContainer)ItemsControl.ItemsControlFromItemContainer(this);

        ItemsControl MultiSelectTreeView.ITreeViewItemContainer.Self => this;

        /// <summary>
        /// Walks up the ItemsControl owners, passing over intermediate MultiSelectTreeViewItem
        /// levels, until it meets a MultiSelectTreeView. Returns null for a detached container.
        /// </summary>
        public MultiSelectTreeView TreeView
        {
            get
            {
                for (var ancestor = ItemsControlFromItemContainer(this);
                    ancestor != null;
                    ancestor = ItemsControlFromItemContainer(ancestor))
                {
                    var treeView = ancestor as MultiSelectTreeView;
                    if (treeView != null)
                    {
                        return treeView;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Null for top-level items, because their owner is the tree rather than another item.
        /// </summary>
        public MultiSelectTreeViewItem ParentTreeViewItem
        {
            get
            {
                return ItemsControlFromItemContainer(this) as MultiSelectTreeViewItem;
            }
        }

        /// <summary>
        /// Delegates to IsAncestorOf on the given item, so the same null check and parent walk
        /// apply.
        /// </summary>
        public bool IsDescendantOf(MultiSelectTreeViewItem ancestor)
        {
            Contract.RequiresNotNull(ancestor, nameof(ancestor));
            return ancestor.IsAncestorOf(this);
        }

        /// <summary>
        /// The walk starts at the descendant's parent, so an item is never reported as its own
        /// ancestor. It ends at the first container that has no parent item.
        /// </summary>
        public bool IsAncestorOf(MultiSelectTreeViewItem descendant)
        {
            Contract.RequiresNotNull(descendant, nameof(descendant));
            for (var parent = descendant.ParentTreeViewItem; parent != null; parent = parent.ParentTreeViewItem)
            {
                if (parent == this)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the template's PART_Border as the drag visual, or null when the template has no
        /// such part; in that case indent stays 0.
        /// </summary>
        internal System.Windows.FrameworkElement GetDragImageVisual(out double indent)
        {
            indent = 0;

            var border = this.GetTemplateChild("PART_Border") as FrameworkElement;
            if (border == null)
            {
                return null;
            }

            var header = this.GetTemplateChild("PART_Header") as FrameworkElement;

            if (header != null)
            {
                // The indent is the header's horizontal offset inside the border minus 3, passed
                // to AtLeast with 0. For example, a header 23 units in gives 23 - 3 = 20 before
                // AtLeast.
                indent = MathExtensions.AtLeast(header.TranslatePoint(new Point(0, 0), border).X - 3, 0);
            }

            return border;
        }

        #endregion

        #region Selection

        /// <summary>
        /// Read-only from outside; the value is written through IsItemMultiSelectedProperty by code
        /// in this assembly.
        /// </summary>
        public bool IsItemMultiSelected => (bool)GetValue(IsItemMultiSelectedProperty);

        /// <summary>
        /// Focus is forwarded only when it started in this item's own visuals, so ancestor items do
        /// not report the same focus change.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            if (ShouldForwardMouseEvent(e))
            {
                TreeView?.OnTreeViewItemGotFocus(this, e);
            }
        }

        /// <summary>
        /// Base handling runs first. The args are passed on so the tree view can act on the press,
        /// with the position measured relative to this item.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            if (ShouldForwardMouseEvent(e))
            {
                TreeView?.OnTreeViewItemMouseDown(this, MouseButton.Left, e.GetPosition(this), e);
            }
        }

        /// <summary>
        /// Release events pass only the button and position, not the event args.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            if (ShouldForwardMouseEvent(e))
            {
                TreeView?.OnTreeViewItemMouseUp(this, MouseButton.Left, e.GetPosition(this));
            }
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);

            if (ShouldForwardMouseEvent(e))
            {
                TreeView?.OnTreeViewItemMouseDown(this, MouseButton.Right, e.GetPosition(this), e);
            }
        }

        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);

            if (ShouldForwardMouseEvent(e))
            {
                TreeView?.OnTreeViewItemMouseUp(this, MouseButton.Right, e.GetPosition(this));
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (ShouldForwardMouseEvent(e))
            {
                TreeView?.OnTreeViewItemMouseDoubleClick(this, e);
            }
        }

        /// <summary>
        /// Walks from the event source up the visual tree. It returns true if it reaches this item
        /// first, and false if it meets another MultiSelectTreeViewItem first or runs out of
        /// parents. Because the event bubbles through every ancestor item, a click in a child's
        /// header returns true only in the child; the parent's walk hits the child first and stops.
        /// </summary>
        private bool ShouldForwardMouseEvent(RoutedEventArgs e)
        {
            // If neither OriginalSource nor Source is a Visual, the loop never runs and the event
            // is not forwarded.
            for (var visual = e.OriginalSource as Visual ?? e.Source as Visual; visual != null; visual = VisualTreeHelper.GetParent(visual) as Visual)
            {
                if (visual == this)
                {
                    return true;
                }
                if (visual is MultiSelectTreeViewItem)
                {
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region Virtualization

        bool MultiSelectTreeView.ITreeViewItemContainer.IsMaterializingVirtualizedItem
        {
            get => IsMaterializingVirtualizedItem;
            set => IsMaterializingVirtualizedItem = value;
        }

        /// <summary>
        /// Checks the container that owns the sender, not the sender itself, because the flag is
        /// set on the container that is generating children.
        /// </summary>
        private static void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Ignore bring-into-view requests made from within virtualizing tree views
            // when the list is being populated.

            var itemContainer = sender as MultiSelectTreeViewItem;
            if (itemContainer != null)
            {
                var parentContainer = ItemsControlFromItemContainer(itemContainer) as MultiSelectTreeView.ITreeViewItemContainer;
                // Marking the request handled stops it from bubbling further up, so an enclosing
                // ScrollViewer does not scroll while items are being generated.
                if (parentContainer?.IsMaterializingVirtualizedItem == true)
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region Aggregating ITreeViewItemContainer Functionality

        /// <summary>
        /// These explicit members expose TreeViewItem members through ITreeViewItemContainer, so
        /// code that works with the interface can reach them without casting to this class.
        /// </summary>
        ItemContainerGenerator MultiSelectTreeView.ITreeViewItemContainer.ItemContainerGenerator
        {
            get
            {
                return ItemContainerGenerator;
            }
        }

        ItemCollection MultiSelectTreeView.ITreeViewItemContainer.Items => Items;

        bool MultiSelectTreeView.ITreeViewItemContainer.IsExpanded
        {
            get { return IsExpanded; }
        }

        /// <summary>
        /// Returns whether a new template visual tree was built, as FrameworkElement.ApplyTemplate
        /// does.
        /// </summary>
        bool MultiSelectTreeView.ITreeViewItemContainer.ApplyTemplate()
        {
            return this.ApplyTemplate();
        }

        void MultiSelectTreeView.ITreeViewItemContainer.UpdateLayout()
        {
            UpdateLayout();
        }

        ControlTemplate MultiSelectTreeView.ITreeViewItemContainer.Template
        {
            get { return Template; }
        }

        #endregion
    }
}
