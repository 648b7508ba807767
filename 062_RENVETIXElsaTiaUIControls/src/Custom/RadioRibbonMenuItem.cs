/*
 * The same radio behaviour for Fluent ribbon menu items, except that a sibling is unchecked only
 * when its GroupName matches this item's. This lets one parent hold several independent groups.
 */
using System.Windows;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public class RadioRibbonMenuItem : MenuItem
    {
        protected override void OnClick()
        {
            // As in RadioMenuItem, IsCheckable is cleared around the base click so that a checked
            // item stays checked when clicked.
            if (this.IsChecked)
            {
                bool isCheckable = this.IsCheckable;
                this.IsCheckable = false;
                base.OnClick();
                this.IsCheckable = isCheckable;
            }
            else
            {
                base.OnClick();
                this.UpdateRadioGroup();
            }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            this.UpdateRadioGroup();
        }

        private void UpdateRadioGroup()
        {
            var parent = this.Parent as DependencyObject;
            if (parent != null)
            {
                var groupMenuItems = LogicalTreeHelper.GetChildren(parent);
                foreach (var groupMenuItem in groupMenuItems)
                {
                    var otherMenuItem = groupMenuItem as RadioRibbonMenuItem;
                    if (otherMenuItem != null && otherMenuItem != this && otherMenuItem.IsChecked)
                    {
                        // A null GroupName compares as the empty string, so unnamed items and
                        // items named with an empty string form a single group.
                        if ((otherMenuItem.GroupName ?? string.Empty) == (this.GroupName ?? string.Empty))
                            otherMenuItem.UncheckRadioItem();
                    }
                }
            }
        }

        private void UncheckRadioItem()
        {
            this.IsChecked = false;
        }
    }
}
