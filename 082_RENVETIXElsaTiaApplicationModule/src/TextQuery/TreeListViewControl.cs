/*
 * TreeListView is a TreeView that also carries a GridViewColumnCollection and a column-reorder
 * flag as dependency properties, so a style or template can lay its items out in columns. The
 * static constructor registers both properties once per type and points the default style key at
 * TreeListView. Each instance then gets its own empty column collection. TreeListViewExpander is a
 * ToggleButton subtype with no added members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
    public class TreeListView : TreeView
    {
        public static readonly DependencyProperty ColumnsProperty;
        public static readonly DependencyProperty AllowsColumnReorderProperty;

        /// <summary>
        /// Initializes the view's styles and properties.
        /// </summary>
        static TreeListView()
        {
            // A new DependencyProperty.
            ColumnsProperty = DependencyProperty.Register(
                "Columns",
                typeof(GridViewColumnCollection),
                typeof(TreeListView),
                new UIPropertyMetadata(null));

            // A new DependencyProperty.
            AllowsColumnReorderProperty = DependencyProperty.Register(
                "AllowsColumnReorder",
                typeof(bool),
                typeof(TreeListView),
                new UIPropertyMetadata(null));

            // Redirects the default style key to TreeListView so WPF looks up a theme style keyed
            // by this type instead of using TreeView's default look.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeListView), new FrameworkPropertyMetadata(typeof(TreeListView)));
        }

        /// <summary>
        /// Initializes a new instance of TreeListView with a default collection of columns.
        /// </summary>
        public TreeListView()
        {
            // The collection is created here rather than given as a metadata default, which is a
            // single object shared by every instance; the registered default stays null.
            this.Columns = new GridViewColumnCollection();
        }

        public GridViewColumnCollection Columns
        {
            get
            {
                return (GridViewColumnCollection)GetValue(ColumnsProperty);
            }
            set
            {
                SetValue(ColumnsProperty, value);
            }
        }

        public bool AllowsColumnReorder
        {
            get
            {
                return (bool)GetValue(AllowsColumnReorderProperty);
            }
            set
            {
                SetValue(AllowsColumnReorderProperty, value);
            }
        }
    }

    /// <summary>
    /// Adds nothing beyond its own type, which lets a style or template target it apart from other
    /// toggle buttons.
    /// </summary>
    public class TreeListViewExpander : ToggleButton
    {
        public TreeListViewExpander()
        {
        }
    }
}
