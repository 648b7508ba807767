/*
 * Tag manager interaction that adds code entry prompts, merging, code import and export, codebook
 * handling, analysis tools, smart tags, diagrams and retrieval on top of the base service.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;

public interface ITagsManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    /// <summary>
    /// Each prompt returns an array of entered names under the given parent tag. The folder prompts
    /// take the free-code validation service, while code entry takes a general validation service.
    /// </summary>
    string[] PromptEnterCodes(IValidationService validationService, Tag parentTag);

    string[] PromptEnterFolders(CreateFreeCodesValidationService validationService, Tag parentTag);

    /// <summary>
    /// The explicit public modifier is allowed on interface members and changes nothing, because
    /// interface members are public by default.
    /// </summary>
    public string[] PromptEnterSingleFolder(
        CreateFreeCodesValidationService validationService,
        Tag parentTag);

    /// <summary>
    /// Returns the merge parameters chosen for the given tags.
    /// </summary>
    MergeParameters PromtMergeTarget(List<Tag> tags);

    /// <summary>
    /// Unlike the sorted getters of the base interface, these three return plain enumerables with
    /// no order stated.
    /// </summary>
    IEnumerable<Entity> GetAllItems();

    IEnumerable<Entity> GetSelectedItems();

    IEnumerable<Entity> GetFilteredItems();

    void OpenWordCruncher(IEnumerable<Entity> entities);

    void OpenWordCruncher(IEnumerable<TagGroup> tagGroups);

    /// <summary>
    /// One overload takes tags together with folders; the other takes tag groups.
    /// </summary>
    void OpenAISummary(IEnumerable<Tag> tags, List<Folder> folders);
    void OpenAISummary(IEnumerable<TagGroup> tagGroups);

    void OpenConcept(IEnumerable<Entity> entities);

    void OpenOpinionMining(IEnumerable<Entity> entities);

    void SplitCode(Tag tag);

    void ConvertToCodeCategory(Tag tag);

    /// <summary>
    /// QueryForImportFile and QueryForExportFile return parameter objects that describe the chosen
    /// file.
    /// </summary>
    ImportCodesParameter QueryForImportFile();

    ExportCodesParameter QueryForExportFile();

    void ExportCodebook(IEnumerable<Tag> availableCodes);

    void ImportCodebook();

    void OpenRedundantCodingsAnalyzer();

    Tag CreateSmartTag(CreateSmartCodeDialogClient client);

    /// <summary>
    /// Returns the DPI scale, for example for sizing image exports.
    /// </summary>
    System.Windows.DpiScale GetScale();

    string QueryImageExportFile(string filename);

    void EditSmartTag(Tag tag);

    DocumentCodeDistributionBarChart GetDiagram();

    /// <summary>
    /// The retrieval tool takes tags, groups and folders separately, plus a retrieval category.
    /// </summary>
    void OpenRetrivalTool(List<Tag> tags, List<TagGroup> groups, List<Folder> folders, RetrievalCategory category);

    void RefreshList();

    string ActiveSortPropertyName { get; }
}
