using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    /// <summary>
    /// The scope list of the word cruncher: the scope's entities (with their folders) as rows that
    /// the user checks. Every check or uncheck of a row's check box raises
    /// <see cref="CheckableListView.CheckedItemsChanged"/> with all checked rows.
    /// </summary>
    public class ScopeListView : CheckableListView
    {
        public override Type ItemType => typeof(ScopeListItem);

        /// <summary>
        /// Folder rows stand among the ScopeListItem rows, so they count as items too.
        /// </summary>
        protected override bool IsOfItemType(object value) => value is FolderViewModel || base.IsOfItemType(value);

        /// <summary>
        /// Selects exactly the given rows (those the list shows) and scrolls the first into view.
        /// </summary>
        public void SetSelectedScopeItems(List<IEntityViewModel> items)
        {
            SelectedItems.Clear();
            foreach (var item in items.Where(item => Items.Contains(item)))
            {
                SelectedItems.Add(item);
            }

            if (SelectedItem != null)
            {
                ScrollIntoView(SelectedItem);
            }
        }
    }
}
