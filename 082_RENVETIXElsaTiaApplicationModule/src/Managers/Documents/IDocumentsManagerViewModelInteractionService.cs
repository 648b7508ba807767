/*
 * Document-manager UI operations added to the common manager service. They cover word clouds and
 * word lists for documents or document groups; adding documents from a file, folder, URL or linked
 * video; opening a new document; renumbering; auto-coding prompts; repairing a document's source;
 * and choosing folders for content export.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents
{
    public interface IDocumentsManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        void OpenWordCloud(IEnumerable<Document> documents);

        void OpenWordCloud(IEnumerable<DocumentGroup> groups);

        void OpenWordList(IEnumerable<Document> documents);

        void OpenWordList(IEnumerable<DocumentGroup> documentGroups);

        /// <summary>
        /// Returns a nullable start number for renumbering.
        /// </summary>
        int? AskRenumberDocumentsStartNumber();

        /// <summary>
        /// Returns a bool and passes the chosen code name and search context back through the out
        /// parameters.
        /// </summary>
        bool AskAutoCoding(out string codeName, out AutoCodingSearchContext searchContext);

        void AddDocumentsFromFile();

        void AddDocumentsFromFolder();

        void AddDocumentsFromUrl();
        
        void AddLinkedVideoDocuments();

        void OpenNewDocument(Document doc);

        bool AskForDocumentSourceReplacementFileAndRepair(Document doc);
        
        /// <summary>
        /// Receives lastUsedFolder and returns the chosen folder through the out parameter folder.
        /// The bool result reports the outcome. The overload below does the same for several
        /// documents.
        /// </summary>
        bool AskForExportDocumentContentSavePath(Document doc, out string folder, string lastUsedFolder);
        
        bool AskForExportDocumentsContentSavePath(IEnumerable<Document> docs, out string folder, string lastUsedFolder);
    }
}
