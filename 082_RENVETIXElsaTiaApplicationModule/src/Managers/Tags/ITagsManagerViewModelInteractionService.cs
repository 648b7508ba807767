/*
 * Tag-manager UI operations added to the common set. They include entering codes under validation,
 * choosing a merge target, word clouds and word lists for tags or tag groups, and splitting a
 * code. They also cover delete and file prompts, codebook import and export, a redundant-coding
 * analyzer, and smart code creation.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags
{
    public interface ITagsManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        string[] PromptEnterCodes(RENVETIX.ElsaTia.UI.Documents.BusinessLogic.CreateFreeCodesValidationService validationService);

        /// <summary>
        /// Returns MergeParameters for the given tags. Implementations must use the method name
        /// exactly as written.
        /// </summary>
        MergeParameters PromtMergeTarget(List<Tag> tags);

        void OpenWordCloud(IEnumerable<Tag> tags);

        void OpenWordCloud(IEnumerable<TagGroup> tagGroups);

        void OpenWordList(IEnumerable<Tag> tags);

        void OpenWordList(IEnumerable<TagGroup> tagGroups);

        SplitTagConfiguration OpenSplitCodeControl(Tag tag);

        void ReportEntityGroupNotDeletedCodes(List<Tag> notDeletedTags);

        /// <summary>
        /// Returns the user's answer as a MessageResult.
        /// </summary>
        MessageResult QueryDeleteQuotations();

        /// <summary>
        /// The file prompts return parameter objects: an ImportCodesParameter here and an
        /// ExportCodesParameter below.
        /// </summary>
        ImportCodesParameter QueryForImportFile();

        ExportCodesParameter QueryForExportFile();

        void ExportCodebook(IEnumerable<Tag> availableCodes);

        void ImportCodebook();

        void OpenRedundantCodingsAnalyzer();

        Tag CreateSmartTag(CreateSmartCodeDialogClient client);
    }
}
