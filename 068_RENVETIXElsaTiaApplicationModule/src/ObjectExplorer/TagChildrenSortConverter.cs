using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Same as the memo sort but tags come before memos; quotations and other types are dropped.
    /// </summary>
    public class TagChildrenSortConverter: IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null source yields an empty list so the bound view shows no children.
            if (value == null) return new List<ObjectExplorerTreeViewModel>();

            return Sort(value as IEnumerable<ObjectExplorerTreeViewModel>) as IEnumerable<ObjectExplorerTreeViewModel>;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; a two-way binding that writes back throws here.
            throw new NotImplementedException();
        }

        public static IEnumerable<ObjectExplorerTreeViewModel> Sort(IEnumerable<ObjectExplorerTreeViewModel> collection)
        {
            // if there is only 1 or no item in the collection the collection order does not matter return collection
            if (collection.Count() < 2) return collection;
            
            var temp = new List<ObjectExplorerTreeViewModel>();

            // populate temp with tag ordered by RootOrder > Order > Name
            var tags = collection.Where(m => m is TagViewModel).OfType<TagViewModel>();
            // RootOrder, then Order, then Name, so that ties fall back to alphabetical order.
            tags = tags.OrderBy(t => t.RootOrder).ThenBy(t => t.Order).ThenBy(t => t.Name);
            temp.AddRange(tags);
            
            // populate temp with memos ordered by Name
            var memos = collection.Where(m => m is MemoViewModel);
            // Memos come after all tags, sorted by Name only.
            memos = memos.OrderBy(m => m.Name);
            temp.AddRange(memos);
            
            // return temp
            return temp;
        }
    }
}
