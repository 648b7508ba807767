/*
 * Orders the children of a quotation node for a WPF binding: tags first, then memos, then
 * quotations. Convert maps null to an empty list and passes other values to the static Sort, which
 * builds a new list block by block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Sorts the children of a quotation: tags first (by order, then alphabetically), then memos (alphabetically)
    /// and then quotations by their position inside the owning document
    /// </summary>
    public class QuotationSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new List<ObjectExplorerTreeViewModel>();
            }

            return Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public static IEnumerable<ObjectExplorerTreeViewModel> Sort(IEnumerable<ObjectExplorerTreeViewModel> collection)
        {
            if (collection.Count() < 2)
            {
                return collection;
            }

            var list = new List<ObjectExplorerTreeViewModel>();

            #region Subnodes first
            //Tags
            var tags = collection.OfType<TagViewModel>().Where(m => m is TagViewModel);
            // Tags are ranked by Order first, and Name only breaks ties, so a tag 'Zeta' with
            // Order 1 comes before a tag 'Alpha' with Order 2.
            tags = tags.OrderBy(t => t.Order).ThenBy(t => t.Name, NaturalStringComparer.Instance);
            list.AddRange(tags);

            //Memos
            var memos = collection.OfType<MemoViewModel>().Where(m => m is MemoViewModel);
            memos = memos.OrderBy(t => t.Name, NaturalStringComparer.Instance);
            list.AddRange(memos);

            //Quotations
            var quotations = collection.OfType<QuotationViewModel>().Where(m => m is QuotationViewModel);
            // Quotations are grouped by DocumentNumber and ranked by QuotationNumber inside each
            // document. Other node types, such as folders, are dropped once two or more items are
            // present.
            quotations = quotations.OrderBy(q => q.DocumentNumber).ThenBy(q => q.QuotationNumber);
            list.AddRange(quotations);
            #endregion

            return list;
        }
    }
}
