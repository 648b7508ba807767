/*
 * Orders items in a folder of network views: natural-name-sorted folders first, then
 * NetworkViewViewModel items by natural name. Other item types are left out. Convert returns a new
 * empty list for null input and otherwise passes the value to MemosInFolderSortConverter.Sort
 * rather than the Sort method here.
 */
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer.Sort_Converter;

public class NetworksInFolderSortConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (value == null)
        { 
            return new List<ObjectExplorerTreeViewModel>(); 
        }
        return MemosInFolderSortConverter.Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }

    public static IEnumerable<ObjectExplorerTreeViewModel> Sort(IEnumerable<ObjectExplorerTreeViewModel> collection)
    {
        // Fewer than two items come back as the same instance without filtering. A null collection
        // reaches Count and throws.
        if (collection.Count() < 2)
            return collection;

        var sortedList = new List<ObjectExplorerTreeViewModel>();

        var folders = collection.Where(m => m is FolderViewModel).OfType<FolderViewModel>();
        folders = folders.OrderBy(f => f.Name, NaturalStringComparer.Instance);
        sortedList.AddRange(folders);

        // Keeps only NetworkViewViewModel items; folders were added above and everything else is
        // dropped.
        var memosInFolder = collection.Where(m => m is NetworkViewViewModel);
        memosInFolder = memosInFolder.OrderBy(m => m.Name, NaturalStringComparer.Instance);
        sortedList.AddRange(memosInFolder);

        return sortedList;
    }
}
