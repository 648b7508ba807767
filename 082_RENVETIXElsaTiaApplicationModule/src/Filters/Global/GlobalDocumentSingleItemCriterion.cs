/*
 * Wraps a single-item criterion on documents for the global filter view, passing the Document
 * entity type and one localized label for filtering documents in a group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

public class GlobalDocumentSingleItemCriterion : GlobalViewModelSingleItemCriterion<Document>
{
    public GlobalDocumentSingleItemCriterion(SingleItemCriterion<Document> criterion) :
        base(criterion,
            EntityType.Document,
            UiStrings.Global__Filter_documents_in_group_Item.UiString())
    {
    }
}
