/*
 * Orders the nodes of a query tree for a WPF binding, doing the work directly in Convert rather
 * than through a static Sort. Items are laid out in eight type blocks, each group type followed by
 * its members: document groups, documents, tag groups, tags, memo groups, memos, network groups,
 * networks. Every block is ordered by Name with NaturalStringComparer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Converter used for the sorting of the tree(s) for a Query in the Owner Search state
    /// Sorting is done by: 1. Grouping node types
    ///                     2. Alphabetically (natural order) by name
    /// </summary>
    public class QuerySortConverter:IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = value as IEnumerable<ObjectExplorerTreeViewModel>;
            // Unlike the other sort converters, this one returns the original value, not an empty
            // list, when the value is null, when it is not a sequence of tree view models, or when
            // it has fewer than two items.
            if (items == null || items.Count() < 2)
            {
                return value;
            }
            var list = new List<ObjectExplorerTreeViewModel>();

            //Document groups
            var dg = items.Where(m => m is DocumentGroupModel);
            // Each block re-enumerates items, so the source is scanned once per block, eight times
            // in all, plus once for the Count() check.
            dg = dg.OrderBy(dg => dg.Name, NaturalStringComparer.Instance);
            list.AddRange(dg);

            //Documents
            var documents = items.Where(m => m is DocumentViewModel);
            documents = documents.OrderBy(d => d.Name, NaturalStringComparer.Instance);
            list.AddRange(documents);

            //Tag groups
            var tg = items.Where(m => m is TagGroupViewModel);
            tg = tg.OrderBy(tg => tg.Name, NaturalStringComparer.Instance);
            list.AddRange(tg);

            //Tags
            var tags = items.Where(m => m is TagViewModel);
            tags = tags.OrderBy(t => t.Name, NaturalStringComparer.Instance);
            list.AddRange(tags);

            //Memo groups
            var mg = items.Where(m => m is MemoGroupViewModel);
            mg = mg.OrderBy(mg => mg.Name, NaturalStringComparer.Instance);
            list.AddRange(mg);

            //Memos
            var memos = items.Where(m => m is MemoViewModel);
            memos = memos.OrderBy(m => m.Name, NaturalStringComparer.Instance);
            list.AddRange(memos);

            //Network groups
            var nwg = items.Where(m => m is NetworkViewGroupViewModel);
            nwg = nwg.OrderBy(nwg => nwg.Name, NaturalStringComparer.Instance);
            list.AddRange(nwg);

            //Networks
            var networks = items.Where(m => m is NetworkViewViewModel);
            networks = networks.OrderBy(nw => nw.Name, NaturalStringComparer.Instance);
            list.AddRange(networks);

            // Items of any type outside these eight, such as folders or quotations, are not in the
            // returned list.
            return list;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
