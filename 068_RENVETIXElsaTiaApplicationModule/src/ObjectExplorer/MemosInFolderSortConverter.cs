/*
 * Orders the children of a folder node for a WPF binding: folder view models first, then memo view
 * models, each group ordered by Name with NaturalStringComparer. Convert maps a null source to an
 * empty list and hands anything else to the static Sort, which other converters can also call
 * directly.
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
    /// Sorts memos alphabetically and folders first (again alphabetically)
    /// </summary>
    public class MemosInFolderSortConverter : IValueConverter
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
            // With fewer than two items nothing is reordered or filtered, so a lone item of any
            // type passes through unchanged.
            if (collection.Count() < 2)
            {
                return collection;
            }

            var list = new List<ObjectExplorerTreeViewModel>();
            
            //Subnodes first
            var folders = collection.Where(m => m is FolderViewModel).OfType<FolderViewModel>();
            folders = folders.OrderBy(f => f.Name, NaturalStringComparer.Instance);
            list.AddRange(folders);

            // Items that are neither folders nor memos are never added to the result, so they
            // disappear once two or more items are present.
            var memos = collection.Where(m => m is MemoViewModel);
            memos = memos.OrderBy(m => m.Name, NaturalStringComparer.Instance);
            list.AddRange(memos);

            return list;
        }
    }
}
