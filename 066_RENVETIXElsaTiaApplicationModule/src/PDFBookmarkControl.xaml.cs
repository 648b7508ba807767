using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    using RENVETIX.ElsaTia.Common;

    public partial class PDFBookmarkControl :UserControl
    {
        #region DependencyProperties

        /// <summary>
        /// Bookmarks DependencyProperty
        /// </summary>
        public static readonly DependencyProperty BookmarksProperty = DependencyProperty.Register("Bookmarks", typeof(ObservableCollection<PDFBookmarkItem>), typeof(PDFBookmarkControl), new PropertyMetadata(null));

        #endregion

        /// <summary>
        /// Specifies the max width of the Control.
        /// </summary>
        public static readonly DependencyProperty MaxControlWidthProperty = DependencyProperty.Register("ControlWidth", typeof(int), typeof(PDFBookmarkControl), new PropertyMetadata(0));


        /// <summary>
        /// Method/Event for a bookmark selection.
        /// </summary>
        /// <param name="bookmark"></param>
        public delegate void BookmarkSelectedEventHandler(PdfBookmark bookmark);

        /// <summary>
        /// Event for a bookmark selection
        /// </summary>
        public event BookmarkSelectedEventHandler BookmarkSelected;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public PDFBookmarkControl()
        {
            // The collection is set before the XAML loads so the tree's ItemsSource binding finds
            // a non-null value from the start.
            Bookmarks = [];
            // The control binds to itself, so the Bookmarks binding in XAML resolves against this
            // instance.
            DataContext = this;
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with list of bookmark.
        /// </summary>
        /// <param name="bookmarks"></param>
        public PDFBookmarkControl(IReadOnlyList<PdfBookmark> bookmarks)
        {
            // Loads the bookmark to the bookmarkcontrol
            this.UpdateBookmarks(bookmarks);

            // The control binds to itself, so the Bookmarks binding in XAML resolves against this
            // instance.
            this.DataContext = this;

            // Init all objects in the bookmark control
            this.InitializeComponent();
        }

        /// <summary>
        /// Load the Bookmark from a list to the Bookmarkcontrol.
        /// </summary>
        /// <param name="bookmarks"></param>
        public void UpdateBookmarks(IReadOnlyList<PdfBookmark> bookmarks)
        {
            // A new collection is built and assigned as a whole, so the dependency property raises
            // a change and the tree rebinds; the old collection is not touched.
            ObservableCollection<PDFBookmarkItem> items = [];
            foreach (var bookmark in bookmarks)
            {
                // Each item builds its own subtree from the bookmark's children, so only top-level
                // bookmarks are added here.
                items.Add(new PDFBookmarkItem(bookmark));
            }
            this.Bookmarks = items;
        }

        /// <summary>
        /// Gets or sets the bookmarks collection
        /// </summary>
        public ObservableCollection<PDFBookmarkItem> Bookmarks
        {
            get => (ObservableCollection<PDFBookmarkItem>)GetValue(BookmarksProperty);
            set => SetValue(BookmarksProperty, value);
        }

        /// <summary>
        /// Indicates if document has any bookmarks.
        /// </summary>
        public bool HasBookmarks => Bookmarks?.Any() == true;

        /// <summary>
        /// Gets and sets the max. width of the Control.
        /// </summary>
        public int ControlWidth
        {
            get => (int)GetValue(MaxControlWidthProperty);
            set => SetValue(MaxControlWidthProperty, value);
        }

        /// <summary>
        /// Provides the logic to scroll the horizontal scroll bar to the minimum value when
        ///  a new item was selected.
        /// </summary>
        /// <param name="sender">The item which request to get into the view.</param>
        /// <param name="e">The argument's of the event.</param>
        private void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Prevent that the control will automatically change the scroll bar position
            e.Handled = true;

            // Get the selected tree item.
            if (sender is not TreeViewItem item)
            {
                // The event stays handled here, so no automatic scrolling happens even when the
                // sender is not a tree item.
                return;
            }

            // Get the parent tree control.
            if (this.GetParentTree(item) is not TreeView tree)
            {
                return;
            }

            // Get the elements of the tree view control. (In this case only the scroll view)
            if (tree.Template.FindName("_tv_scrollviewer_".NlsNeutral(), tree) is not ScrollViewer scrollView)
            {
                // The scroll viewer is looked up by its template part name; if the template lacks
                // it, no scrolling is done.
                return;
            }

            // Scroll to the left.
            scrollView.ScrollToLeftEnd();

            // Calculate the location of the item y-axes.
            var requestedVerticalPosition = item.TransformToAncestor(tree).Transform(new System.Windows.Point(0, 0)).Y + scrollView.VerticalOffset;

            // Check if sub item is in the visible range.
            if (requestedVerticalPosition <= scrollView.ContentVerticalOffset)
            {
                // Items at or above the current offset are left as they are; only items below it
                // scroll the view down to their position.
                return;
            }

            // Scroll to the item position.
            scrollView.ScrollToVerticalOffset(requestedVerticalPosition);
        }

        /// <summary>
        /// Get the parent tree control.
        /// </summary>
        /// <param name="item">The item which parent's we want to get.</param>
        /// <returns>The parent tree control.</returns>
        private DependencyObject GetParentTree(DependencyObject item)
        {
            // This walks up the visual tree until a TreeView is found; an item with no TreeView
            // ancestor recurses until GetParent returns null, and passing null to GetParent
            // throws.
            var nextParent = VisualTreeHelper.GetParent(item);
            return nextParent is TreeView treeView ? treeView : this.GetParentTree(nextParent);
        }

        private void BookmarkTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The event fires only on a real selection and only while a handler is attached;
            // deselection (a null new value) raises nothing.
            var SelectedItem = e.NewValue as PDFBookmarkItem;
            if (SelectedItem != null && this.BookmarkSelected!=null)
            {
                this.BookmarkSelected(SelectedItem.Bookmark);
                e.Handled = true;
            }
        }

        private void BookmarkTree_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //if the item is already select again, do nothing 
            //After an update with not all bookmark selected this can happens
            if (e.OriginalSource is Image || e.OriginalSource is TextBlock || BookmarkTree.SelectedItem == null)
            {
                // Clicks on a title or icon keep the selection; only clicks on empty tree space go
                // on to clear it.
                return;
            }
            if (BookmarkTree.SelectedItem is PDFBookmarkItem SelectedItem)
            {
                // Clearing IsSelected through the two-way binding lets the same bookmark be
                // selected again, and that selection raises BookmarkSelected once more.
                SelectedItem.IsSelected = false;
                e.Handled = true;
            }
        }
    }
    /// <summary>
    /// Definition for a tree item in Control
    /// </summary>
    public class PDFBookmarkItem : System.ComponentModel.INotifyPropertyChanged
    {

        #region Consts

        private const string IsSelectedPropertyName = @"IsSelected";

        #endregion // Consts

        #region Members

        private bool isSelected;

        #endregion

        /// <summary>
        /// The related model bookmark.
        /// </summary>
        public PdfBookmark Bookmark { get; }

        /// <summary>
        /// Constructor. Create given the related Bookmark.
        /// </summary>
        /// <param name="bookmark">The related Bookmark.</param>
        /// <param name="parent">The parent item.</param>
        public PDFBookmarkItem(PdfBookmark bookmark, PDFBookmarkItem parent = null)
        {
            Bookmark = bookmark;
            Parent = parent;
            
            Children = [];

            // The children are built recursively with this item as their parent, so the depth of
            // the tree follows the bookmark hierarchy.
            foreach (var subItem in bookmark.Children)
            {
                Children.Add(new PDFBookmarkItem(subItem, this));
            }
        }

        /// <summary>
        /// The parent of this item.
        /// </summary>
        public PDFBookmarkItem Parent { get; set; }

        /// <summary>
        /// The title to be use in the Bookmarkcontrol.
        /// </summary>
        public string Title => Bookmark.Title;

        /// <summary>
        /// The page number to be use Bookmarkcontrol.
        /// </summary>
        public int PageNumber => Bookmark.Page;

        /// <summary>
        /// Indication if the item is valid to be select.
        /// </summary>
        public bool IsEnabled => Bookmark.Page >= 0;

        /// <summary>
        /// List of the children bookmarks.
        /// </summary>
        public List<PDFBookmarkItem> Children { get; private set; }

        /// <summary>
        /// Indicates whether or not this <see cref="PDFBookmarkItem"/> is selected.
        /// </summary>
        public bool IsSelected
        {
            get => this.isSelected;
            set
            {
                // Setting the same value raises no notification, which avoids a feedback loop
                // through the two-way IsSelected binding.
                if (value == this.isSelected) return;
                this.isSelected = value;
                this.OnPropertyChanged(IsSelectedPropertyName.NlsNeutral());
            }
        }

        /// <summary>
        /// Observer for changes
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        internal virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
