/*
 * Orders the mixed child nodes of a network-related tree node for a WPF binding. Sort builds one
 * list in fixed type blocks: documents, then quotations from documents, then quotations from
 * memos, then tags, memos and networks, then folders split by content type, then document, tag,
 * memo and network groups. Each named block is ordered by Name with NaturalStringComparer, while
 * quotations are ordered by numbers on their Quotation model. Convert turns a null source into an
 * empty list and otherwise calls Sort.
 */
using Fluent;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Sorts network nodes: documents, quotations (by their position inside the owning document or memo), tags, memos and networks,
    /// then folders and groups; named items are sorted alphabetically
    /// </summary>
    public class NetworkNodesSortConverter : IValueConverter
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
            // Below two items the input is returned as is; from two items upward, only the types
            // matched by the blocks below are kept.
            if (collection.Count() < 2)
            {
                return collection;
            }

            var list = new List<ObjectExplorerTreeViewModel>();

            #region Subnodes first
            //Documents
            var documents = collection.OfType<DocumentViewModel>().ToList();
            list.AddRange(documents.OrderBy(d => d.Name, NaturalStringComparer.Instance));
            
            //Quotations for documents
            var documentQuotations = collection.OfType<QuotationViewModel>().Where(q => q.Quotation?.Source is Document).ToList();
            // The filter null-checks Quotation, so only quotations whose Source is a Document
            // reach this ordering. They are grouped by DocumentNumber and, within one document, by
            // Number: (doc 2, #1), (doc 1, #5), (doc 1, #2) become (doc 1, #2), (doc 1, #5), (doc
            // 2, #1).
            list.AddRange(documentQuotations.OrderBy(q => q.Quotation.DocumentNumber).ThenBy(q => q.Quotation.Number));

            var memoQuotations = collection.OfType<QuotationViewModel>().Where(q => q.Quotation?.Source is Memo).ToList();
            // Memo-based quotations are ordered by Number only; a quotation whose Source is
            // neither a Document nor a Memo, or whose Quotation is null, is not added at all.
            list.AddRange(memoQuotations.OrderBy(q => q.Quotation.Number));

            //Tags
            var tags = collection.OfType<TagViewModel>().ToList();
            list.AddRange(tags.OrderBy(d => d.Name, NaturalStringComparer.Instance));

            //Memos
            var memos = collection.OfType<MemoViewModel>().ToList();
            list.AddRange(memos.OrderBy(d => d.Name, NaturalStringComparer.Instance));

            //Networks
            var networks = collection.OfType<NetworkViewViewModel>().ToList();
            list.AddRange(networks.OrderBy(d => d.Name, NaturalStringComparer.Instance));

            //User folders
            var folders = collection.OfType<FolderViewModel>().ToList();
            //Document folders
            list.AddRange(folders.Where(f=>f.Folder?.ContentType == EntityType.Document).OrderBy(d => d.Name, NaturalStringComparer.Instance).ToList());
            //Memo folders
            list.AddRange(folders.Where(f => f.Folder?.ContentType == EntityType.Memo).OrderBy(d => d.Name, NaturalStringComparer.Instance).ToList());
            //Quotation folders
            list.AddRange(folders.Where(f => f.Folder?.ContentType == EntityType.Quotation).OrderBy(d => d.Name, NaturalStringComparer.Instance).ToList());
            //Network folders
            list.AddRange(folders.Where(f=>f.Folder?.ContentType == EntityType.NetworkView).OrderBy(d => d.Name, NaturalStringComparer.Instance).ToList());
            
            //Groups
            var documentsGrp = collection.OfType<DocumentGroupModel>().ToList();
            // Folders with a null Folder or any other ContentType match none of the four folder
            // filters above and are not added. Groups then follow in the order document, tag,
            // memo, network.
            list.AddRange(documentsGrp.OrderBy(d => d.Name, NaturalStringComparer.Instance));

            var tagsGrp = collection.OfType<TagGroupViewModel>().ToList();
            list.AddRange(tagsGrp.OrderBy(d => d.Name, NaturalStringComparer.Instance));

            var memosGrp = collection.OfType<MemoGroupViewModel>().ToList();
            list.AddRange(memosGrp.OrderBy(d => d.Name, NaturalStringComparer.Instance));

            var networksGrp = collection.OfType<NetworkViewGroupViewModel>().ToList();
            list.AddRange(networksGrp.OrderBy(d => d.Name, NaturalStringComparer.Instance));
            #endregion

            return list;
        }
    }
}
