/*
 * A ListBox that wraps each item in a ProjectListBoxItem container, unless the item already is one
 * and serves as its own container.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public class ProjectListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ProjectListBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ProjectListBoxItem;
        }
    }
}
