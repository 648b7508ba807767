/*
 * Configures the conversational AI (chat) variant of the OpenAI tool wizard by overriding the base
 * configuration's mode, texts, icon, help id and telemetry key, and by building its page workflow.
 * The workflow opens with a document selection page only when entities can be selected. Otherwise
 * the workflow itself asks for confirmation before starting. Either way it ends on the chat page,
 * which the back button skips. NeedsEstimation is false, yet EstimateAsync still forwards the
 * content list to the summary estimator.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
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
    public class ConversationalAIToolConfiguration : OpenAIToolConfiguration
    {
        #region Overrides of OpenAIToolConfiguration

        public override OpenAIToolMode ToolMode => OpenAIToolMode.ConversationalAI;

        protected override SurveyAnalysisTextOptions? SurveyAnalysisOptions => SurveyAnalysisTextOptions.ForConversation;

        public override string ToolName => "OpenAIWizard_ConversationalAI";

        public override UiString Title => UiStrings.Global__Conversational_AI.UiString();
        public override UiString HelpText => UiStrings.TEMP__Learn_more_about_Conversational_AI.UiString();
        public override string TelemetryKey => "Feature.Analysis.ConversationalAI.OpenWizard";

        /// <summary>
        /// Computed on every read by calling the static builder below, so no text is cached in the
        /// instance.
        /// </summary>
        public override string UploadConfirmationMessage => BuildUploadConfirmationMessage();

        /// <summary>
        /// Static so the same message can be built without a configuration instance; the result is
        /// the title, a blank line, then both sentences joined by one space.
        /// </summary>
        public static string BuildUploadConfirmationMessage()
        {
            var title = UiStrings.Global__You_are_about_to_chat_with_an_AI_system〳Period〵.UiString();
            var firstSentence = UiStrings.ConfirmDialog__The_text_contents_of_the_selected_documents_will_be.UiString();
            var secondSentence = UiStrings.Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and.UiString();
            // Example: title "T", first sentence "A" and second sentence "B" give "T\n\nA B".
            return $"{title}\n\n{firstSentence} {secondSentence}";
        }

        public override string IconPath => "UI/Misc/Chatbot";
        public override UiString StartButtonTextForSelectDocuments => UiStrings.FocusGroupdataAutoCodingViewModel__Next.UiString();
        public override UiString StartButtonTextForConfirmation => UiStrings.Global__Start_Chat.UiString();
        public override string HelpId => HelpIdHelper.ConversationalAIPageId;
        public override bool IsForCoding => true; // treat chatbot as coding (full frontend credits)
        public override bool IsForSummary => false;

        public override bool NeedsEstimation => false;

        /// <summary>
        /// The first step defines the title in the UI
        /// </summary>
        internal override AIToolWorkflow CreateWorkflow()
        {
            // Steps are added in display order; the first one added supplies the wizard title.
            var workflow = new AIToolWorkflow();
            // Exactly one confirmation is set on each path: on the selection page when it exists,
            // otherwise on the workflow itself.
            if (CanSelectEntities)
            {
                // have to be first since we cannot navigate back to it by back button (to directly choose another group)
                var model = CreateSelectDocumentsViewModel();
                // The confirmation is attached to leaving the selection page, so it appears
                // between choosing documents and starting the chat.
                workflow.AddStep(new AIToolPageStep(model) { RequestForwardConfirmation = true });
            }
            else
            {
                workflow.RequestStartConfirmation = true; // make development and test easier  
            }
            // Added on both paths, so the chat page is always the last step, and with no selection
            // page it is the only one.
            workflow.AddStep(new AIToolPageStep(new CydavioConversationalAiViewModel(this)) { SkipBackNavigation = true }); // make development and test easier
            
            return workflow;
        }

        /// <summary>
        /// Get-only auto-property initialised to true, so the value is fixed for the lifetime of
        /// the instance.
        /// </summary>
        public override bool IsDocumentScopeVisible { get; } = true;

        /// <summary>
        /// The selection page shows the "Next" start text and this tool's help text, and it hides
        /// its back button because it is the first page.
        /// </summary>
        private SelectDocumentsViewModel CreateSelectDocumentsViewModel()
        {
            return new SelectDocumentsViewModel(this)
            {
                StartButtonText = StartButtonTextForSelectDocuments,
                HelpText = HelpText,
                SelectedScopeTitle = UiStrings.SelectDocumentsViewModel__Selected_documents.UiString(),
                IsDocumentScope = true,
                IsSelectTitleVisible = true,
                ShowBackButton = false,
            };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Passes every argument to the base unchanged; the caller supplies the strategy.
        /// </summary>
        public ConversationalAIToolConfiguration(ProjectUiSession projectSession,
             List<Document> documents,
             List<DocumentGroup> documentGroups,
             List<Tag> codes,
             List<TagGroup> codeGroups,
                        List<Folder> folders,
            AIToolStrategy strategy)
            : base(projectSession,
                                        documents,
                                        documentGroups,
                                        codes,
                                        codeGroups,
                                         folders,
                                         strategy)
        {
        }
        #endregion

        /// <summary>
        /// Reuses the summary estimator on ContentList, passing null and default for its remaining
        /// two arguments.
        /// </summary>
        protected override async Task<(uint tokenCount, uint quotaCount)?> EstimateAsync(IAuthorizedBackend authorizedBackend)
        {
            return await TextAnalysisExtensions.EstimateSummariesAsync(authorizedBackend, ContentList, null, default);
        }
    }
}
