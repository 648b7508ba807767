/*
 * Drives the sentiment search page of a retrieval wizard. The user checks the positive, neutral
 * and negative categories and edits a label for each; every label change or check recomputes
 * CanNavigateToNextPage. Reload rebuilds the context selector and aligns the context type with
 * document or code scope. Continue_Execute runs ExecuteQuery, which calls SentimentAnalysisService
 * inside a cancellable work unit, stores the matches and search descriptions in Configuration, and
 * sends telemetry. The wizard moves to the hits page only when the run was not canceled.
 * GetSuggestedCodeName then turns a match's sentiment into a code name built from the matching
 * label.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

/// <summary>
///     ViewModel for the <see cref="SentimentAnalysisPage"/>.
/// </summary>
public class SentimentAnalysisViewModel
    : BasePageViewModel,
      IItemWithHelp
{
    /// <summary>
    /// Maps each category to its label. It is seeded with localized defaults and updated only with
    /// non-empty label values, so clearing a label keeps the previous entry.
    /// </summary>
    private Dictionary<SentimentCategoryType, string> CodePrefixes;
    /// <summary>
    /// Context type used by the query, the descriptions and the extent choice. It starts as
    /// Paragraph in document scope and Quotation otherwise, and the selector's event can change it.
    /// </summary>
    private RetrievalContextType SelectedRetrievalContextType;

    #region Dependency Properties

    /// <summary>
    /// Identifies the <see cref="ContextSelector"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ContextSelectorProperty = DependencyProperty.Register(
        nameof(ContextSelector),
        typeof(RetrievalContextSelector),
        typeof(SentimentAnalysisViewModel),
        new PropertyMetadata()
    );

    /// <summary>
    /// Identifies the <see cref="IsPositiveChecked"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty IsPositiveCheckedProperty
        = DependencyProperty.Register(
            nameof(IsPositiveChecked),
            typeof(bool),
            typeof(SentimentAnalysisViewModel),
            new PropertyMetadata(true)
        );

    /// <summary>
    /// Identifies the <see cref="IsNeutralChecked"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty IsNeutralCheckedProperty
        = DependencyProperty.Register(
            nameof(IsNeutralChecked),
            typeof(bool),
            typeof(SentimentAnalysisViewModel),
            new PropertyMetadata(true)
        );

    /// <summary>
    /// Identifies the <see cref="IsNegativeChecked"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty IsNegativeCheckedProperty
        = DependencyProperty.Register(
            nameof(IsNegativeChecked),
            typeof(bool),
            typeof(SentimentAnalysisViewModel),
            new PropertyMetadata(true)
        );    

    /// <summary>
    /// Identifies the <see cref="PositiveCodePrefix"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty PositiveCodePrefixProperty
        = DependencyProperty.Register(
            nameof(PositiveCodePrefix),
            typeof(string),
            typeof(SentimentAnalysisViewModel),
            new PropertyMetadata(string.Empty, PositiveCodePrefixChanged)
        );

    /// <summary>
    /// Identifies the <see cref="NeutralCodePrefix"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty NeutralCodePrefixProperty
        = DependencyProperty.Register(
            nameof(NeutralCodePrefix),
            typeof(string),
            typeof(SentimentAnalysisViewModel),
            new PropertyMetadata(string.Empty, NeutralCodePrefixChanged)
        );

    /// <summary>
    /// Identifies the <see cref="NegativeCodePrefix"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty NegativeCodePrefixProperty
        = DependencyProperty.Register(
            nameof(NegativeCodePrefix),
            typeof(string),
            typeof(SentimentAnalysisViewModel),
            new PropertyMetadata(string.Empty, NegativeCodePrefixChanged)
        );

    /// <summary>
    /// Identifies the <see cref="PositiveCheckedCommand"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty PositiveCheckedCommandProperty = DependencyProperty.Register(
        nameof(PositiveCheckedCommand),
        typeof(GenericCommand),
        typeof(SentimentAnalysisViewModel),
        new PropertyMetadata()
    );

    /// <summary>
    /// Identifies the <see cref="NeutralCheckedCommand"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty NeutralCheckedCommandProperty = DependencyProperty.Register(
        nameof(NeutralCheckedCommand),
        typeof(GenericCommand),
        typeof(SentimentAnalysisViewModel),
        new PropertyMetadata()
    );

    /// <summary>
    /// Identifies the <see cref="NegativeCheckedCommand"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty NegativeCheckedCommandProperty = DependencyProperty.Register(
        nameof(NegativeCheckedCommand),
        typeof(GenericCommand),
        typeof(SentimentAnalysisViewModel),
        new PropertyMetadata()
    );
    
    #endregion Dependency Properties

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SentimentAnalysisViewModel"/> class.
    /// </summary>
    /// <param name="wizard">The wizard that hosts this page.</param>
    public SentimentAnalysisViewModel(RetrievalToolWizard wizard) : base(wizard)
    {
        // Setting the labels can fire their change callbacks, which already compute
        // CanNavigateToNextPage. The assignments below override that result.
        SetupCodePrefixes();
        CreateCommands();
        CanNavigateToNextPage = true;
        SelectedRetrievalContextType = Configuration.IsDocumentScope
            ? RetrievalContextType.Paragraph
            : RetrievalContextType.Quotation;
        // Navigation stays blocked until the models are loaded; the handler below lifts the block.
        if (!AreModelsLoaded)
        {
            CanNavigateToNextPage = false;
        }

        // One-shot subscription; the handler detaches itself after its first call.
        AreModelsLoadedChanged += SentimentAnalysisViewModel_AreModelsLoadedChanged;
    }

    /// <summary>
    /// Unsubscribes at once, so any later AreModelsLoadedChanged event leaves navigation alone.
    /// </summary>
    private void SentimentAnalysisViewModel_AreModelsLoadedChanged(object sender, EventArgs e)
    {
        CanNavigateToNextPage = true;
        AreModelsLoadedChanged -= SentimentAnalysisViewModel_AreModelsLoadedChanged;
    }

    /// <summary>
    /// The dictionary must exist before the label properties are assigned, because their change
    /// callbacks write into it. WPF runs those callbacks only when a value actually changes. Reset
    /// also calls this method to restore the default labels.
    /// </summary>
    private void SetupCodePrefixes()
    {
        CodePrefixes = new Dictionary<SentimentCategoryType,string>();
        CodePrefixes[SentimentCategoryType.Positive] = Global__Positive.UiString();
        CodePrefixes[SentimentCategoryType.Neutral] = Global__Neutral.UiString();
        CodePrefixes[SentimentCategoryType.Negative] = Global__Negative.UiString();
        PositiveCodePrefix = Global__Positive.UiString();
        NegativeCodePrefix = Global__Negative.UiString();
        NeutralCodePrefix = Global__Neutral.UiString();
    }
    
    protected override void CreateCommands()
    {
        // Base commands are created first, then the three check commands, each of which only
        // re-evaluates navigation.
        base.CreateCommands();
        PositiveCheckedCommand = new GenericCommand(PositiveChecked_Execute);
        NeutralCheckedCommand = new GenericCommand(NeutralChecked_Execute);
        NegativeCheckedCommand = new GenericCommand(NegativeChecked_Execute);
    }

    #endregion Constructors

    #region Dependency Properties

    /// <summary>
    /// Gets or sets the search parameters used for setting up the retrieval context selector.
    /// </summary>
    public RetrievalContextSelector ContextSelector
    {
        get => (RetrievalContextSelector)GetValue(ContextSelectorProperty);
        set => SetValue(ContextSelectorProperty, value);
    }

    public bool IsPositiveChecked
    {
        get => (bool)GetValue(IsPositiveCheckedProperty);
        set => SetValue(IsPositiveCheckedProperty, value);
    }

    public bool IsNeutralChecked
    {
        get => (bool)GetValue(IsNeutralCheckedProperty);
        set => SetValue(IsNeutralCheckedProperty, value);
    }

    public bool IsNegativeChecked
    {
        get => (bool)GetValue(IsNegativeCheckedProperty);
        set => SetValue(IsNegativeCheckedProperty, value);
    }
    public string PositiveCodePrefix
    {
        get => (string)GetValue(PositiveCodePrefixProperty);
        set => SetValue(PositiveCodePrefixProperty, value);
    }

    /// <summary>
    /// Cleared at the start of each query run and set when the run is canceled or fails.
    /// Continue_Execute checks it before navigating.
    /// </summary>
    public bool Canceled { get; set; }
    /// <summary>
    /// Static callback registered in the property metadata. It casts the sender and delegates to
    /// the instance method of the same name.
    /// </summary>
    private static void PositiveCodePrefixChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((SentimentAnalysisViewModel)d).PositiveCodePrefixChanged();
    }

    private void PositiveCodePrefixChanged()
    {
        // A null or empty label is not copied into CodePrefixes. The button state is still
        // recomputed, so clearing the label of the only checked category disables Continue.
        if (!string.IsNullOrEmpty(PositiveCodePrefix))
        {
            CodePrefixes[SentimentCategoryType.Positive] = PositiveCodePrefix;
        }
        EnableDisableContinueButton();
    }

    public string NeutralCodePrefix
    {
        get => (string)GetValue(NeutralCodePrefixProperty);
        set => SetValue(NeutralCodePrefixProperty, value);
    }

    private static void NeutralCodePrefixChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((SentimentAnalysisViewModel)d).NeutralCodePrefixChanged();
    }

    private void NeutralCodePrefixChanged()
    {
        // Same rule as the positive label: only non-empty values reach CodePrefixes, but
        // navigation is always re-evaluated.
        if (!string.IsNullOrEmpty(NeutralCodePrefix))
        {
            CodePrefixes[SentimentCategoryType.Neutral] = NeutralCodePrefix;
        }
        EnableDisableContinueButton();
    }

    public string NegativeCodePrefix
    {
        get => (string)GetValue(NegativeCodePrefixProperty);
        set => SetValue(NegativeCodePrefixProperty, value);
    }

    private static void NegativeCodePrefixChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((SentimentAnalysisViewModel)d).NegativeCodePrefixChanged();
    }

    private void NegativeCodePrefixChanged()
    {
        // Same rule as the positive label: only non-empty values reach CodePrefixes, but
        // navigation is always re-evaluated.
        if (!string.IsNullOrEmpty(NegativeCodePrefix))
        {
            CodePrefixes[SentimentCategoryType.Negative] = NegativeCodePrefix;
        }
        EnableDisableContinueButton();
    }

    /// <summary>
    /// Gets or sets the <see cref="GenericCommand"/>  that gets invoked when the positive button is checked.
    /// </summary>
    public GenericCommand PositiveCheckedCommand
    {
        get => (GenericCommand)GetValue(PositiveCheckedCommandProperty);
        set => SetValue(PositiveCheckedCommandProperty, value);
    }

    /// <summary>
    /// Does not read or change the check state itself; it only re-evaluates whether Continue is
    /// allowed.
    /// </summary>
    private void PositiveChecked_Execute()
    {
        EnableDisableContinueButton();
    }

    /// <summary>
    /// Gets or sets the <see cref="GenericCommand"/>  that gets invoked when the neutral button is checked.
    /// </summary>
    public GenericCommand NeutralCheckedCommand
    {
        get => (GenericCommand)GetValue(NeutralCheckedCommandProperty);
        set => SetValue(NeutralCheckedCommandProperty, value);
    }

    private void NeutralChecked_Execute()
    {
        EnableDisableContinueButton();
    }

    /// <summary>
    /// Gets or sets the <see cref="GenericCommand"/>  that gets invoked when the negative button is checked.
    /// </summary>
    public GenericCommand NegativeCheckedCommand
    {
        get => (GenericCommand)GetValue(NegativeCheckedCommandProperty);
        set => SetValue(NegativeCheckedCommandProperty, value);
    }

    private void NegativeChecked_Execute()
    {
        EnableDisableContinueButton();
    }

    #endregion Dependency Properties

    #region Helper Methods

    /// <summary>
    /// Computes the descriptions to be used in the search description fields.
    /// </summary>
    private void ComputeSearchDescription()
    {
        // Categories are added in the fixed order Positive, Neutral, Negative, whatever the click
        // order. The builder also receives the context type and the configured hit count, and both
        // resulting strings are written to Configuration.
        List<SentimentCategoryType> chosenCategories = new();
        if (IsPositiveChecked)
        {
            chosenCategories.Add(SentimentCategoryType.Positive);
        }

        if (IsNeutralChecked)
        {
            chosenCategories.Add(SentimentCategoryType.Neutral);
        }

        if (IsNegativeChecked)
        {
            chosenCategories.Add(SentimentCategoryType.Negative);
        }

        SearchDescriptionBuilder builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.SentimentResult, chosenCategories, SelectedRetrievalContextType, Configuration.NumberOfHits);

        Configuration.SearchContentDescription = builder.BuildContentDescription();
        Configuration.SearchTermDescription = builder.BuildSearchDescription();
    }

    /// <summary>
    /// Subscribed in Reload on each new selector. Stores the choice and re-checks navigation.
    /// </summary>
    private void ContextSelector_RetrievalContextChanged(RetrievalContextType selectedType)
    {
        SelectedRetrievalContextType = selectedType;
        EnableDisableContinueButton();
    }

    protected override void Continue_Execute()
    {
        // ExecuteQuery returns false when models are missing, the service is absent, an exception
        // occurs or the user cancels. In all of those cases the page stays put.
        if (ExecuteQuery() && !Canceled)
        {
            Wizard.NavigateTo(KeyForNextPage);
        }
    }

    public override PageKey KeyForNextPage => PageKey.Hits;

    public override PageKey KeyForPreviousPage => PageKey.Scope;

    /// <summary>
    /// True when at least one category is both checked and has a non-empty label. For example, if
    /// only Negative is checked and its label is empty, the result is false even when the Positive
    /// label is filled.
    /// </summary>
    private void EnableDisableContinueButton()
    {
        CanNavigateToNextPage = (IsPositiveChecked && !string.IsNullOrEmpty(PositiveCodePrefix)) ||
                                (IsNeutralChecked && !string.IsNullOrEmpty(NeutralCodePrefix)) ||
                                (IsNegativeChecked && !string.IsNullOrEmpty(NegativeCodePrefix));
    }
    
    public override void Reset()
    {
        // Unlike the metadata defaults of true, a reset leaves all three categories unchecked. The
        // last line then sets navigation from UsedLanguages alone, overriding what the label
        // callbacks computed.
        base.Reset();
        SelectedRetrievalContextType = Configuration.IsDocumentScope
            ? RetrievalContextType.Paragraph
            : RetrievalContextType.Quotation;
        SetupCodePrefixes();
        IsPositiveChecked = false;
        IsNeutralChecked = false;
        IsNegativeChecked = false;
        CanNavigateToNextPage = !string.IsNullOrEmpty(UsedLanguages);
    }

    public override void Reload()
    {
        base.Reload();
        // In document scope, a Paragraph or Sentence choice survives a reload and only Quotation
        // is swapped for Paragraph. Outside document scope, Quotation is always forced.
        if (Configuration.IsDocumentScope)
        {
            if (SelectedRetrievalContextType == RetrievalContextType.Quotation)
            {
                SelectedRetrievalContextType = RetrievalContextType.Paragraph;
            }
        }
        else
        {
            SelectedRetrievalContextType = RetrievalContextType.Quotation;
        }

        // A fresh selector is built on every reload from the current context type and scope. The
        // handler is then attached to that new instance.
        ContextSelector = new RetrievalContextSelector(
            RetrievalCategory.Sematic,
            SelectedRetrievalContextType,
            Global__Find__BracketOpen_menu_BracketClose_.UiString(),
            Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵.UiString(),            
            Configuration.IsDocumentScope
        );

        ContextSelector.RetrievalContextChanged += ContextSelector_RetrievalContextChanged;
        // Navigation here depends only on UsedLanguages, not on the checked categories.
        CanNavigateToNextPage = !string.IsNullOrEmpty(UsedLanguages);
        ComputeSearchDescription();
    }

    /// <summary>
    /// Executes the query that has been defined in the wizard environment.
    /// </summary>
    /// <returns>True if the query has been executed successfully.</returns>
    private bool ExecuteQuery()
    {
        // Without models, the query yields an empty match list flagged as new and a failure
        // metric. It returns false without touching Canceled.
        if (!AreModelsLoaded)
        {
            Configuration.QueryMatches = new List<LocationContext>();
            Configuration.HasNewMatches = true;
            ReportFailureMetric("No model available".NlsNeutral());
            return false;
        }

        Canceled = false;
        // Only a Sentence context uses sentence extent; both Paragraph and Quotation map to
        // paragraph extent.
        ContentExtent extent = ContentExtent.Paragraph;
        if (SelectedRetrievalContextType == RetrievalContextType.Sentence)
        {
            extent = ContentExtent.Sentence;
        }

        // Built in the same Positive, Neutral, Negative order as the description categories.
        List<Sentiment> sentiment = new List<Sentiment>();
        if (IsPositiveChecked)
        {
            sentiment.Add(Sentiment.Positive);
        }

        if (IsNeutralChecked)
        {
            sentiment.Add(Sentiment.Neutral);
        }

        if (IsNegativeChecked)
        {
            sentiment.Add(Sentiment.Negative);
        }

        SentimentAnalysisParameter searchParameters = new SentimentAnalysisParameter(extent, Configuration.ContentList, sentiment);
        TextAnalysisResult? result = null;

        // A missing Service counts as canceled. No work runs, result stays null, the match list
        // ends up empty and the method returns false.
        bool canceled = Service == null;
        UiString capture
            = Configuration.IsDocumentScope ? Global__Search_Documents.UiString() : Global__Search_Codes.UiString();
        // The work unit's async client gets cancel and progress enabled and is handed to the
        // search parameters before the service runs.
        Service?.ExecuteWorkTransactionless(true, capture, wu =>
        {
            wu.AsyncClient.IsCancelEnabled = true;
            wu.AsyncClient.IsProgressVisible = true;
            searchParameters.WorkClient = wu.AsyncClient;

            // Any exception from the service is treated as a cancellation; it is neither rethrown
            // nor reported here.
            try
            {
                result = SentimentAnalysisService.Execute(searchParameters);
            }
            catch (Exception)
            {
                canceled = true;
            }

            // A user cancel on the async client also marks the run canceled. The flag decides
            // which outcome is returned to the work unit.
            if (wu.AsyncClient.IsCanceled)
            {
                canceled = true;
            }
            return canceled
                ? WorkUnit.WorkOutcome.Canceled
                : WorkUnit.WorkOutcome.Success;
        });

        if (canceled)
        {
            Canceled = true;
        }

        // The wizard is brought to the front on every path, whether the run succeeded, failed or
        // was canceled.
        Wizard.BringToTop();
        // Matches are built only for a non-null result whose Success is true; otherwise an empty
        // list is stored.
        if (result is { Success: true })
        {
            Configuration.QueryMatches = CreateMatches(result);
        }
        else
        {
            Configuration.QueryMatches = new List<LocationContext>();
        }

        // Set on every path past the model check, including empty and canceled runs.
        Configuration.HasNewMatches = true;

        ComputeSearchDescription();
        // Runs after QueryMatches is stored, because the second telemetry event reads its count.
        ReportMetric(sentiment, extent, searchParameters);
        
        return !canceled;
    }

    private void ReportMetric(List<Sentiment> sentiments, ContentExtent extent, SentimentAnalysisParameter searchParameters)
    {
        // Returns early only when no sentiment was chosen and the parameters are null together.
        if (!sentiments.Any() && searchParameters == null)
        {
            return;
        }

        try
        {
            // One Guid is shared by all three events, which ties them to the same query.
            Guid guid = Guid.NewGuid();
            StringBuilder chosenSentiments = new StringBuilder();
            // The telemetry text uses the order Positive, Negative, Neutral, with padding that
            // Trim removes later. For example, Positive plus Neutral gives " Positive  Neutral",
            // trimmed to "Positive  Neutral".
            if (IsPositiveChecked)
            {
                chosenSentiments.Append(" Positive ".NlsNeutral());
            }

            if (IsNegativeChecked)
            {
                chosenSentiments.Append(" Negative ".NlsNeutral());
            }

            if (IsNeutralChecked)
            {
                chosenSentiments.Append(" Neutral".NlsNeutral());
            }

            // Only sentence extent is reported as Sentence; every other extent is reported as
            // Paragraph.
            string chosenContentExtent = "Paragraph".NlsNeutral();
            if (extent == ContentExtent.Sentence)
            {
                chosenContentExtent = "Sentence".NlsNeutral();
            }
            
            // Total length of all document texts sent to the analysis.
            int characterCount = CalculateCharacterCount(searchParameters.DocumentContents);

            StringBuilder usedLanguages = new StringBuilder();
            // Each recognized culture adds its three-letter code and display name, for example
            // "eng: English ".
            foreach (CultureInfo recognizedLanguage in Configuration.RecognizedLanguages)
            {
                usedLanguages.Append(recognizedLanguage.ThreeLetterISOLanguageName + ": ".NlsNeutral() + recognizedLanguage.DisplayName + " ".NlsNeutral());
            }

            ITelemetry.TrackEvent(
                "Retrieval Tool - SentimentAnalysis - part 1",
                ("Query Guid".NlsNeutral(), guid.ToString()),
                ("Chosen Sentiments".NlsNeutral(), chosenSentiments.ToString().Trim()),
                ("Content extent".NlsNeutral(), chosenContentExtent));

            // The count reported depends on scope: documents in document scope, codes otherwise.
            ITelemetry.TrackEvent(
                "Retrieval Tool - SentimentAnalysis - part 2",
                ("Query Guid".NlsNeutral(), guid.ToString()),
                ("Number of Results".NlsNeutral(), Configuration.QueryMatches.Count().ToString()),
                Configuration.IsDocumentScope ? ("Number of Documents".NlsNeutral(), Configuration.DocumentsForQuery.Count.ToString()) : ("Number of Codes".NlsNeutral(), Configuration.TagsForQuery.Count.ToString())
            );

            ITelemetry.TrackEvent(
                "Retrieval Tool - SentimentAnalysis - part 3",
                ("Query Guid".NlsNeutral(), guid.ToString()),
                ("DocumentTextSegments".NlsNeutral(), searchParameters.DocumentTextSegments.Count().ToString()),
                ("Used Languages".NlsNeutral(), usedLanguages.ToString().Trim()),
                ("CharacterCount", characterCount.ToString())
            );
        }
        catch (Exception e)
        {
            // Telemetry failures are reported here and swallowed, so they never change the query
            // result.
            ExceptionReporter.ReportException(e);
        }
    }

    /// <summary>
    /// Sums the string lengths of all dictionary values. An empty dictionary gives 0.
    /// </summary>
    private int CalculateCharacterCount(IReadOnlyDictionary<Guid, string> searchParametersDocumentContents)
    {
        int count = 0;
        foreach (var keyValuePair in searchParametersDocumentContents)
        {
            count += keyValuePair.Value.Length;
        }

        return count;
    }

    /// <summary>
    /// Returns the localized sentiment word, ": " and the label for the match's sentiment.
    /// Non-sentiment matches get an empty string. The current label properties are used rather than
    /// CodePrefixes, so an empty label yields a name ending in ": ".
    /// </summary>
    protected override string GetSuggestedCodeName(IText match)
    {
        string namePart1 = Global__Sentiment.UiString();
        string namePart2 = NeutralCodePrefix;
        if (match is SentimentAnalysisTextMatch sentimentAnalysisMatch)
        {
            if (sentimentAnalysisMatch.Sentiment == Sentiment.Positive)
            {
                namePart2 = PositiveCodePrefix;
            }
            else if (sentimentAnalysisMatch.Sentiment == Sentiment.Negative)
            {
                namePart2 = NegativeCodePrefix;
            }
            else
            {
                // Neutral, or any sentiment other than Positive and Negative, falls back to the
                // neutral label.
                namePart2 = NeutralCodePrefix;
            }

            return namePart1 + ": " + namePart2;
        }

        return string.Empty;
    }

    #endregion Helper Methods

    #region IItemWithHelp Members

    /// <summary>
    /// Returns the fixed help topic id for this page.
    /// </summary>
    string IItemWithHelp.GetHelpTopic()
    {
        return HelpIdHelper.RetrievalTool_SentimentAnalysisPageId;
    }

    #endregion IItemWithHelp Members
}
