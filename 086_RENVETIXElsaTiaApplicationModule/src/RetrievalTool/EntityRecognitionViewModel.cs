/*
 * Drives the wizard page where the user picks named-entity categories and a context type, then
 * runs entity recognition over the configured content. The constructor and Reset build the
 * category rows, and Reload restores their check marks and creates the context selector.
 * Continue_Execute calls ExecuteQuery, which copies the category choices into the shared
 * Configuration and runs NamedEntityRecognitionService inside a cancellable work unit. It then
 * groups the matches by tag name into result view models with CreateViewModels and writes
 * telemetry. Configuration carries the categories, results and context type on to the next page,
 * and Reload reads them back when a query is revised.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Properties;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// Holds the page state in dependency properties so the view can bind to the context selector
    /// and the category rows, while the query results live on the shared Configuration.
    /// </summary>
    public class EntityRecognitionViewModel : BasePageViewModel, IItemWithHelp
    {
        #region Dependency properties

        public static readonly DependencyProperty ContextSelectorProperty =
            DependencyProperty.Register("ContextSelector", typeof (RetrievalContextSelector), typeof (EntityRecognitionViewModel), new PropertyMetadata(null));

        public RetrievalContextSelector ContextSelector
        {
            get { return (RetrievalContextSelector) GetValue(ContextSelectorProperty); }
            set { SetValue(ContextSelectorProperty, value); }
        }

        /// <summary>
        /// Kept in a field rather than bound directly: the context selector reports changes through
        /// an event, and ExecuteQuery reads this value to pick the content extent.
        /// </summary>
        private RetrievalContextType SelectedRetrievalContextType;

        public static readonly DependencyProperty NamedEntityCategoryItemsProperty =
            DependencyProperty.Register("NamedEntityCategoryItems", typeof (System.Collections.ObjectModel.ObservableCollection<EntityRecognitionCategoryView>), typeof (EntityRecognitionViewModel), new PropertyMetadata(null));

        public System.Collections.ObjectModel.ObservableCollection<EntityRecognitionCategoryView> NamedEntityCategoryItems
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<EntityRecognitionCategoryView>) GetValue(NamedEntityCategoryItemsProperty); }
            set { SetValue(NamedEntityCategoryItemsProperty, value); }
        }
        #endregion

        /// <summary>
        /// Set by ExecuteQuery when the recognition run throws or the user cancels, and read by
        /// Continue_Execute to stay on this page.
        /// </summary>
        public bool Canceled { get; set; }

        public EntityRecognitionViewModel(RetrievalToolWizard wizard)
            : base(wizard)
        {
            // Document scope starts on paragraph context and code scope on quotation context, the
            // same rule that Reset and Reload apply.
            SelectedRetrievalContextType = Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
            SetupCodePrefixes();
            CanNavigateToNextPage = true;
            CreateCommands();

            // Continue stays disabled until recognition models are available; the
            // AreModelsLoadedChanged handler enables it later.
            if (!AreModelsLoaded)
            {
                CanNavigateToNextPage = false;
            }

            AreModelsLoadedChanged += EntityRecognitionViewModel_AreModelsLoadedChanged;
        }

        /// <summary>
        /// Fires once at most: it enables Continue and then unsubscribes itself, so later changes
        /// to the models flag do not reach this handler.
        /// </summary>
        private void EntityRecognitionViewModel_AreModelsLoadedChanged(object sender, EventArgs e)
        {
            CanNavigateToNextPage = true;
            AreModelsLoadedChanged -= EntityRecognitionViewModel_AreModelsLoadedChanged;
        }

        /// <summary>
        /// Rebuilds the category rows from scratch, so any rows and check marks from before are
        /// replaced. The first row is created without a category, and the loops in ExecuteQuery
        /// skip rows whose IsHeader is set. The other four are People, Location, Organization and
        /// Miscellaneous, each with a localized name, abbreviation and description.
        /// </summary>
        private void SetupCodePrefixes()
        {
            var namedEntityCategories = new System.Collections.ObjectModel.ObservableCollection<EntityRecognitionCategoryView>();
            namedEntityCategories.Add(new EntityRecognitionCategoryView());

            var item = new EntityRecognitionCategoryView(new EntityRecognitionCategory(Label.People, UiStrings.Global__Person.UiString(), UiStrings.EntityRecognitionViewModel__Pers.UiString(), UiStrings.EntityRecognitionViewModel__People〳Comma〵_including_fictional.UiString()), 16);
            namedEntityCategories.Add(item);
            item = new EntityRecognitionCategoryView(new EntityRecognitionCategory(Label.Location, UiStrings.Global__Location.UiString(), UiStrings.Global__Loc.UiString(), UiStrings.EntityRecognitionViewModel__Locations_other_than_geopolitical_entities_mountain_ranges〳Comma〵_bodies_of.UiString()), 6);
            namedEntityCategories.Add(item);
            item = new EntityRecognitionCategoryView(new EntityRecognitionCategory(Label.Organization, UiStrings.Global__Organization.UiString(), UiStrings.EntityRecognitionViewModel__Org.UiString(), UiStrings.EntityRecognitionViewModel__Companies〳Comma〵_agencies〳Comma〵_institutions.UiString()), 6);
            namedEntityCategories.Add(item);
            item = new EntityRecognitionCategoryView(new EntityRecognitionCategory(Label.Miscellaneous, UiStrings.Global__Miscellaneous.UiString(), UiStrings.EntityRecognitionViewModel__Misc.UiString(), UiStrings.EntityRecognitionViewModel__Everything_else.UiString()), 6);
            namedEntityCategories.Add(item);
            NamedEntityCategoryItems = namedEntityCategories;
        }

        /// <summary>
        /// Returns false when no model is loaded or the run was cancelled or threw. On every path
        /// it writes the results, category lists and context type to Configuration and sets
        /// HasNewMatches, so the next page always sees a fresh, possibly empty, result.
        /// </summary>
        private bool ExecuteQuery()
        {
            Contract.RequiresNotNull(Configuration, "Configuration".NlsNeutral());
            Contract.RequiresNotNull(Service, "Service".NlsNeutral());
            Contract.RequiresNotNull(Service, "Wizard".NlsNeutral());
            Contract.RequiresNotNull(NamedEntityCategoryItems, "NamedEntityCategoryItems".NlsNeutral());

            // Without models the query cannot run, so Configuration is filled with empty
            // collections and the default context type for the scope, and a failure metric is
            // reported instead of the normal one.
            if (!AreModelsLoaded)
            {
                Configuration.SelectedCodePrefixes = new Dictionary<Label, string>();
                Configuration.AllCategories = new List<EntityRecognitionCategory>();
                Configuration.SelectedCategories = new List<EntityRecognitionCategory>();
                Configuration.EntityRecognitionResults = new List<EntityRecognitionResultViewModel>();
                Configuration.HasNewMatches = true;
                Configuration.ContextType = Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
                ReportFailureMetric("No model available".NlsNeutral());
                return false;
            }

            Canceled = false;
            var selectedCodePrefixes = new Dictionary<Label, string>();
            // Only Sentence and Word narrow the extent; Paragraph and Quotation both search at
            // paragraph extent.
            ContentExtent contentExtent = ContentExtent.Paragraph;
            if (SelectedRetrievalContextType == RetrievalContextType.Sentence)
            {
                contentExtent = ContentExtent.Sentence;
            }
            else if (SelectedRetrievalContextType == RetrievalContextType.Word)
            {
                contentExtent = ContentExtent.Word;
            }

            var allCategories = new List<EntityRecognitionCategory>();
            var selectedCategories = new List<EntityRecognitionCategory>();
            
            // Every non-header category is sent to the recognizer and stored in allCategories,
            // checked or not. Only rows that are checked and have a non-empty code prefix count as
            // selected. For example, if People is unchecked it is still recognized and still has
            // its prefix recorded, but it is left out of SelectedCategories.
            var scopedCategories = new List<Label>();
            foreach (EntityRecognitionCategoryView categoryItem in NamedEntityCategoryItems)
            {
                if (!categoryItem.IsHeader)
                {
                    scopedCategories.Add(categoryItem.Category.Category);
                    selectedCodePrefixes[categoryItem.Category.Category] = categoryItem.CodePrefix;
                    allCategories.Add(categoryItem.Category);
                    if (categoryItem.IsCategoryChecked && !string.IsNullOrEmpty(categoryItem.CodePrefix))
                    {
                        selectedCategories.Add(categoryItem.Category);
                    }
                }
            }

            Configuration.SelectedCodePrefixes = selectedCodePrefixes;
            Configuration.AllCategories = allCategories;
            Configuration.SelectedCategories = selectedCategories;

            var parameters = new NamedEntityRecognitionParameter(contentExtent, Configuration.ContentList, scopedCategories);

            // Continue is disabled while the work unit runs and is enabled again after the results
            // are stored.
            CanNavigateToNextPage = false;

            TextAnalysisResult result = null;
            var canceled = false;
            UiString message = Configuration.IsDocumentScope ? UiStrings.Global__Search_Documents.UiString() : UiStrings.Global__Search_Codes.UiString();
            ((IBasicUiService) Service).ExecuteWorkTransactionless(true,
                message,
                wu =>
                {
                    wu.AsyncClient.IsCancelEnabled = true;
                    wu.AsyncClient.IsProgressVisible = true;
                    // Handing the async client to the parameters lets the recognizer report
                    // progress and see cancel requests.
                    parameters.WorkClient = wu.AsyncClient;
                    try
                    {
                        result = NamedEntityRecognitionService.Execute(parameters);
                    }
                    catch (Exception)
                    {
                        canceled = true;
                    }

                    if (wu.AsyncClient.IsCanceled)
                    {
                        canceled = true;
                    }

                    if (canceled)
                    {
                        return WorkUnit.WorkOutcome.PartialSuccess;
                    }

                    return WorkUnit.WorkOutcome.LegacySuccess;
                });

            if (canceled)
            {
                Canceled = true;
            }

            // The wizard window is raised again after the work unit returns.
            Wizard.BringToTop();

            // A cancelled or failed run still stores an empty result list, so results from an
            // earlier query are not kept.
            if (result != null && result.Success)
            {
                Configuration.EntityRecognitionResults = CreateViewModels(result, allCategories, selectedCodePrefixes);
            }
            else
            {
                Configuration.EntityRecognitionResults = new List<EntityRecognitionResultViewModel>();
            }

            Configuration.HasNewMatches = true;
            Configuration.ContextType = SelectedRetrievalContextType;

            ReportMetric(contentExtent, selectedCategories);
            CanNavigateToNextPage = true;
            return !canceled;
        }

        /// <summary>
        /// Groups every recognized match under a key made of a tag name and the category's
        /// TypeName, and builds one result view model for each key. Locations that are not
        /// NamedEntityRecognitionTextMatch, carry Label.Other, or have a label missing from the
        /// category list are skipped.
        /// </summary>
        private List<EntityRecognitionResultViewModel> CreateViewModels(TextAnalysisResult result, List<EntityRecognitionCategory> namedEntityCategories, Dictionary<Label, string> codePrefixes)
        {
            // A single naming rule is reused for every match by resetting its Name, and the same
            // rule is passed to each result view model.
            var tagRule = TagNamingRule.WithGlobalCodeScope(Session.Project, null);
            // Keys are tag-name strings, not documents; matches from different documents with the
            // same key end up in one list.
            var documentsToMatches = new Dictionary<string, List<EntityRecognitionMatch>>(); // tag name + type to all matches through the query

            foreach (var pair in result.DocumentsAndMatches)
            {
                foreach (var match in pair.Value)
                {
                    foreach (var location in match.MatchLocations)
                    {
                        var nerMatch = location as NamedEntityRecognitionTextMatch;
                        if (nerMatch == null)
                        {
                            continue;
                        }

                        var label = nerMatch.Label;
                        if (label == Label.Other)
                        {
                            continue;
                        }

                        var category = namedEntityCategories.FirstOrDefault(c => c.Category == label);
                        if (category == null)
                        {
                            continue;
                        }

                        string tagName;
                        tagRule.Name = nerMatch.Content;
                        // When a tag with this name already exists, its spelling is used for the
                        // key and passed to the match through ContentToUpperCase. Otherwise the
                        // rule's conforming name is used. For example, if the match text "paris"
                        // finds an existing tag "Paris" and the TypeName is "LOC", the key becomes
                        // "Paris-LOC", so different spellings of the same tag share one result.
                        var tag = tagRule.FirstExistingEntityIfAny() as Tag;
                        if (tag == null)
                        {
                            tagName = string.Format("{0}-{1}".NlsNeutral(), tagRule.ConformingName, category.TypeName);
                        }
                        else
                        {
                            nerMatch.ContentToUpperCase(tag.Name);
                            tagName = string.Format("{0}-{1}".NlsNeutral(), tag.Name, category.TypeName);
                        }

                        // Gets the list for this key, creating and registering it on the first
                        // match. Because the list is stored by reference, later matches with the
                        // same key are added to it.
                        List<EntityRecognitionMatch> matchesForTag = new List<EntityRecognitionMatch>();
                        if (documentsToMatches.ContainsKey(tagName))
                        {
                            matchesForTag = documentsToMatches[tagName];
                        }
                        else
                        {
                            documentsToMatches[tagName] = matchesForTag;
                        }

                        var displayName = category.DisplayName;
                        // Each converted match keeps the source match, the location, its category
                        // and the document key from DocumentsAndMatches.
                        var convertedMatch = new EntityRecognitionMatch(match, nerMatch, category, displayName, pair.Key);
                        matchesForTag.Add(convertedMatch);
                    }
                }
            }

            var viewModels = new List<EntityRecognitionResultViewModel>();

            foreach (var pair in documentsToMatches)
            {
                EntityRecognitionResultViewModel viewModel = new EntityRecognitionResultViewModel(pair.Value, namedEntityCategories, codePrefixes, tagRule);
                viewModels.Add(viewModel);
            }

            return viewModels;
        }
        
        /// <summary>
        /// Sends three telemetry events linked by one new Guid, then stores that Guid on
        /// Configuration.MetricGuid. Any exception is passed to ExceptionReporter and not rethrown,
        /// so telemetry never stops the query flow; if it fails, MetricGuid is not updated.
        /// </summary>
        private void ReportMetric(ContentExtent extent, List<EntityRecognitionCategory> selectedCategories)
        {
            try
            {
                var queryGuid = Guid.NewGuid();
                var categoryBuilder = new StringBuilder();
                foreach (var category in selectedCategories)
                {
                    categoryBuilder.Append(category.TypeName + " ".NlsNeutral());
                }

                // Only ContentExtent.Sentence changes this label; every other extent is reported
                // as "Paragraph".
                var extentString = "Paragraph".NlsNeutral();
                if (extent == ContentExtent.Sentence)
                {
                    extentString = "Sentence".NlsNeutral();
                }

                var chars = CalculateCharacterCount(Configuration.ContentList);

                StringBuilder languagesBuilder = new StringBuilder();

                foreach (CultureInfo language in Configuration.RecognizedLanguages)
                {
                    languagesBuilder.Append(language.ThreeLetterISOLanguageName + ": ".NlsNeutral() + language.DisplayName +  " ".NlsNeutral());
                }

                ITelemetry.TrackEvent("Retrieval Tool - NamedEntityRecognition - part 1",
                    ("Query Guid".NlsNeutral(), queryGuid.ToString()),
                    ("Chosen Categories".NlsNeutral(), categoryBuilder.ToString().Trim()),
                    ("Content Extent".NlsNeutral(), extentString));
                ITelemetry.TrackEvent("Retrieval Tool - NamedEntityRecognition - part 2",
                    ("Query Guid".NlsNeutral(), queryGuid.ToString()),
                    ("Number of Entities".NlsNeutral(), Configuration.EntityRecognitionResults.Count().ToString()),
                    // ReSharper disable once PossibleInvalidOperationException
                    Configuration.IsDocumentScope ? ("Number of Documents".NlsNeutral(), Configuration.DocumentsForQuery.Count.ToString()) : ("Number of Codes".NlsNeutral(), Configuration.TagsForQuery.Count.ToString()));
                ITelemetry.TrackEvent("Retrieval Tool - NamedEntityRecognition - part 3",
                    ("Query Guid".NlsNeutral(), queryGuid.ToString()),
                    ("Used Languages".NlsNeutral(), languagesBuilder.ToString().Trim()),
                    ("CharacterCount", chars.ToString()));

                Configuration.MetricGuid = queryGuid;
            }
            catch (Exception ex)
            {
                ExceptionReporter.ReportException(ex);
            }
        }

        /// <summary>
        /// Sums the string lengths of all content entries. For example, entries of length 120 and
        /// 80 give 200, and an empty dictionary gives 0.
        /// </summary>
        private int CalculateCharacterCount(Dictionary<Guid, string> configurationContentList)
        {
            int count = 0;
            foreach (var pair in configurationContentList)
            {
                count += pair.Value.Length;
            }
            return count;
        }

        /// <summary>
        /// Builds the search description from the checked rows that have a code prefix, the same
        /// filter ExecuteQuery uses for selected categories, plus the current context type.
        /// </summary>
        private void ComputeSearchDescription()
        {
            var namedEntityCategoryNames = new List<string>();
            foreach (EntityRecognitionCategoryView namedEntityCategoryItem in NamedEntityCategoryItems)
            {
                if (namedEntityCategoryItem.IsCategoryChecked && !string.IsNullOrEmpty(namedEntityCategoryItem.CodePrefix))
                {
                    namedEntityCategoryNames.Add(namedEntityCategoryItem.CategoryName);
                }
            }

            var builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.NamedEntityResult, namedEntityCategoryNames, SelectedRetrievalContextType, 0);
            Configuration.SearchTermDescription = builder.BuildSearchDescription();
        }

        /// <summary>
        /// Called by the context selector created in Reload. It stores the new context type and
        /// recomputes whether Continue is allowed.
        /// </summary>
        private void ContextSelector_RetrievalContextChanged(RetrievalContextType selectedType)
        {
            SelectedRetrievalContextType = selectedType;
            EnableDisableContinueButton();
        }

        #region Continue

        /// <summary>
        /// Navigates only when the query ran to the end; a cancel, an exception or missing models
        /// keep the wizard on this page.
        /// </summary>
        protected override void Continue_Execute()
        {
            if (ExecuteQuery() && !Canceled)
                Wizard.NavigateTo(KeyForNextPage);
        }

        public override PageKey KeyForNextPage
        {
            get { return PageKey.RetrievalSelect; }
        }
        #endregion

        #region Back

        public override PageKey KeyForPreviousPage
        {
            get { return PageKey.Scope; }
        }
        #endregion

        /// <summary>
        /// Continue is allowed when at least one row is checked and has a non-empty code prefix.
        /// </summary>
        private void EnableDisableContinueButton()
        {
            CanNavigateToNextPage = NamedEntityCategoryItems.Any(i => i.IsCategoryChecked && !string.IsNullOrEmpty(i.CodePrefix));
        }

        /// <summary>
        /// Recreates the rows through SetupCodePrefixes, so any category instances saved in
        /// Configuration.SelectedCategories no longer match a row by reference. The rows are also
        /// reset, and Continue depends on UsedLanguages instead of the row state.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            SelectedRetrievalContextType = Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
            SetupCodePrefixes();
            foreach (var categoryView in NamedEntityCategoryItems)
            {
                categoryView.Reset();
            }
            CanNavigateToNextPage = !string.IsNullOrEmpty(UsedLanguages);
        }

        /// <summary>
        /// Runs when the page is shown again. It brings the context type in line with the scope,
        /// builds a new context selector and restores the check marks.
        /// </summary>
        public override void Reload()
        {
            base.Reload();

            // In document scope Quotation is not kept and falls back to Paragraph, while other
            // choices stay; in code scope the context is always Quotation.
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

            // A new selector is created and subscribed on each reload, so the handler receives
            // changes from the current selector.
            ContextSelector = new RetrievalContextSelector(RetrievalCategory.NamedEntity, SelectedRetrievalContextType, global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Find__BracketOpen_menu_BracketClose_.UiString(), UiStrings.Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵.UiString(), Configuration.IsDocumentScope);
            ContextSelector.RetrievalContextChanged += ContextSelector_RetrievalContextChanged;

            // A null SelectedCategories marks a new query; a non-null list, even an empty one,
            // marks a revision of an earlier query.
            if (Configuration.SelectedCategories == null)
            {
                // new query, check all boxes
                foreach (EntityRecognitionCategoryView namedEntityCategoryItem in NamedEntityCategoryItems)
                {
                    namedEntityCategoryItem.IsCategoryChecked = true;
                }
            }
            else
            {
                // revision, set to the values from the query
                foreach (EntityRecognitionCategoryView namedEntityCategoryItem in NamedEntityCategoryItems)
                {
                    namedEntityCategoryItem.IsCategoryChecked = false;
                }

                foreach (EntityRecognitionCategory category in Configuration.SelectedCategories)
                {
                    // Rows are found by reference equality with the stored category objects, so a
                    // check mark is restored only if the rows are the same instances that
                    // ExecuteQuery saved. Stored categories that match no row are ignored.
                    var namedEntityCategoryView = NamedEntityCategoryItems.FirstOrDefault(c => ReferenceEquals(c.Category, category));
                    if (namedEntityCategoryView != null)
                    {
                        namedEntityCategoryView.IsCategoryChecked = true;
                    }
                }
            }

            // Continue here depends on UsedLanguages and not on the restored check marks; the
            // checks only affect Continue when the context selector raises its change event.
            CanNavigateToNextPage = !string.IsNullOrEmpty(UsedLanguages);
            ComputeSearchDescription();
        }

        public string GetHelpTopic()
        {
            return HelpIdHelper.RetrievalTool_NERPageId;
        }
    }
}
