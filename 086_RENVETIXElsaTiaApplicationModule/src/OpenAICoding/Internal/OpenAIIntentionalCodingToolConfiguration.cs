/*
 * Configures the intentional AI coding wizard, where the user states an intent and answers
 * questions before the coding run. The workflow is optional document selection, an intent page
 * carrying the forward confirmation, a questions page, a loader, a review with clustering hidden,
 * and a coding summary. EstimateAsync and ExecuteAI both need IntentionalCodingQuestions to be set
 * and throw otherwise. They pass those questions with ContentList and AnalysisContentExtent to the
 * intentional coding calls. The private UpdateScope rebuilds AllDocuments from the selected
 * documents, document groups and document folders, removing duplicates and sorting by number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    public class OpenAIIntentionalCodingToolConfiguration : OpenAIToolConfiguration
    {
        #region Overrides of OpenAIToolConfiguration

        public override OpenAIToolMode ToolMode => OpenAIToolMode.IntentionalCoding;
        public override string ToolName => "OpenAIWizard_IntentionalCoding";
        public override UiString Title => UiStrings.MainRibbon__Intentional_AI_Coding.UiString();
        public override string TelemetryKey => "Feature.Analysis.IntentionalAICoding.OpenWizard";
        /// <summary>
        /// Nullable in the base; this tool sets a key for the start-coding action as well as for
        /// opening the wizard.
        /// </summary>
        public override string? StartCodingTelemetryKey => "Feature.Analysis.IntentionalAICoding.StartCodingAction";
        public override string IconPath => "UI/Commands/Documents/AICodingWhite";

        public override UiString StartButtonTextForSelectDocuments => UiStrings.FocusGroupdataAutoCodingViewModel__Next.UiString(); // we are not skipping this
        public override UiString StartButtonTextForConfirmation => UiStrings.IntentionalCodingQuestionsList__Start_Coding.UiString();

        /// <summary>
        /// Both the help id and the help text point at the intentional coding pages rather than the
        /// plain AI coding ones.
        /// </summary>
        public override string HelpId => HelpIdHelper.AICodingIntentionalPageId;
        public override UiString HelpText => UiStrings.IntentionalCodingIntent__Learn_more_about_Intentional_AI_Coding.UiString();
        public override bool IsForCoding => true;
        public override bool IsForSummary => false;

        public override bool NeedsEstimation => false;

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
                // Unlike the other tools, the selection page carries no confirmation here; it
                // moves to the intent page.
                workflow.AddStep(new AIToolPageStep(model));
                // Confirmation is asked when leaving the intent page, after both documents and
                // intent are chosen.
                workflow.AddStep(new AIToolPageStep(new IntentionalCodingIntentViewModel(this)) { RequestForwardConfirmation = true });
            }
            else
            {
                // Example: Select Code cluster
                workflow.AddStep(new AIToolPageStep(new IntentionalCodingIntentViewModel(this) { ShowBackButton = false }) { RequestForwardConfirmation = true });
            }

            // Questions
            workflow.AddStep(new AIToolPageStep(new IntentionalCodingQuestionsViewModel(this)));
            // Loader
            workflow.AddStep(new AIToolPageStep(new LoaderControlViewModel(this)) { SkipBackNavigation = true });


            //
            // here the same as in the AICoding
            //
            workflow.AddStep(new AIToolPageStep(new ReviewCodingViewModel(this) { ShowClustering = false }));
            workflow.AddStep(new AIToolPageStep(new CodingSummaryViewModel(this)));
            return workflow;
        }

        //
        // here the same as in the AICoding
        //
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
        public OpenAIIntentionalCodingToolConfiguration(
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
        /// The property pattern both checks for null and binds the questions to a local for the
        /// call.
        /// </summary>
        protected override async Task<(uint tokenCount, uint quotaCount)?> EstimateAsync(IAuthorizedBackend authorizedBackend)
        {
            if (IntentionalCodingQuestions is { } questions)
            {
                return await TextAnalysisExtensions.EstimateIntentionalCodingAsync(authorizedBackend, ContentList, questions, null, default, AnalysisContentExtent);
            }
            // Estimating before the questions page has set the questions is a failure, not an
            // empty estimate.
            throw new Exception("No intentional coding questions set");
        }

        public override async Task<TextAnalysisResult> ExecuteAI(Progress<IMultiLevelProgress> progress, CancellationToken token)
        {
            // The backend is checked before the questions, so a missing backend is reported first
            // when both are missing.
            var authorizedBackend = IAuthorizedBackend.Global;
            if (authorizedBackend == null)
            {
                throw new Exception("Authorization Failed");
            }

            if (IntentionalCodingQuestions is not { } questions)
            {
                throw new Exception("Intention coding questions not set");
            }

            // Same content, questions and extent as the estimate, plus the stored token count,
            // progress sink and cancellation token.
            return await TextAnalysisExtensions.GetIntentionalCodingAsync(authorizedBackend, ContentList, questions, EstimatedTokenCount, progress, token, AnalysisContentExtent);
        }

        /// <summary>
        /// Replaces AllDocuments with a new dictionary rather than clearing it, so any holder of
        /// the old dictionary keeps the old scope.
        /// </summary>
        private void UpdateScope()
        {
            AllDocuments = new Dictionary<System.Guid, Document>();

            var docs = new List<Document>();

            // Directly selected documents are added as they are, without the searchable check or
            // the duplicate check used below.
            docs.AddRange(SelectedDocuments);

            foreach (var documentGroup in SelectedDocumentGroups)
            {
                foreach (var document in documentGroup.AllEntries)
                {
                    // Only documents from groups and folders pass through IsSearchableDocument,
                    // called with true as its second argument.
                    if (CommonCommands.IsSearchableDocument(document, true))
                    {
                        // List.Contains is a linear scan, so merging is quadratic in the number of
                        // documents, and a document found in several sources is kept only once.
                        if (!docs.Contains(document))
                        {
                            docs.Add(document);
                        }
                    }
                }
            }

            // Only folders whose content type is Document are walked; CollectEntities gathers the
            // documents below them.
            foreach (var document in FolderEntityHelper.CollectEntities<Document>(SelectedFolders.Where(f => f.ContentType == EntityType.Document)))
            {
                if (CommonCommands.IsSearchableDocument(document, true))
                {
                    if (!docs.Contains(document))
                    {
                        docs.Add(document);
                    }
                }
            }
            // Example: selected document 5 plus a group holding 2 and 5 gives [5, 2], which sorts
            // to [2, 5]; this sort fixes the insertion order into AllDocuments.
            docs = docs.OrderBy(d => d.Number).ToList();
            // Each document is keyed by its Id.
            AllDocuments.AddRange(docs.Select(m => new KeyValuePair<System.Guid, Document>(m.Id, m)));
        }
    }
}
