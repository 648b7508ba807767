/*
 * Quotation-manager UI operations added to the common set. They include picking or entering codes,
 * choosing and running a merge, word clouds and word lists for quotations or tags, and the coding
 * dialog with its ribbon placement target. They also include reporting codes kept after a group
 * delete and creating smart codes.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Quotations
{
    public interface IQuotationsManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        List<Tag> PromptPickCodes(List<Tag> availableTags);

        /// <summary>
        /// Takes a validation service for the entered codes and returns them as a string array.
        /// </summary>
        string[] PromptEnterCodes(RENVETIX.ElsaTia.UI.Documents.BusinessLogic.CreateOpenCodesValidationService validationService);

        /// <summary>
        /// Produces the MergeQuotationsParameters that ExecuteMerge later takes.
        /// </summary>
        MergeQuotationsParameters PromptForMergeStrategy(IEnumerable<Entity> selectedQuotations);

        void OpenWordCloud(IEnumerable<Quotation> quotation);

        void OpenWordCloud(IEnumerable<Tag> tags);

        void OpenWordList(IEnumerable<Quotation> quotations);

        void OpenWordList(IEnumerable<Tag> tags);

        void ExecuteMerge(MergeQuotationsParameters mergeParameters);

        void OpenCodingDialog(List<Quotation> quotations);

        FrameworkElement GetCodingDialogPlacementTargetForRibbon();

        void ReportEntityGroupNotDeletedCodes(List<Tag> notDeletedTags);

        Tag CreateSmartTag(CreateSmartCodeDialogClient client);
    }
}
