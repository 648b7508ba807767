/*
 * Configures the AI summarization wizard for either documents or code quotations, as chosen by
 * SourceMode. The source mode switches the reported ToolMode and the upload confirmation text. The
 * workflow is optional item selection, a loader and a summary review page. One constructor takes
 * any strategy. The other builds an AISummaryStrategy from an AISourceMode, which is how a caller
 * chooses the source without making a strategy. Estimation sends ContentList to the summary
 * estimator.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    public class OpenAISummaryToolConfiguration : OpenAIToolConfiguration
    {
        #region Overrides of OpenAIToolConfiguration

        /// <summary>
        /// Survey texts are prepared with the summary options rather than the conversation options
        /// used by the chat tool.
        /// </summary>
        protected override SurveyAnalysisTextOptions? SurveyAnalysisOptions => SurveyAnalysisTextOptions.ForSummary;

        /// <summary>
        /// Only AISourceMode.Document selects document summarization; any other source mode reports
        /// quotation summarization.
        /// </summary>
        public override OpenAIToolMode ToolMode => SourceMode == AISourceMode.Document ? OpenAIToolMode.AIDocumentSummarization : OpenAIToolMode.AIQuotationSummarization;
        public override string ToolName => "OpenAIWizard_Summary";

        public override UiString Title => UiStrings.MainRibbon__AI_Summarization.UiString();

        public override string TelemetryKey => "Feature.Analysis.AISummary.OpenWizard";

        /// <summary>
        /// The confirmation names documents in document mode and coded quotations otherwise,
        /// matching the ToolMode split above.
        /// </summary>
        public override string UploadConfirmationMessage => SourceMode == AISourceMode.Document
            ? UiStrings.ConfirmDialog__The_text_contents_of_the_selected_documents_will_be.UiString()
            : UiStrings.ConfirmDialogViewModel__The_text_contents_of_the_quotations_coded_with_the.UiString();

        public override string IconPath => "UI/Commands/Documents/AISummaryWhite";
        /// <summary>
        /// The same "Summarize" text is used for the selection page and the confirmation, since
        /// both start the run directly.
        /// </summary>
        public override UiString StartButtonTextForSelectDocuments => UiStrings.SelectDocumentsViewModel__Summarize.UiString();
        public override UiString StartButtonTextForConfirmation => UiStrings.SelectDocumentsViewModel__Summarize.UiString();
        public override UiString HelpText => UiStrings.SelectDocumentsViewModel__Learn_more_about_AI_Summarization.UiString();
        public override string HelpId => HelpIdHelper.AISummaryPageId;
        public override bool IsForCoding => false;
        public override bool IsForSummary => true;

        /// <summary>
        /// The first step defines the title in the UI
        /// </summary>
        internal override AIToolWorkflow CreateWorkflow()
        {
            var workflow = new AIToolWorkflow();
            // Exactly one confirmation is set on each path: on the selection page when it exists,
            // otherwise on the workflow itself.
            if (CanSelectEntities)
            {
                // have to be first since we cannot navigate back to it by back button (to directly choose another group)
                var model = CreateSelectDocumentsViewModel();
                workflow.AddStep(new AIToolPageStep(model) { RequestForwardConfirmation = true });
            }
            else
            {
                workflow.RequestStartConfirmation = true; // make development and test easier
            }
            // The back button skips the loader page, so moving back from the summary review does
            // not land on it.
            workflow.AddStep(new AIToolPageStep(new LoaderControlViewModel(this)) { SkipBackNavigation = true }); // make development and test easier
            
            // The summary review is the last step; there is no separate summary page as in the
            // coding tools.
            workflow.AddStep(new AIToolPageStep(new ReviewSummaryViewModel(this)));
            return workflow;
        }

        /// <summary>
        /// Differs from the coding tools: it shows "Selected items", turns on code context, hides
        /// the select title, and uses document scope only when IsAIForDocuments is true.
        /// </summary>
        private SelectDocumentsViewModel CreateSelectDocumentsViewModel()
        {
            return new SelectDocumentsViewModel(this)
            {
                StartButtonText = StartButtonTextForSelectDocuments,
                HelpText = HelpText,
                SelectedScopeTitle = UiStrings.SelectDocumentsViewModel__Selected_items.UiString(),
                HasCodeContext = true,
                IsDocumentScope = IsAIForDocuments,
                IsSelectTitleVisible = false,
                ShowBackButton = false,
            };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Passes every argument to the base unchanged; the caller supplies the strategy.
        /// </summary>
        public OpenAISummaryToolConfiguration(ProjectUiSession projectSession,
             List<Document> documents,
             List<DocumentGroup> documentGroups,
             List<Tag> codes,
             List<TagGroup> codeGroups,
             List<Folder> folders,
            AIToolStrategy strategy) : base(projectSession,
                                        documents,
                                        documentGroups,
                                        codes,
                                        codeGroups,
                                        folders,
                                        strategy)
        {
        }

        /// <summary>
        /// Wraps the source mode in a new AISummaryStrategy before handing everything to the base.
        /// </summary>
        public OpenAISummaryToolConfiguration(ProjectUiSession projectSession,
                 List<Document> documents,
                 List<DocumentGroup> documentGroups,
                 List<Tag> codes,
                 List<TagGroup> codeGroups, 
                 List<Folder> folders,
                AISourceMode sourceMode) : base( projectSession,
                                            documents,
                                            documentGroups,
                                            codes,
                                            codeGroups, 
                                            folders,
                                            new AISummaryStrategy(sourceMode))
        {
        }

        #endregion
        
        /// <summary>
        /// Passes null and default for the two trailing arguments, with no content extent, unlike
        /// the coding estimators.
        /// </summary>
        protected override async Task<(uint tokenCount, uint quotaCount)?> EstimateAsync(IAuthorizedBackend authorizedBackend)
        {
            return await TextAnalysisExtensions.EstimateSummariesAsync(authorizedBackend, ContentList, null, default);
        }
    }
}
