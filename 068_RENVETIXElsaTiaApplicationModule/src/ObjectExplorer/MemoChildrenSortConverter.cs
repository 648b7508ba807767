using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

/// <summary>
/// Binding converter that orders an item's children as memos, then tags, then quotations; children
/// of any other type are dropped from the result.
/// </summary>
public class MemoChildrenSortConverter : IValueConverter
{
    /// <inheritdoc />
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null source yields an empty list so the bound view shows no children.
        if (value == null) return new List<ObjectExplorerTreeViewModel>();

        // A value that is not an IEnumerable of tree view models reaches Sort as null.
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

        // populate temp with memos ordered by Name
        var memos = collection.Where(m => m is MemoViewModel);
        // Memos have no order keys of their own, so Name alone decides their order.
        memos = memos.OrderBy(m => m.Name);
        temp.AddRange(memos);
        // populate temp with tag ordered by RootOrder > Order > Name
        var tags = collection.Where(m => m is TagViewModel).OfType<TagViewModel>();
        // Tags keep their manual ordering first; Name only breaks ties between equal RootOrder and
        // Order.
        tags = tags.OrderBy(t => t.RootOrder).ThenBy(t => t.Order).ThenBy(t => t.Name);
        temp.AddRange(tags);

        // populate temp with quotations ordered by DocumentNumber > QuotationNumber
        var quots = collection.Where(m => m is QuotationViewModel).OfType<QuotationViewModel>();
        // Quotations follow document order, then their number within the document.
        quots = quots.OrderBy(q => q.DocumentNumber).ThenBy(q => q.QuotationNumber);
        temp.AddRange(quots);

        // return temp
        return temp;
    }
}
