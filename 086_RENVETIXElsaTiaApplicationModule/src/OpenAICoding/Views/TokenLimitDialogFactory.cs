/*
 * Builds the modal dialog shown when an AI request is too large; it has a single Close button. The
 * advice text depends on whether the request was a document analysis. With a trial limit, two
 * trial hints are added and the text is shown as scrollable Markdown whose links open in the
 * browser. Otherwise the plain localized string is the dialog content.
 */
using System.Windows;
using MdXaml;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Views
{
    internal class TokenLimitDialogFactory
    {
        public bool IsDocumentAnalysis { get; init; }
        public bool HasTrialLimit { get; init; }

        public TokenLimitDialogFactory(bool isDocumentAnalysis, bool hasTrialLimit)
        {
            IsDocumentAnalysis = isDocumentAnalysis;
            HasTrialLimit = hasTrialLimit;
        }

        public AtlasDialog CreateDialog()
        {
            var buttonsViewModel = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OK,
                OKButtonContent = "UiString=Global__Close".UiString()
            };

            // Document analysis suggests fewer or smaller documents; any other request suggests
            // fewer codes.
            var content = IsDocumentAnalysis ? "UiString=SelectDocumentsViewModel__Please_try_again_with_fewer_or_smaller_documents.".UiString() : "UiString=SelectDocumentsViewModel__Please_try_again_with_fewer_codes.".UiString();
            var title = "UiString=SelectDocumentsViewModel__The_AI_request_is_too_large".UiString();
            if (HasTrialLimit)
            {
                var trialPlanHintOperation = IsDocumentAnalysis ? "UiString=SelectDocumentsViewModel__CODING_For_best_results_during_the_trial_period,_we".UiString() : "UiString=SelectDocumentsViewModel__SUMMARIZATION_For_best_results_during_the_trial_period,_we".UiString();
                var trialPlanHintText = "UiString=SelectDocumentsViewModel__To_enable_AI_features_without_restrictions,_please_visit_our".UiString();
                // The blank lines become paragraph breaks when the combined text is rendered as
                // Markdown.
                var content2 = $"{content}\n\n{trialPlanHintOperation}\n\n{trialPlanHintText}";
                var markdown = new MarkdownScrollViewer
                {
                    ClickAction = ClickAction.OpenBrowser,
                    VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
                    Markdown = content2
                };

                return AtlasDialog.ModalDialog(markdown, title, new ButtonsViewModel(buttonsViewModel));
            }

            return AtlasDialog.ModalDialog(content, title, new ButtonsViewModel(buttonsViewModel));
        }
    }
}
