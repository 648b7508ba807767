/*
 * Calls the split-codes logic makes on its view: adding tag columns at an index or quotation
 * columns, removing tag columns, selecting and restoring quotations, reacting to tag changes,
 * focusing, enabling import, and closing.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes;

public interface IDynamicColumns
{
	void AddColumn(TagColumnViewModel header, int index);
	void AddColumn(QuotationColumnViewModel header);
	void RemoveColumn(TagColumnViewModel column);
	void SelectQuotation(QuotationViewModel selectedQuotationModel);
	void CloseControl();
	void RestoreSelection(List<QuotationViewModel> quotationModels);
	void TagsCollectionCanged(HashSet<Tag> tags);
	void SetFocusInTable(bool qoutationSelected);
	void EnableDisableImportButton(bool enable);
}
