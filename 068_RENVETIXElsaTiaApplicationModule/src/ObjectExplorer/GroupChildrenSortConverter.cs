/*
 * Sorts a group's children for WPF binding into four blocks in a fixed order: documents by number,
 * then tags, memos and network views, each block by name with the natural string comparer. Convert
 * hands the bound value, cast to the item sequence, straight to Sort. ConvertBack always throws,
 * so the converter works one way only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class GroupChildrenSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Sort(value as IEnumerable<ObjectExplorerTreeViewModel>);
        }

        public static IEnumerable<ObjectExplorerTreeViewModel> Sort(IEnumerable<ObjectExplorerTreeViewModel> collection)
        {
            // Fewer than two items are returned as the same instance. Otherwise items of any other
            // type are dropped, and the input is enumerated once per block.
            if (collection.Count() < 2)
            {
                return collection;
            }

            List<ObjectExplorerTreeViewModel> result = new List<ObjectExplorerTreeViewModel>();

            var filteredModels = collection.Where(m => m is DocumentViewModel);
            result.AddRange(filteredModels.OrderBy(t => DocumentNumber(t)));

            filteredModels = collection.Where(m => m is TagViewModel);
            result.AddRange(filteredModels.OrderBy(t => t.Name, NaturalStringComparer.Instance));

            filteredModels = collection.Where(m => m is MemoViewModel);
            result.AddRange(filteredModels.OrderBy(t => t.Name, NaturalStringComparer.Instance));

            filteredModels = collection.Where(m => m is NetworkViewViewModel);
            result.AddRange(filteredModels.OrderBy(t => t.Name, NaturalStringComparer.Instance));

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Nodes whose entity is not a Document get -1, so they sort ahead of every document
        /// numbered 0 or higher.
        /// </summary>
        private static int DocumentNumber(ObjectExplorerTreeViewModel model)
        {
            if (model.Entity is Document doc)
            {
                return doc.Number;
            }

            return -1;
        }
    }
}
