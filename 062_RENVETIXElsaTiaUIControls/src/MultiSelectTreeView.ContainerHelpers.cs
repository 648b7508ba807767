using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls;

public partial class MultiSelectTreeView
{
    private static partial class ContainerHelpers
    {
        /// <summary>
        /// Generates the container of the item at the index of a virtualizing container: the
        /// container is templated and laid out so that it has its items host, the host gets its
        /// generator, and the host brings the index into view, which generates the container. While
        /// this runs the container is marked as materializing, so the new item's request to be
        /// brought into view does not scroll the tree. Null for an index outside the items or a
        /// container that has no items host (a collapsed branch).
        /// </summary>
        private static MultiSelectTreeViewItem? GetContainerForVirtualizedIndex(ITreeViewItemContainer self, int index)
        {
            if (index < 0 || index >= self.Items.Count)
                return null;

            self.ApplyTemplate();
            var itemsHost = ItemsHostPropertyInfo.GetValue(self.Self) as Panel;
            if (itemsHost is null)
            {
                self.UpdateLayout();
                itemsHost = ItemsHostPropertyInfo.GetValue(self.Self) as Panel;
            }
            if (itemsHost is null)
                return null;

            EnsureGeneratorMethodInfo.Invoke(itemsHost, null);

            self.IsMaterializingVirtualizedItem = true;
            try
            {
                if (itemsHost is VirtualizingPanel virtualizingPanel)
                    virtualizingPanel.BringIndexIntoViewPublic(index);
                else
                    self.UpdateLayout();

                return (MultiSelectTreeViewItem?)self.ItemContainerGenerator.ContainerFromIndex(index);
            }
            finally
            {
                self.IsMaterializingVirtualizedItem = false;
            }
        }
    }
}
