/*
 * Orders items in a tag folder: folders by natural name first, then TagViewModel items by natural
 * name, with other types left out. Convert maps null to a new empty list and otherwise calls Sort.
 */
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

public class TagsInFolderSortConverter : IValueConverter
{
    public object Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (value == null)
        {
            return new List<ObjectExplorerTreeViewModel>();
        }
        return Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }

    public static IEnumerable<ObjectExplorerTreeViewModel> Sort(IEnumerable<ObjectExplorerTreeViewModel> collection)
    {
        // One or zero items return the input unchanged, even if it holds non-tag items.
        if (collection.Count() < 2)
            return collection;

        var sortedList = new List<ObjectExplorerTreeViewModel>();

        var folders = collection.Where(m => m is FolderViewModel).OfType<FolderViewModel>();
        folders = folders.OrderBy(f => f.Name, NaturalStringComparer.Instance);
        sortedList.AddRange(folders);

        // For example, folders "F10" and "F2" with tags "t10" and "t2" give F2, F10, t2, t10.
        var tags = collection.Where(t => t is TagViewModel);
        tags = tags.OrderBy(t => t.Name, NaturalStringComparer.Instance);
        sortedList.AddRange(tags);

        return sortedList;
    }
}
