#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Loader;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding;

/// <summary>
/// The page shown while the AI works: it sends the selected content, shows the progress, and
/// hands the results on to the next page. Coding results become the suggested codings of the
/// review page; summaries are saved as memos.
/// </summary>
public class LoaderControlViewModel : OpenAIBasePageViewModel
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// The share of the progress bar that the AI's own progress fills; the rest is for processing
    /// the results.
    /// </summary>
    private const double ServiceProgressShare = 90;

    private CancellationTokenSource Cancellation;

    public LoaderControlViewModel(OpenAIToolConfiguration configuration) : base(configuration)
    {
        CancelCommand = new GenericCommand(CancelCommand_Execute);
    }

    /// <summary>
    /// The progress display of the view; set by the view before <see cref="CallService"/>.
    /// </summary>
    public IRadialProgress RadialProgress { get; set; }

    /// <summary>
    /// The title above the progress display.
    /// </summary>
    public UiString ProgressTitle => Configuration.IsForSummary
        ? UiStrings.LoaderControlViewModel__AI_Summarization_in_progress.UiString()
        : UiStrings.LoaderControlViewModel__AI_coding_in_progress.UiString();

    /// <summary>
    /// The text of the cancel button.
    /// </summary>
    public UiString CancelText => Configuration.IsForSummary
        ? UiStrings.LoaderControlViewModel__Cancel_AI_Summarization.UiString()
        : UiStrings.LoaderControlViewModel__Cancel_AI_coding.UiString();

    #region CancelCommand

    public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(nameof(CancelCommand), typeof(GenericCommand), typeof(LoaderControlViewModel));
    public GenericCommand CancelCommand
    {
        get => (GenericCommand)GetValue(CancelCommandProperty);
        set => SetValue(CancelCommandProperty, value);
    }

    /// <summary>
    /// Asks before the running request is canceled.
    /// </summary>
    private void CancelCommand_Execute()
    {
        if (Cancellation == null)
        {
            CloseTriggered();
            return;
        }

        if (UiService.Ask(UiStrings.LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current_AI_operation〳Question〵.UiString(), Configuration.Title, MessageButtons.YesNo) == MessageResult.Yes)
        {
            Cancellation?.Cancel();
        }
    }

    #endregion

    /// <summary>
    /// Starts the AI request in the background. When it is done the page goes on; when it is
    /// canceled the tool closes; an error is shown and the tool closes.
    /// </summary>
    public void CallService()
    {
        Cancellation = new CancellationTokenSource();
        var token = Cancellation.Token;
        var isSummary = Configuration.IsForSummary;

        bool isCanceled = false;
        UiString errorDescription = UiString.Empty;
        TextAnalysisResult codingResult = null;
        SummaryServiceResult? summaryResult = null;

        RadialProgress?.SetProgress(0, 100, 0);
        RadialProgress?.SetStatus(isSummary
            ? UiStrings.LoaderControlViewModel__Summarizing〳Ellipsis〵.UiString()
            : UiStrings.LoaderControlViewModel__Coding〳Ellipsis〵.UiString());

        Task.Run(async () =>
        {
            try
            {
                var progress = new Progress<IMultiLevelProgress>();
                progress.ProgressChanged += (sender, eventArgs) => RadialProgress?.SetProgress(eventArgs.ProgressPercentage * ServiceProgressShare);

                if (isSummary)
                {
                    var authorizedBackend = IAuthorizedBackend.Global ?? throw new Exception("Authorization Failed".NlsNeutral());
                    summaryResult = await authorizedBackend.GetSummariesAsync(Configuration.ContentList, Configuration.EstimatedTokenCount, progress, token);
                }
                else
                {
                    codingResult = await Configuration.ExecuteAI(progress, token);
                    token.ThrowIfCancellationRequested();
                    if (codingResult != null)
                    {
                        RadialProgress?.SetStatus(UiStrings.LoaderControlViewModel__Processing_Results〳Ellipsis〵.UiString());
                        ProcessCodingResults(codingResult, Cancellation, RadialProgress, Configuration);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                isCanceled = true;
            }
            catch (Exception exception)
            {
                Log.Error(exception, "The AI request failed");
                (errorDescription, _) = AIHelper.ProcessErrorCodes(exception.Message, isSummary
                    ? UiStrings.LoaderControlViewModel__An_error_occurred_during_AI_summarization〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵.UiString()
                    : UiStrings.LoaderControlViewModel__An_error_occurred_during_AI_coding〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵.UiString());
            }
        }, token).ContinueOnCurrentThreadWith(task =>
        {
            Cancellation.Dispose();
            Cancellation = null;

            if (isCanceled || task.IsCanceled)
            {
                CloseTriggered();
                return;
            }

            if (!errorDescription.IsNullOrEmpty)
            {
                UiService.Error(errorDescription, isSummary
                    ? UiStrings.LoaderControlViewModel__AI_Summarization_Failed.UiString()
                    : UiStrings.LoaderControlViewModel__AI_Coding_Failed.UiString());
                CloseTriggered();
                return;
            }

            if (isSummary)
            {
                if (!SaveSummaries(summaryResult))
                {
                    CloseTriggered();
                    return;
                }
            }
            else if (codingResult == null)
            {
                UiService.Error(UiStrings.LoaderControlViewModel__An_error_occurred_during_AI_coding〳Period〵.UiString(), UiStrings.LoaderControlViewModel__AI_Coding_Failed.UiString());
                CloseTriggered();
                return;
            }

            BringToFrontTriggered();
            ForwardNavigationTriggered();
        });
    }

    /// <summary>
    /// Saves every summary as a memo linked to the entity it summarizes; false when nothing could
    /// be saved.
    /// </summary>
    private bool SaveSummaries(SummaryServiceResult? summaryResult)
    {
        var items = new List<AiSummaryItem>();
        foreach (KeyValuePair<Guid, string> pair in summaryResult?.Guid2Summary ?? new Dictionary<Guid, string>())
        {
            var entity = FindSummarizedEntity(pair.Key);
            if (entity != null && !string.IsNullOrWhiteSpace(pair.Value))
            {
                items.Add(new AiSummaryItem(entity, pair.Value));
            }
        }

        if (items.Count == 0)
        {
            UiService.Error(UiStrings.LoaderControlViewModel__An_error_occurred_while_processing_the_AI_summarization_results〳Period〵.UiString(), UiStrings.LoaderControlViewModel__AI_Summarization_Failed.UiString());
            return false;
        }

        List<Memo> memos = new();
        UiService.ExecuteWork(false, UiStrings.LoaderControlViewModel__Creating_the_last_few_memos〳Ellipsis〵.UiString(), (AsyncWorkUnit workUnit) =>
        {
            memos = AiSummaryApplyHelper.SaveAsAi(ProjectUiSession, workUnit, items, default,
                (processed, total) => workUnit.AsyncClient.SetProgress(0, total, processed));
            return WorkOutcome.Success;
        });

        Configuration.SetSummaryResults(memos);
        return true;
    }

    /// <summary>
    /// The document, document group, code or code group whose content was sent under the id.
    /// </summary>
    private Entity FindSummarizedEntity(Guid id)
    {
        if (Configuration.AllDocuments?.TryGetValue(id, out var document) == true)
            return document;
        if (Configuration.AllDocumentGroups?.TryGetValue(id, out var documentGroup) == true)
            return documentGroup;
        if (Configuration.AllTags?.TryGetValue(id, out var tag) == true)
            return tag;
        if (Configuration.AllTagGroups?.TryGetValue(id, out var tagGroup) == true)
            return tagGroup;
        return null;
    }

    /// <summary>
    /// Turns the AI's coding result into the suggested codings that the review page lists: one
    /// location per coded text unit, with the code names the AI proposed for it. The progress
    /// display goes from the service's share to the end.
    /// </summary>
    internal static void ProcessCodingResults(TextAnalysisResult result, CancellationTokenSource cancellation, IRadialProgress progress, OpenAIToolConfiguration configuration)
    {
        var session = configuration.ProjectUiSession;
        var contexts = new List<LocationContext>();
        var total = Math.Max(1, result.DocumentsAndMatches.Count);
        var done = 0;

        foreach (var documentResult in result.DocumentsAndMatches)
        {
            cancellation.Token.ThrowIfCancellationRequested();
            progress?.SetProgress(ServiceProgressShare + (100 - ServiceProgressShare) * done / total);
            done++;

            var document = session.Project.Documents.FirstOrDefault(each => each.Id == documentResult.Key);
            if (document == null)
            {
                continue;
            }

            var textDocument = document.IsTextDocument ? session.GetTextDocument(document) : null;
            CompactPdfDocument pdf = document.IsPDFDocument ? configuration.CreatePDFModel(document) : null;
            SurveyAnalysisText survey = configuration.SurveyTextFor(document.Id);

            var units = documentResult.Value.OrderBy(unit => unit.AbsoluteRange.Start);
            foreach (var aiResult in AIHelper.CreateContextLocations(document, units, textDocument, pdf, survey, AIHelper.GetCodeNames))
            {
                contexts.Add(new LocationContext(document, aiResult.Location, Array.Empty<ILocation>(), AIHelper.GetCodeNames(aiResult.Unit)));
            }
        }

        configuration.SetCodingResults(contexts, result);
        progress?.SetProgress(100);
    }
}
