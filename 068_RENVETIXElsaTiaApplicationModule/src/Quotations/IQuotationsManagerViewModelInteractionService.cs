/*
 * Quotation manager interaction that extends the base and IPopoverInfo with merging, smart tags,
 * coding tool access and relation type naming.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;

public interface IQuotationsManagerViewModelInteractionService : IManagerViewModelInteractionService, IPopoverInfo
{
    /// <summary>
    /// Returns a MergeQuotationsParameters, the same type that ExecuteMerge takes.
    /// </summary>
    MergeQuotationsParameters PromptForMergeStrategy(IEnumerable<Entity> selectedQuotations);

    void OpenWordCruncher(IEnumerable<Quotation> quotation);

    void OpenWordCruncher(IEnumerable<Tag> tags);

    void ExecuteMerge(MergeQuotationsParameters mergeParameters);

    Tag CreateSmartTag(QueryEditors.ViewModels.CreateSmartCodeDialogClient client);

    RelationTypeDefinition AskForRelationTypeNames(RelationTypeNamingRule namingRule);

    void OpenCodingTool(List<Quotation> quotations);

    /// <summary>
    /// Scrolls or navigates so the given quotation becomes visible.
    /// </summary>
    void BringIntoView(Quotation quotation);

    void ShowSelectedTags(Tag tag);

    void RefreshGroupList();
}
