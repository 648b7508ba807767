using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;

/// <summary>
/// Document manager callbacks: opening analysis tools, adding documents and exporting their
/// content.
/// </summary>
public interface IDocumentsManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    void OpenWordCruncher(IEnumerable<Entity> entities);

    void OpenWordCruncher(IEnumerable<DocumentGroup> groups);

    void OpenConcept(IEnumerable<Entity> entities);

    void OpenOpinionMining(IEnumerable<Entity> entities);

    void OpenRetrivalTool(List<Document> textDocuments, List<DocumentGroup> groups, List<Folder> folders, RetrievalCategory category);

    /// <summary>
    /// Null means the user cancelled the renumbering prompt.
    /// </summary>
    int? AskRenumberDocumentsStartNumber();

    void AddDocumentsFromFile();

    void AddDocumentsFromFolder();

    void AddDocumentsFromUrl();

    void AddLinkedVideoDocuments();

    void ImportTranscripts();

    void OpenNewDocument(Document doc, bool openInEditMode = false);

    /// <summary>
    /// Returns false on cancel, and folder should then not be used.
    /// </summary>
    bool AskForExportDocumentContentSavePath(Document doc, out string folder);

    bool AskForExportDocumentsContentSavePath(IEnumerable<Document> docs, out string folder);

    /// <summary>
    /// The folder forms ask for a folder to export into; lastUsedFolder is preselected when given.
    /// </summary>
    bool AskForExportDocumentContentSavePath(Document doc, out string folder, string lastUsedFolder);

    bool AskForExportDocumentsContentSavePath(IEnumerable<Document> docs, out string folder, string lastUsedFolder);

    void OpenWordCloud(IEnumerable<Document> documents);

    void OpenWordCloud(IEnumerable<DocumentGroup> groups);

    void OpenWordList(IEnumerable<Document> documents);

    void OpenWordList(IEnumerable<DocumentGroup> documentGroups);

    /// <summary>
    /// Returns false when the user cancels; the out values are then null.
    /// </summary>
    bool AskAutoCoding(out string codeName, out AutoCodingSearchContext searchContext);

    /// <summary>
    /// Asks for a file that replaces the linked source of the document and repairs the link;
    /// false when the user cancels or the source cannot be repaired.
    /// </summary>
    bool AskForDocumentSourceReplacementFileAndRepair(Document doc);

    TagDistributionDiagram GetDiagram();

    /// <summary>
    /// Receives the success count alongside failure messages so both can be reported together.
    /// </summary>
    void ReportExportFailures(int numberOfDocumentsExported, List<string> exportFailures);

    string QueryImageExportFile(string filename);

    void RefreshList();

    string ActiveSortPropertyName { get; }
}
