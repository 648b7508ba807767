/*
 * A MenuItem that acts like a radio button among the RadioMenuItems sharing its logical parent.
 * Checking one, by click or in code, unchecks every other checked RadioMenuItem there. Clicking an
 * item that is already checked leaves it checked.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public class RadioMenuItem : MenuItem
    {
        static RadioMenuItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioMenuItem),
                new FrameworkPropertyMetadata(typeof(RadioMenuItem)));
        }

        protected override void OnClick()
        {
            // While IsCheckable is briefly false, the base click still raises Click but does not
            // toggle IsChecked, so a checked item cannot be unchecked by clicking it.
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
            // All RadioMenuItem siblings form one group, and an item with no logical parent skips
            // the update.
            var parent = this.Parent as DependencyObject;
            if (parent != null)
            {
                var groupMenuItems = LogicalTreeHelper.GetChildren(parent);
                foreach (var groupMenuItem in groupMenuItems)
                {
                    var otherMenuItem = groupMenuItem as RadioMenuItem;
                    if (otherMenuItem != null && otherMenuItem != this && otherMenuItem.IsChecked)
                    {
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
