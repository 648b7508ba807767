using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    /// <summary>
    /// Content of the pickers that add coders, documents or codes to the agreement analysis: a list
    /// of the available items, sorted by name, in which several can be selected.
    /// </summary>
    public abstract class SelectItemsDialog<T> : UserControl
    {
        private readonly ListBox List;

        protected SelectItemsDialog(IEnumerable<T> availableItems, System.Func<T, string> name)
        {
            Contract.RequiresNotNull(availableItems, nameof(availableItems));

            List = new ListBox
            {
                SelectionMode = SelectionMode.Extended,
                MinWidth = 250,
                MaxHeight = 400,
                DisplayMemberPath = "Name",
                ItemsSource = availableItems.OrderBy(name).ToList(),
            };
            Content = List;
        }

        /// <summary>
        /// The items selected in the list, in list order.
        /// </summary>
        protected List<T> SelectedItems => List.Items.OfType<T>().Where(item => List.SelectedItems.Contains(item)).ToList();
    }
}
