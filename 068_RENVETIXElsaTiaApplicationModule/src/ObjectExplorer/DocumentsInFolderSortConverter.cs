/*
 * Orders a folder's mixed tree items for WPF binding. The static Sort puts folders first in
 * natural name order, then documents by number and name. Convert maps null to an empty list and
 * passes any other value, cast to the item sequence, to MemosInFolderSortConverter.Sort.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class DocumentsInFolderSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new List<ObjectExplorerTreeViewModel>();
            }

            return MemosInFolderSortConverter.Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public static IEnumerable<ObjectExplorerTreeViewModel> Sort(IEnumerable<ObjectExplorerTreeViewModel> collection)
        {
            // Zero or one item comes back as the same instance. With two or more, anything that is
            // neither a folder nor a document is left out of the result.
            if (collection.Count() < 2)
            {
                return collection;
            }
            List<ObjectExplorerTreeViewModel> result = new List<ObjectExplorerTreeViewModel>();

            var filteredModel = collection.Where(m => m is FolderViewModel).OfType<FolderViewModel>();
            filteredModel = filteredModel.OrderBy(f => f.Name, NaturalStringComparer.Instance);
            result.AddRange(filteredModel);

            var filteredModel2 = collection.Where(d => d is DocumentViewModel).OfType<DocumentViewModel>();
            // Documents sharing a DocumentNumber fall back to Name order, e.g. numbers 2, 1, 2
            // named B, A, A come out as 1, 2/A, 2/B.
            filteredModel2 = filteredModel2.OrderBy(d => d.DocumentNumber).ThenBy(d => d.Name);
            result.AddRange(filteredModel2);

            return result;
        }
    }
}
