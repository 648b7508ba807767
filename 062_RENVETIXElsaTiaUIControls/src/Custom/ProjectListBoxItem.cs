/*
 * The item container used by ProjectListBox. It adds an IsProjectValid dependency property that
 * can be bound and styled, and an item counts as valid until this is set false.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public class ProjectListBoxItem : ListBoxItem
    {
        public bool IsProjectValid
        {
            get { return (bool)GetValue(IsProjectValidProperty); }
            set { SetValue(IsProjectValidProperty, value); }
        }

        public static readonly DependencyProperty IsProjectValidProperty =
            DependencyProperty.Register(
                "IsProjectValid",
                typeof(bool),
                typeof(ProjectListBoxItem),
                new PropertyMetadata(true));
    }
}
