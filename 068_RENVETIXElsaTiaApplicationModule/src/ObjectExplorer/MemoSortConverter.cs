/*
 * Supplies a WPF binding converter whose Convert hands the folder-then-memo ordering to
 * MemosInFolderSortConverter.Sort. It also has a separate static Sort that keeps only quotation
 * view models, ordered by QuotationNumber.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Sorts folders first and then memos (alphabetically); Sort orders quotations by their numbering
    /// </summary>
    public class MemoSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return new List<ObjectExplorerTreeViewModel>();
            }

            // The ordering here comes from MemosInFolderSortConverter, not from this class's own
            // Sort, so the result holds folders and memos.
            return MemosInFolderSortConverter.Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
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

            // Items that are not QuotationViewModel are dropped, so quotations A (number 3) and B
            // (number 1) plus one memo come back as B, A.
            return collection.OfType<QuotationViewModel>().ToList().OrderBy(vm => vm.QuotationNumber).Cast<ObjectExplorerTreeViewModel>().ToList();
        }
    }
}
