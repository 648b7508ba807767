/*
 * Callbacks for a split-code view whose columns change at run time. They cover adding tag columns
 * at an index or quotation columns, removing tag columns, selecting and restoring quotations,
 * reacting to a changed tag set, focusing the table, and closing.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.SplitCodes
{
    public interface IDynamicColumns
    {
        /// <summary>
        /// The index sets where the tag column goes. The quotation-column overload takes no index.
        /// </summary>
        void AddColumn(TagColumnViewModel header, int index);

        void AddColumn(QuotationColumnViewModel header);

        void RemoveColumn(TagColumnViewModel column);

        void SelectQuotation(QuotationViewModel selectedQuotationModel);

        void CloseControl();

        void RestoreSelection(List<QuotationViewModel> quotationModels);

        /// <summary>
        /// Receives the current tag set as a HashSet, which holds no duplicates.
        /// </summary>
        void TagsCollectionCanged(HashSet<Tag> tags);

        void SetFocusInTable(bool qoutationSelected);
    }
}
