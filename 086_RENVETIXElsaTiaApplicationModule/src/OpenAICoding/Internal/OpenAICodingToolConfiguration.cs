/*
 * Configures the AI coding wizard: base-configuration overrides for mode, texts, icon and help id,
 * plus a workflow of optional document selection, a loader, coding review and a coding summary.
 * EstimateAsync and ExecuteAI both send ContentList with AnalysisContentExtent to the
 * code-proposal calls of TextAnalysisExtensions. ExecuteAI also passes on the base's
 * EstimatedTokenCount together with the caller's progress sink and cancellation token. It reads
 * the global authorized backend on every run and stops with an exception when none is set.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    public class OpenAICodingToolConfiguration : OpenAIToolConfiguration
    {
        #region Overrides of OpenAIToolConfiguration

        public override OpenAIToolMode ToolMode => OpenAIToolMode.AICoding;
        public override string ToolName => "OpenAIWizard_Coding";
        public override UiString Title => UiStrings.MainRibbon__AI_Coding.UiString();
        public override string TelemetryKey => "Feature.Analysis.AICoding.OpenWizard";
        public override string IconPath => "UI/Commands/Documents/AICodingWhite";
        /// <summary>
        /// The selection page and the confirmation use the same "Start Coding" text, because the
        /// selection page hands over straight to the run.
        /// </summary>
        public override UiString StartButtonTextForSelectDocuments => UiStrings.IntentionalCodingQuestionsList__Start_Coding.UiString();
        public override UiString StartButtonTextForConfirmation => UiStrings.IntentionalCodingQuestionsList__Start_Coding.UiString();
        public override string HelpId => HelpIdHelper.AICodingPageId;
        public override bool IsForCoding => true;
        public override bool IsForSummary => false;

        /// <summary>
        /// The first step defines the title in the UI
        /// </summary>
        internal override AIToolWorkflow CreateWorkflow()
        {
            // Steps are added in display order; the first one added supplies the wizard title.
            var workflow = new AIToolWorkflow();

            // 1st step
            if (CanSelectEntities)
            {
                // have to be first since we cannot navigate back to it by back button (to directly choose another group)
                var model = CreateSelectDocumentsViewModel();
                // Confirmation is requested when moving forward from the selection page, just
                // before the loader starts the run.
                workflow.AddStep(new AIToolPageStep(model) { RequestForwardConfirmation = true });
            }
            else
            {
                // Example: Select Code cluster
                workflow.RequestStartConfirmation = true; // make development and test easier               
            }

            // Loader
            workflow.AddStep(new AIToolPageStep(new LoaderControlViewModel(this)) { SkipBackNavigation = true }); // make development and test easier


            // The review shows a back button only when a selection page exists to return to.
            workflow.AddStep(new AIToolPageStep(new ReviewCodingViewModel(this) { ShowBackButton = CanSelectEntities }));
            // The coding summary is the last step on both paths.
            workflow.AddStep(new AIToolPageStep(new CodingSummaryViewModel(this)));
            return workflow;
        }

        /// <summary>
        /// The selection page is set to document scope and hides its back button because it is the
        /// first page.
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
        public OpenAICodingToolConfiguration(
            ProjectUiSession projectSession,
            List<Document> documents,
            List<DocumentGroup> documentGroups,
            List<Tag> codes,
            List<TagGroup> codeGroups,
            List<Model.CoreModel.Folders.Folder> folders,
            AIToolStrategy strategy)
            : base(
                projectSession,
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
        /// Passes null and default for the two middle arguments and limits the estimate to
        /// AnalysisContentExtent.
        /// </summary>
        protected override async Task<(uint tokenCount, uint quotaCount)?> EstimateAsync(IAuthorizedBackend authorizedBackend)
        {
            return await TextAnalysisExtensions.EstimateCodeProposalsAsync(authorizedBackend, ContentList, null, default, AnalysisContentExtent);
        }

        public override async Task<TextAnalysisResult> ExecuteAI(Progress<IMultiLevelProgress> progress, CancellationToken token)
        {
            // Read on each run, so a backend set or cleared after the wizard opened is taken into
            // account.
            var authorizedBackend = IAuthorizedBackend.Global;
            if (authorizedBackend == null)
            {
                // A missing backend fails the run before any request is sent.
                throw new Exception("Authorization Failed");
            }

            // Uses the same content and extent as the estimate, so the run covers what was
            // estimated.
            return await TextAnalysisExtensions.GetCodeProposalsAsync(authorizedBackend, ContentList, EstimatedTokenCount, progress, token, AnalysisContentExtent);
        }
    }
}
