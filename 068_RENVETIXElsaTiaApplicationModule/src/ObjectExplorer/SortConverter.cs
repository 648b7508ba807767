/*
 * Orders object explorer tree items for binding: folders come first in natural name order,
 * followed by the remaining items. The type of the first non-folder item picks how those are
 * sorted.
 */
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

public class SortConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        return Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }

    public static IEnumerable<ObjectExplorerTreeViewModel>? Sort(IEnumerable<ObjectExplorerTreeViewModel>? collection)
    {
        // Null or fewer than two items return the same instance unsorted. The source may be
        // enumerated several times below.
        if (collection == null || collection.Count() < 2)
            return collection;

        var sortedList = new List<ObjectExplorerTreeViewModel>();

        var folders = collection.Where(m => m is FolderViewModel).OfType<FolderViewModel>();
        folders = folders.OrderBy(f => f.Name, NaturalStringComparer.Instance);
        sortedList.AddRange(folders);

        // Non-folder items in input order; the first of them decides the branch.
        var param = collection.Where(m => m is not FolderViewModel);

        if (param.Any())
        {
            var first = param.First();
            // In each typed branch OfType drops items that do not match the first item's type, so
            // a mixed list loses them. Only the final else keeps every non-folder item.
            if (first is DocumentViewModel)
            {
                var docs = param.OfType<DocumentViewModel>();
                // Documents sort by DocumentNumber with the default comparer, and Name only breaks
                // ties, also without natural ordering.
                docs = docs.OrderBy(d => d.DocumentNumber).ThenBy(d => d.Name);
                sortedList.AddRange(docs);
            }
            else if (first is TagViewModel)
            {
                var tags = param.OfType<TagViewModel>();
                // Natural ordering, so for example "T2" sorts before "T10", where plain ordinal
                // comparison would reverse them.
                tags = tags.OrderBy(t => t.Name, NaturalStringComparer.Instance);
                sortedList.AddRange(tags);
            }
            else if (first is MemoViewModel)
            {
                var memos = param.OfType<MemoViewModel>();
                memos = memos.OrderBy(m => m.Name, NaturalStringComparer.Instance);
                sortedList.AddRange(memos);
            }
            else if (first is NetworkViewViewModel)
            {
                var networkViews = param.OfType<NetworkViewViewModel>();
                networkViews = networkViews.OrderBy(n => n.Name, NaturalStringComparer.Instance);
                sortedList.AddRange(networkViews);
            }
            else if (first is QuotationViewModel)
            {
                var quots = param.OfType<QuotationViewModel>();
                // Quotations sort by DocumentNumber, then QuotationNumber; Name is not used.
                quots = quots.OrderBy(q => q.DocumentNumber).ThenBy(q => q.QuotationNumber);
                sortedList.AddRange(quots);
            }
            else
            {
                // Unknown item types fall back to natural ordering by Name.
                param = param.OrderBy(e => e.Name, NaturalStringComparer.Instance);
                sortedList.AddRange(param);
            }
        }

        return sortedList;

    }
}
