/*
 * Reorders a tree node's children into fixed type groups: documents first, ordered by number, then
 * tags, memos, network views and queries, each ordered by name. A node that matches none of these
 * types is left out of the returned list. Collections with fewer than two items come back
 * unchanged, and converting back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class GroupChildrenSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var values = value as IEnumerable<ObjectExplorerTreeViewModel>;
            // With zero or one item there is nothing to sort, so the original object is returned
            // rather than a new list.
            if (values.Count() < 2)
            {
                return value;
            }

            List<ObjectExplorerTreeViewModel> newList = new List<ObjectExplorerTreeViewModel>();

            var task = values.Where(m => m is DocumentViewModel);
            // A document whose entity is not a Document gets -1 and sorts ahead of numbered ones,
            // e.g. -1, 3, 7.
            newList.AddRange(task.OrderBy(t => DocumentNumber(t)));

            task = values.Where(m => m is TagViewModel);
            newList.AddRange(task.OrderBy(t => t.Name));

            task = values.Where(m => m is MemoViewModel);
            newList.AddRange(task.OrderBy(t => t.Name));

            task = values.Where(m => m is NetworkViewViewModel);
            newList.AddRange(task.OrderBy(t => t.Name));

            task = values.Where(m => m is BaseQueryViewModel);
            task = task.OrderBy(q => q.Name);
            newList.AddRange(task);

            return newList;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gives the wrapped Document's Number, or -1 when the entity is not a Document.
        /// </summary>
        private int DocumentNumber(ObjectExplorerTreeViewModel model)
        {
            var document = model.Entity as Document;
            if (document == null)
                return -1;

            return document.Number;
        }
    }
}
