using System;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// The help topic ids that the views hand to the help (<c>Session.RequestHelp(mainTopic, subTopic)</c>);
    /// the help viewer's page coordinator maps each id to a page of the manual. An id is the
    /// constant's name without its "Id" ending; the sub ids name a part of a topic (its empty
    /// state, a section).
    /// </summary>
    public static class HelpIdHelper
    {
        /// <summary>
        /// No specific topic: the help opens its default page.
        /// </summary>
        public const string Ignore = null;

        #region Sub ids

        /// <summary>
        /// The empty state of a list of items (no items yet).
        /// </summary>
        public const string ItemEmptyStateSubId = "ItemEmptyState";

        /// <summary>
        /// The empty state of a list of groups (no groups yet).
        /// </summary>
        public const string GroupEmptyStateSubId = "GroupEmptyState";

        /// <summary>
        /// The conventions section of the page about the manual.
        /// </summary>
        public const string ManualConventionsSubId = "ManualConventions";

        #endregion

        #region Topic ids

        public const string AboutThisManualId = "AboutThisManual";
        public const string WelcomeControlId = "WelcomeControl";
        public const string ProjectControlId = "ProjectControl";
        public const string DocumentManagerId = "DocumentManager";
        public const string QuotationManagerId = "QuotationManager";
        public const string CodeManagerId = "CodeManager";
        public const string MemoManagerId = "MemoManager";
        public const string NetworkManagerId = "NetworkManager";
        public const string LinkManagerId = "LinkManager";
        public const string RelationManagerId = "RelationManager";
        public const string SurveyImportId = "SurveyImport";
        public const string WorkingWithGroupsId = "WorkingWithGroups";
        public const string DocumentGroupManagerId = "DocumentGroupManager";
        public const string CodeGroupManagerId = "CodeGroupManager";
        public const string MemoGroupManagerId = "MemoGroupManager";
        public const string NetworkGroupManagerId = "NetworkGroupManager";
        public const string NetworkEditorId = "NetworkEditor";
        public const string CodeBrowserId = "CodeBrowser";
        public const string DocumentBrowserId = "DocumentBrowser";
        public const string QuotationBrowserId = "QuotationBrowser";
        public const string MemoBrowserId = "MemoBrowser";
        public const string NetworkBrowserId = "NetworkBrowser";
        public const string CodeDocumentTableId = "CodeDocumentTable";
        public const string CodeCooccurrenceTableId = "CodeCooccurrenceTable";
        public const string CodeCoOccurrenceExplorerId = "CodeCoOccurrenceExplorer";
        public const string QueryToolId = "QueryTool";
        public const string SmartGroupEditorId = "SmartGroupEditor";
        public const string EnableIntercoderAgreementId = "EnableIntercoderAgreement";
        public const string IntercoderAgreementId = "IntercoderAgreement";
        public const string CreateNewProjectId = "CreateNewProject";
        public const string ImportProjectId = "ImportProject";
        public const string UserManagerId = "UserManager";
        public const string QuotationReaderId = "QuotationReader";
        public const string RetrievalTool_ScopePageId = "RetrievalTool_ScopePage";
        public const string RetrievalTool_PhraseSearchPageId = "RetrievalTool_PhraseSearchPage";
        public const string RetrievalTool_RegexSearchPageId = "RetrievalTool_RegexSearchPage";
        public const string RetrievalTool_NERPageId = "RetrievalTool_NERPage";
        public const string RetrievalTool_SentimentAnalysisPageId = "RetrievalTool_SentimentAnalysisPage";
        public const string RetrievalTool_ResultPageId = "RetrievalTool_ResultPage";
        public const string ReferencManagerImportId = "ReferencManagerImport";
        public const string TwitterImportId = "TwitterImport";
        public const string SPSSExportId = "SPSSExport";
        public const string FindRedundantCodingId = "FindRedundantCoding";
        public const string SearchProjectId = "SearchProject";
        public const string WordCloudId = "WordCloud";
        public const string WordListId = "WordList";
        public const string SplitCodeID = "SplitCode";
        public const string StopListId = "StopList";
        public const string FocusGroupdataAutoCodingId = "FocusGroupdataAutoCoding";
        public const string MemoAndCommentEditorID = "MemoAndCommentEditor";
        public const string ExportTransferBundleId = "ExportTransferBundle";
        public const string ExportQPDXId = "ExportQPDX";
        public const string MergeProjectId = "MergeProject";
        public const string ProjectBackupId = "ProjectBackup";
        public const string OptionsId = "Options";
        public const string DocumentViewerId = "DocumentViewer";
        public const string OpinionMiningId = "OpinionMining";
        public const string ConceptsId = "Concepts";
        public const string EndnoteImportId = "EndnoteImport";
        public const string ExistingProjectImportId = "ExistingProjectImport";
        public const string AICodingPageId = "AICodingPage";
        public const string AICodingIntentionalPageId = "AICodingIntentionalPage";
        public const string AISummaryPageId = "AISummaryPage";
        public const string AICodingResultsPageId = "AICodingResultsPage";
        public const string ConversationalAIPageId = "ConversationalAIPage";

        #endregion

        /// <summary>
        /// True for the sub ids of empty states (<see cref="ItemEmptyStateSubId"/>,
        /// <see cref="GroupEmptyStateSubId"/>).
        /// </summary>
        public static bool IsEmptyStateSubId(string subId)
        {
            return subId == ItemEmptyStateSubId || subId == GroupEmptyStateSubId;
        }

        /// <summary>
        /// Requests help for the topic named by a command's parameters: the first is the main topic
        /// id, the second (if any) the sub id. Parameters that are missing or not strings count as
        /// no topic.
        /// </summary>
        public static void PerformRequestHelpWith(object[] parameters, Action<string, string> requestHelp)
        {
            Contract.RequiresNotNull(requestHelp, nameof(requestHelp));

            var mainTopic = parameters is { Length: > 0 } ? parameters[0] as string : null;
            var subTopic = parameters is { Length: > 1 } ? parameters[1] as string : null;
            requestHelp(mainTopic, subTopic);
        }
    }
}
