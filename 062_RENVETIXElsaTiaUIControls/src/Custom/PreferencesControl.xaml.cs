/*
 * Shows a PreferencesBase object in tabs and can navigate to a category, then optionally to a
 * group in it and an item in that group. SelectPreference takes up to three dispatcher steps at
 * Background priority. Each step selects or scrolls to one level and then queues the next, so the
 * visual tree made by the previous step exists before FindChild searches it by element name. A
 * missing piece at any level ends the chain silently.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Preferences;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public partial class PreferencesControl : UserControl
    {
        public static readonly DependencyProperty PreferencesProperty = DependencyProperty.Register("Preferences", typeof(PreferencesBase), typeof(PreferencesControl), new PropertyMetadata(null));

        public PreferencesBase Preferences
        {
            get { return (PreferencesBase)GetValue(PreferencesProperty); }
            set { SetValue(PreferencesProperty, value); }
        }

        public PreferencesControl() => InitializeComponent();

        public void SelectPreference(string categoryName, string groupName = null, string itemName = null)
        {
            Dispatcher.InvokeAsync(() =>
            {
                // Names are compared with plain string equality and the first match wins. A match
                // that is not a PreferenceCategory counts as not found.
                var category = Preferences?.Categories?.FirstOrDefault(cat => cat.Name == categoryName) as PreferenceCategory;
                if (category == null)
                    return;
                CategoriesTabControl.SelectedItem = category;

                if (groupName != null)
                {
                    Dispatcher.InvokeAsync(() =>
                    {
                        var group = category.Groups?.FirstOrDefault(grp => grp.Name == groupName);
                        if (group == null)
                            return;
                        var categoryScrollViewer = FindChild<ScrollViewer>(this, "PART_CategoryScrollViewer".NlsNeutral());
                        if (categoryScrollViewer == null)
                            return;
                        var categoryGroupsList = FindChild<ItemsControl>(categoryScrollViewer, "PART_GroupsList".NlsNeutral());
                        if (categoryGroupsList == null)
                            return;
                        // ContainerFromItem gives null when no container exists for the group, for
                        // instance when it has been virtualized away, and then nothing is
                        // scrolled.
                        var groupItem = categoryGroupsList.ItemContainerGenerator?.ContainerFromItem(group) as FrameworkElement;
                        if (groupItem == null)
                            return;
                        groupItem.BringIntoView();

                        if (itemName != null)
                        {
                            // Queued again at Background priority, so pending work from
                            // BringIntoView runs before the item list inside the group is
                            // searched.
                            Dispatcher.InvokeAsync(() =>
                            {
                                var item = group.Items?.FirstOrDefault(itm => itm.Name == itemName);
                                if (item == null)
                                    return;
                                var groupItemsList = FindChild<ItemsControl>(groupItem, "PART_ItemsList".NlsNeutral());
                                if (groupItemsList == null)
                                    return;
                                (groupItemsList.ItemContainerGenerator?.ContainerFromItem(item) as FrameworkElement)?.BringIntoView();
                            }, System.Windows.Threading.DispatcherPriority.Background);
                        }
                    }, System.Windows.Threading.DispatcherPriority.Background);
                }
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// A depth-first search of the visual tree below parent, not counting parent itself. Each
        /// child is tested for type and exact Name before its own subtree is searched. The first
        /// match in that order is returned, or null if none matches.
        /// </summary>
        private static TChild FindChild<TChild>(FrameworkElement parent, string name) where TChild : FrameworkElement
        {
            for (int i = 0, N = VisualTreeHelper.GetChildrenCount(parent); i < N; ++i)
            {
                // Children that are not FrameworkElements are skipped together with their whole
                // subtrees.
                if (VisualTreeHelper.GetChild(parent, i) is FrameworkElement child)
                {
                    if (child is TChild result && child.Name == name)
                        return result;
                    result = FindChild<TChild>(child, name);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }
    }
}
