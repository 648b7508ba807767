using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using ContentExtent = RENVETIX.ElsaTia.Common.Text.ContentExtent;
using Range = RENVETIX.ElsaTia.Common.Range;
using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// Base of the pages of the retrieval tool wizard. Every page works on the one configuration
    /// of the wizard, names the pages before and after it, and turns the results of the text
    /// analysis services into the locations that the result page lists.
    /// </summary>
    public class BasePageViewModel : DependencyObject, INotifyPropertyChanged
    {
        public static readonly DependencyProperty CanNavigateToNextPageProperty = DependencyProperty.Register(
            nameof(CanNavigateToNextPage), typeof(bool), typeof(BasePageViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty UsedLanguagesProperty = DependencyProperty.Register(
            nameof(UsedLanguages), typeof(string), typeof(BasePageViewModel), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ModelDescriptionProperty = DependencyProperty.Register(
            nameof(ModelDescription), typeof(string), typeof(BasePageViewModel), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ContinueCommandProperty = DependencyProperty.Register(
            nameof(ContinueCommand), typeof(GenericCommand), typeof(BasePageViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty BackCommandProperty = DependencyProperty.Register(
            nameof(BackCommand), typeof(GenericCommand), typeof(BasePageViewModel), new PropertyMetadata(null));

        private bool _AreModelsLoaded;

        /// <summary>
        /// Creates the page for the given wizard; the commands are created by the derived pages.
        /// </summary>
        public BasePageViewModel(RetrievalToolWizard wizard)
        {
            Wizard = wizard;
        }

        /// <summary>
        /// The wizard that shows this page.
        /// </summary>
        public RetrievalToolWizard Wizard { get; }

        /// <summary>
        /// The choices and results of the wizard, shared by all pages.
        /// </summary>
        public RetrievalToolConfiguration Configuration => Wizard.Configuration;

        /// <summary>
        /// The project session of the wizard.
        /// </summary>
        public ProjectUiSession Session => Wizard.Session;

        /// <summary>
        /// The user interface service of the wizard's window.
        /// </summary>
        public IUiService Service => Wizard.UiService;

        /// <summary>
        /// The summary of the selected scope that the wizard shows; null until the wizard has set up
        /// its scope model.
        /// </summary>
        public ScopeControlViewModel SelectedScopeViewModel => Wizard.ScopeViewModel;

        /// <summary>
        /// True when the last query was canceled by the user.
        /// </summary>
        public bool Canceled { get; set; }

        /// <summary>
        /// Whether the choices on the page allow going on.
        /// </summary>
        public bool CanNavigateToNextPage
        {
            get => (bool)GetValue(CanNavigateToNextPageProperty);
            set => SetValue(CanNavigateToNextPageProperty, value);
        }

        /// <summary>
        /// The names of the recognized languages for which models are installed, separated by commas;
        /// empty when there is none.
        /// </summary>
        public string UsedLanguages
        {
            get => (string)GetValue(UsedLanguagesProperty);
            set => SetValue(UsedLanguagesProperty, value);
        }

        /// <summary>
        /// Tells whether the installed machine learning models are the most comprehensive ones.
        /// </summary>
        public string ModelDescription
        {
            get => (string)GetValue(ModelDescriptionProperty);
            set => SetValue(ModelDescriptionProperty, value);
        }

        /// <summary>
        /// Goes on to the page named by <see cref="KeyForNextPage"/>.
        /// </summary>
        public GenericCommand ContinueCommand
        {
            get => (GenericCommand)GetValue(ContinueCommandProperty);
            set => SetValue(ContinueCommandProperty, value);
        }

        /// <summary>
        /// Goes back to the page named by <see cref="KeyForPreviousPage"/>.
        /// </summary>
        public GenericCommand BackCommand
        {
            get => (GenericCommand)GetValue(BackCommandProperty);
            set => SetValue(BackCommandProperty, value);
        }

        /// <summary>
        /// Whether the wizard found the machine learning models; raises
        /// <see cref="AreModelsLoadedChanged"/> when it changes.
        /// </summary>
        public bool AreModelsLoaded
        {
            get => _AreModelsLoaded;
            set
            {
                if (_AreModelsLoaded == value)
                    return;

                _AreModelsLoaded = value;
                OnPropertyChanged(nameof(AreModelsLoaded));
                AreModelsLoadedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when <see cref="AreModelsLoaded"/> changes.
        /// </summary>
        public event EventHandler AreModelsLoadedChanged;

        /// <summary>
        /// The page that Continue leads to.
        /// </summary>
        public virtual PageKey KeyForNextPage => PageKey.Hits;

        /// <summary>
        /// The page that Back leads to.
        /// </summary>
        public virtual PageKey KeyForPreviousPage => PageKey.Scope;

        #region Commands

        /// <summary>
        /// Creates the Continue and Back commands; pages add their own.
        /// </summary>
        protected virtual void CreateCommands()
        {
            ContinueCommand = new GenericCommand(Continue_Execute);
            BackCommand = new GenericCommand(Back_Execute);
        }

        protected virtual void Continue_Execute()
        {
            Wizard.NavigateTo(KeyForNextPage);
        }

        protected virtual void Back_Execute()
        {
            Wizard.NavigateTo(KeyForPreviousPage);
        }

        #endregion

        #region Page Life Cycle

        /// <summary>
        /// Called when the page is shown again, so that it reflects the configuration.
        /// </summary>
        public virtual void Reload()
        {
            CreateLanguageTerm();
        }

        /// <summary>
        /// Called when a new search starts.
        /// </summary>
        public virtual void Reset()
        {
            Canceled = false;
        }

        /// <summary>
        /// Called when the wizard closes.
        /// </summary>
        public virtual void OnClosed()
        {
        }

        /// <summary>
        /// Names the recognized languages that the installed models support, and whether the models
        /// are the most comprehensive ones.
        /// </summary>
        public virtual void CreateLanguageTerm()
        {
            var models = Configuration.MachineLearningModels ?? new Dictionary<CultureInfo, ModelInfo>();
            var supported = Configuration.SupportedLanguages ?? new HashSet<CultureInfo>();
            var recognized = Configuration.RecognizedLanguages ?? new List<CultureInfo>();

            var used = AreModelsLoaded
                ? recognized.Where(language => supported.Contains(language) || supported.Any(each => each.TwoLetterISOLanguageName == language.TwoLetterISOLanguageName)).ToList()
                : new List<CultureInfo>();

            UsedLanguages = string.Join(", ".NlsNeutral(), used.Select(language => language.DisplayName));

            if (used.Count == 0)
            {
                ModelDescription = UiStrings.BasePageViewModel__No_supported_languages_detected〳Period〵;
                return;
            }

            bool allAdvanced = used.All(language => models.Where(each => each.Key.TwoLetterISOLanguageName == language.TwoLetterISOLanguageName).Any(each => each.Value.IsAdvanced));
            ModelDescription = allAdvanced
                ? UiStrings.BasePageViewModel__You_are_using_the_most_comprehensive_machine_learning_models〳Period〵
                : UiStrings.BasePageViewModel__Improve_your_results_by_using_more_comprehensive_machine_learning;
        }

        #endregion

        #region Matches

        /// <summary>
        /// The name of the code that the result page proposes for a match; none by default.
        /// </summary>
        protected virtual string GetSuggestedCodeName(IText match)
        {
            return string.Empty;
        }

        /// <summary>
        /// Turns the result of a text analysis service into one location context per text container:
        /// the container is the context, its matches are the highlights. Containers of documents give
        /// locations in the document, containers of quotations give highlights inside the quotation.
        /// Containers that can't be placed are left out.
        /// </summary>
        protected List<LocationContext> CreateMatches(TextAnalysisResult result)
        {
            var contexts = new List<LocationContext>();
            if (result?.DocumentsAndMatches == null)
                return contexts;

            foreach (var entry in result.DocumentsAndMatches)
            {
                var document = Configuration.GetDocument(entry.Key);
                if (document != null)
                {
                    var textDocument = document.IsTextDocument ? Session.GetTextDocument(document) : null;
                    var pdfDocument = document.IsPDFDocument ? CreatePDFModel(document) : null;
                    var surveyDocument = document.IsSurveyDocument ? Configuration.GetSurveyAnalysisText(document) : null;

                    foreach (var container in entry.Value)
                    {
                        var contextLocation = CreateContextLocation(textDocument, pdfDocument, surveyDocument, container);
                        if (contextLocation == null)
                            continue;

                        var highlights = new List<ILocation>();
                        var suggestions = new List<SuggestedTag>();
                        foreach (var match in container.MatchLocations ?? Array.Empty<ITextMatch>())
                        {
                            var matchLocation = CreateMatchLocation(textDocument, pdfDocument, surveyDocument, container, match);
                            if (matchLocation != null)
                                highlights.Add(matchLocation);

                            AddSuggestion(suggestions, match);
                        }

                        contexts.Add(new LocationContext(document, contextLocation, highlights, suggestions.ToArray(), null));
                    }

                    continue;
                }

                var quotation = Configuration.GetQuotation(entry.Key);
                if (quotation == null)
                    continue;

                var source = quotation.Source;
                TextDocument quotationText = null;
                if (source is Memo || source is Document { IsTextDocument: true })
                {
                    quotationText = Session.GetTextDocument(source);
                }

                CompactPdfDocument quotationPdf = null;
                if (source is Document { IsPDFDocument: true } pdfSource)
                {
                    quotationPdf = CreatePDFModel(pdfSource);
                }

                Configuration.ContentList.TryGetValue(quotation.Id, out var content);
                var contentLength = content?.Length ?? 0;

                var quotationHighlights = new List<ILocation>();
                var quotationSuggestions = new List<SuggestedTag>();
                foreach (var container in entry.Value)
                {
                    foreach (var match in container.MatchLocations ?? Array.Empty<ITextMatch>())
                    {
                        var matchLocation = CreateMatchLocation(quotationText, quotationPdf, match, quotation.Location, contentLength);
                        if (matchLocation != null)
                            quotationHighlights.Add(matchLocation);

                        AddSuggestion(quotationSuggestions, match);
                    }
                }

                contexts.Add(new LocationContext(quotation, quotationHighlights, quotationSuggestions.ToArray(), null));
            }

            return contexts;
        }

        private void AddSuggestion(List<SuggestedTag> suggestions, IText match)
        {
            var name = GetSuggestedCodeName(match);
            if (string.IsNullOrEmpty(name))
                return;

            if (!suggestions.Any(each => each.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase)))
                suggestions.Add(new SuggestedTag(name));
        }

        /// <summary>
        /// Loads the PDF model of the document, from the configuration's cache when it holds it.
        /// Runs inside the ambient transaction.
        /// </summary>
        protected CompactPdfDocument CreatePDFModel(Document document)
        {
            var cached = Configuration.GetPDFModel(document);
            if (cached != null)
                return cached;

            var action = new LoadPDFDocumentModelAction(new MediaAccessor(Session, document.Medium), Session);
            return action.Execute(WorkUnit.FromAmbientTransaction());
        }

        /// <summary>
        /// The location of a text container in its document: text first, then survey text, then a
        /// PDF model with locations; null when none fits.
        /// </summary>
        protected ILocation CreateContextLocation(TextDocument textDocument, CompactPdfDocument pdfDocument, SurveyAnalysisText surveyDocument, ITextContainerWithMatches container)
        {
            var range = container.AbsoluteRange;

            if (textDocument != null)
                return textDocument.TextLocationCodeUnitRange(range);

            if (surveyDocument != null)
                return surveyDocument.ToLocation(range);

            if (pdfDocument is CompactPdfDocumentWithLocations pdfModel)
                return pdfModel.ToLocation(range);

            return null;
        }

        /// <summary>
        /// The location of a match in its document. The match range is relative to its container, so
        /// for text and survey documents it is shifted by the container start; PDF models take both
        /// ranges.
        /// </summary>
        protected ILocation CreateMatchLocation(TextDocument textDocument, CompactPdfDocument pdfDocument, SurveyAnalysisText surveyDocument, ITextContainerWithMatches container, IText match)
        {
            var containerRange = container.AbsoluteRange;
            var matchRange = match.RangeInsideContainer;

            if (textDocument != null)
                return textDocument.TextLocationCodeUnitRange(Range.StartLength(containerRange.Start + matchRange.Start, matchRange.Length));

            if (surveyDocument != null)
                return surveyDocument.ToLocation(Range.StartLength(containerRange.Start + matchRange.Start, matchRange.Length));

            if (pdfDocument is CompactPdfDocumentWithLocations pdfModel)
                return pdfModel.GetLocationForRetrievalResult(containerRange, matchRange);

            return null;
        }

        /// <summary>
        /// The location of a match found in the content of a quotation. The match range counts from
        /// the start of the quotation's content; a match outside that content gives null, as do
        /// sources that are neither text nor PDF.
        /// </summary>
        protected ILocation CreateMatchLocation(TextDocument textDocument, CompactPdfDocument pdfDocument, IText match, ILocation quotationLocation, int contentLength)
        {
            var matchRange = match.AbsoluteRange;
            if (matchRange.Start < 0 || matchRange.Start + matchRange.Length > contentLength)
                return null;

            if (textDocument != null && quotationLocation is ITextLocation textLocation)
            {
                var quotationStart = textDocument.CodeUnitRangeForTextLocation(textLocation).Start;
                return textDocument.TextLocationCodeUnitRange(Range.StartLength(quotationStart + matchRange.Start, matchRange.Length));
            }

            if (pdfDocument is CompactPdfDocumentWithLocations pdfModel && quotationLocation is IPDFTextLocation pdfLocation)
            {
                var quotationRange = pdfModel.ToAbsoluteRange(pdfLocation);
                return pdfModel.GetLocationForRetrievalResult(quotationRange, matchRange);
            }

            return null;
        }

        #endregion

        #region Telemetry

        /// <summary>
        /// Reports how many containers and matches a query found.
        /// </summary>
        protected void ProcessAndOutputTelemetry(TextAnalysisResult result, TextAnalysisParameter parameters)
        {
            try
            {
                var containers = result.DocumentsAndMatches.Values.Sum(each => each.Count);
                var matches = result.DocumentsAndMatches.Values.SelectMany(each => each).Sum(each => each.MatchLocations?.Count ?? 0);

                ITelemetry.TrackEvent("Retrieval Tool - Query Result".NlsNeutral(),
                    ("Query Guid".NlsNeutral(), Configuration.MetricGuid.ToString()),
                    ("Number of Sources".NlsNeutral(), result.DocumentsAndMatches.Count.ToString(CultureInfo.InvariantCulture)),
                    ("Number of Containers".NlsNeutral(), containers.ToString(CultureInfo.InvariantCulture)),
                    ("Number of Matches".NlsNeutral(), matches.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception)
            {
                // telemetry never stops a search
            }
        }

        /// <summary>
        /// Reports a query of the given kind; the query's id is kept on the configuration for the
        /// events that follow.
        /// </summary>
        protected void ReportMetric(ContentExtent extent, string searchType)
        {
            try
            {
                var queryGuid = Guid.NewGuid();
                var languages = string.Join(" ".NlsNeutral(), (Configuration.RecognizedLanguages ?? new List<CultureInfo>()).Select(language => language.ThreeLetterISOLanguageName));

                ITelemetry.TrackEvent("Retrieval Tool - ".NlsNeutral() + searchType,
                    ("Query Guid".NlsNeutral(), queryGuid.ToString()),
                    ("Content Extent".NlsNeutral(), extent.ToString()),
                    ("Number of Hits".NlsNeutral(), Configuration.NumberOfHits.ToString(CultureInfo.InvariantCulture)),
                    Configuration.IsDocumentScope
                        ? ("Number of Documents".NlsNeutral(), Configuration.DocumentsForQuery.Count.ToString(CultureInfo.InvariantCulture))
                        : ("Number of Codes".NlsNeutral(), Configuration.TagsForQuery.Count.ToString(CultureInfo.InvariantCulture)),
                    ("Used Languages".NlsNeutral(), languages));

                Configuration.MetricGuid = queryGuid;
            }
            catch (Exception)
            {
                // telemetry never stops a search
            }
        }

        /// <summary>
        /// Reports that a query of this page could not run, and why.
        /// </summary>
        protected void ReportFailureMetric(string reason)
        {
            try
            {
                ITelemetry.TrackEvent("Retrieval Tool - Failure".NlsNeutral(),
                    ("Page".NlsNeutral(), GetType().Name),
                    ("Reason".NlsNeutral(), reason));
            }
            catch (Exception)
            {
                // telemetry never stops a search
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
