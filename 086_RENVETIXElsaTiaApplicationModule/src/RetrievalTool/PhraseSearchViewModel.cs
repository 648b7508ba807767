/*
 * Drives one wizard page where the user types one or more search terms, picks a retrieval context
 * and can turn on lemmatization and synonyms, then runs a text search whose matches go into the
 * shared Configuration for the hits page. The rows live in SearchListItems, which is replaced by a
 * new list whenever rows are added, removed or reset. ComputeSearchDescription keeps
 * SearchItemExist current, the lemma callback keeps LemmataChecked current, and
 * EnableDisableContinueButton combines both with AreModelsLoaded to gate Continue. On Continue,
 * ExecuteQuery groups the rows into an OR of AND groups, with each term's synonyms OR-ed together,
 * runs the search in a cancelable worker, and the page only advances when a query existed and was
 * not cancelled.
 */
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public class PhraseSearchViewModel : BasePageViewModel, IItemWithHelp
    {
        #region constructor
        /// <summary>
        /// Starts with exactly one first-line row and an empty description, and leaves Continue
        /// disabled until a term makes SearchItemExist true.
        /// </summary>
        public PhraseSearchViewModel(RetrievalToolWizard wizard)
            : base(wizard)
        {
            this.SearchListItems = new List<PhraseSearchListItem>();
            this.SearchListItems.Add(new PhraseSearchListItem(parent: this, isFirstLine: true));
            // Must be set before ComputeSearchDescription, because the description builder reads
            // this field.
            this.SelectedRetrievalContextType = Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
            this.ComputeSearchDescription();
            this.CreateCommands();
            this.CanNavigateToNextPage = false;
        }

        /// <summary>
        /// Attached only while IsLemmataChecked is true (see UseLemetaChanged), so model loading
        /// re-evaluates Continue only when lemmas are needed.
        /// </summary>
        private void PhraseSearchViewModel_AreModelsLoadedChanged(object sender, EventArgs e)
        {
            this.EnableDisableContinueButton();
        }
        #endregion

        #region properties
        /// <summary>
        /// Base commands are created first, then the add-row command is added on top.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            this.AddItemCommand = new GenericCommand(AddItem_Execute);
        }

        /// <summary>
        /// The view calls this methods when the view is loaded; 
        /// </summary>
        public void PhraseSearchView_Loaded()
        {
            // The pattern match skips focusing when RemoveLine has left the list empty.
            if (SearchListItems.FirstOrDefault() is PhraseSearchListItem firstListItem)
            {
                firstListItem.SetFocus();
            }
        }

        /// <summary>
        /// Replaced with a new selector on every Reload, which also subscribes this page to its
        /// context changes.
        /// </summary>
        public RetrievalContextSelector ContextSelector
        {
            get => (RetrievalContextSelector)GetValue(ContextSelectorProperty);
            set => SetValue(ContextSelectorProperty, value);
        }
        public static readonly DependencyProperty ContextSelectorProperty = DependencyProperty.Register(nameof(ContextSelector), typeof(RetrievalContextSelector), typeof(PhraseSearchViewModel));

        public List<PhraseSearchListItem> SearchListItems
        {
            get => (List<PhraseSearchListItem>)GetValue(SearchListItemsProperty);
            set => SetValue(SearchListItemsProperty, value);
        }
        /// <summary>
        /// List&lt;T&gt; raises no change notifications, so callers assign a new list instance; the
        /// dependency property only reports a change when the reference differs.
        /// </summary>
        public static readonly DependencyProperty SearchListItemsProperty = DependencyProperty.Register(nameof(SearchListItems), typeof(List<PhraseSearchListItem>), typeof(PhraseSearchViewModel));

        public PhraseSearchListItem SelectedSearchListItem
        {
            get => (PhraseSearchListItem)GetValue(SelectedSearchListItemProperty);
            set => SetValue(SelectedSearchListItemProperty, value);
        }
        public static readonly DependencyProperty SelectedSearchListItemProperty = DependencyProperty.Register(nameof(SelectedSearchListItem), typeof(PhraseSearchListItem), typeof(PhraseSearchViewModel));

        public bool IsLemmataChecked
        {
            get => (bool)GetValue(IsLemmataCheckedProperty);
            set => SetValue(IsLemmataCheckedProperty, value);
        }
        /// <summary>
        /// Defaults to false; every change runs UseLemetaChanged.
        /// </summary>
        public static readonly DependencyProperty IsLemmataCheckedProperty = DependencyProperty.Register(nameof(IsLemmataChecked), typeof(bool), typeof(PhraseSearchViewModel), new PropertyMetadata(false, UseLemetaChanged));

        public bool IsLemmaPossible
        {
            get => (bool)GetValue(IsLemmaPossibleProperty);
            set => SetValue(IsLemmaPossibleProperty, value);
        }
        /// <summary>
        /// Defaults to true; changes run the same callback as IsLemmataChecked.
        /// </summary>
        public static readonly DependencyProperty IsLemmaPossibleProperty = DependencyProperty.Register(nameof(IsLemmaPossible), typeof(bool), typeof(PhraseSearchViewModel), new PropertyMetadata(true, UseLemetaChanged));

        /// <summary>
        /// This callback is shared by IsLemmataChecked and IsLemmaPossible, and LemmataChecked
        /// follows IsLemmataChecked whichever of the two changed. The handler is removed before it is
        /// added, so repeated true values never attach it twice.
        /// </summary>
        private static void UseLemetaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PhraseSearchViewModel)d).ComputeSearchDescription();
            if (((PhraseSearchViewModel)d).IsLemmataChecked == true)
            {
                ((PhraseSearchViewModel)d).LemmataChecked = true;
                ((PhraseSearchViewModel)d).AreModelsLoadedChanged -= ((PhraseSearchViewModel)d).PhraseSearchViewModel_AreModelsLoadedChanged;
                ((PhraseSearchViewModel)d).AreModelsLoadedChanged += ((PhraseSearchViewModel)d).PhraseSearchViewModel_AreModelsLoadedChanged;
            }
            else
            {
                ((PhraseSearchViewModel)d).LemmataChecked = false;
                ((PhraseSearchViewModel)d).AreModelsLoadedChanged -= ((PhraseSearchViewModel)d).PhraseSearchViewModel_AreModelsLoadedChanged;
            }
            ((PhraseSearchViewModel)d).EnableDisableContinueButton();
        }
        /// <summary>
        /// True when at least one row has a non-empty SearchTerm; written by both description
        /// methods and read by EnableDisableContinueButton.
        /// </summary>
        private bool SearchItemExist { get; set; }

        /// <summary>
        /// Copy of IsLemmataChecked kept by the callback, so the Continue check does not read the
        /// dependency property directly.
        /// </summary>
        private bool LemmataChecked { get; set; }

        public StackPanel SearchTermDescription
        {
            get => (StackPanel)GetValue(SearchTermDescriptionProperty);
            set => SetValue(SearchTermDescriptionProperty, value);
        }
        public static readonly DependencyProperty SearchTermDescriptionProperty = DependencyProperty.Register(nameof(SearchTermDescription), typeof(StackPanel), typeof(PhraseSearchViewModel));

        public TextBlock SearchDescriptionHeader
        {
            get => (TextBlock)GetValue(SearchDescriptionHeaderProperty);
            set => SetValue(SearchDescriptionHeaderProperty, value);
        }
        public static readonly DependencyProperty SearchDescriptionHeaderProperty = DependencyProperty.Register(nameof(SearchDescriptionHeader), typeof(TextBlock), typeof(PhraseSearchViewModel));

        /// <summary>
        /// Set by ExecuteQuery when the user cancels the worker; Continue_Execute only advances
        /// while it is false.
        /// </summary>
        public bool Canceled { get; set; }

        public GenericCommand AddItemCommand
        {
            get => (GenericCommand)GetValue(AddItemCommandProperty);
            set => SetValue(AddItemCommandProperty, value);
        }
        public static readonly DependencyProperty AddItemCommandProperty = DependencyProperty.Register(nameof(AddItemCommand), typeof(GenericCommand), typeof(PhraseSearchViewModel));

        #endregion

        #region private
        /// <summary>
        /// Copies the rows into a new list so the dependency property sees a new reference. The new
        /// row is not a first line, so its boolean condition counts in GroupSearchItems. The
        /// description is not recomputed here, because the new row has no term yet.
        /// </summary>
        private void AddItem_Execute()
        {
            List<PhraseSearchListItem> tempCol = new List<PhraseSearchListItem>();
            foreach (var item in this.SearchListItems)
            {
                tempCol.Add(item);
            }
            var newItem = new PhraseSearchListItem(parent: this, isFirstLine: false);
            tempCol.Add(newItem);
            this.SearchListItems = tempCol;
            this.SelectedSearchListItem = newItem;
            newItem.SetFocus();
        }

        /// <summary>
        /// Removes the row by reference, then recomputes. If it held the only non-empty term,
        /// SearchItemExist becomes false and Continue is disabled.
        /// </summary>
        internal void RemoveLine(PhraseSearchListItem item)
        {
            var tempCol = new List<PhraseSearchListItem>();
            foreach (var searchListItem in this.SearchListItems)
            {
                if (searchListItem != item) { tempCol.Add(searchListItem); }
            }
            this.SearchListItems = tempCol;
            ComputeSearchDescription();
            this.EnableDisableContinueButton();
        }

        /// <summary>
        /// Rows with a null or empty term are skipped, but a whitespace-only term still counts.
        /// Hits are passed as 0 because no search has run yet.
        /// </summary>
        internal void ComputeSearchDescription()
        {
            List<PhraseSearchListItem> searchListItems = this.SearchListItems.Where(i => !string.IsNullOrEmpty(i.SearchTerm)).ToList();
            var builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.TextSearch, searchListItems, this.SelectedRetrievalContextType, this.IsLemmataChecked,hits: 0);
            this.SearchTermDescription = builder.BuildSearchDescription();
            this.SearchDescriptionHeader = builder.BuildContentDescription();

            // SearchItemExist drives the Continue button, so it must be refreshed every time the
            // terms or the context change.
            if (searchListItems.Any())
            {
                this.SearchItemExist = true;
            }
            else
            {
                this.SearchItemExist = false;
            }
        }

        /// <summary>
        /// Same filtering as ComputeSearchDescription, but it builds the result version with
        /// Configuration.NumberOfHits and stores it in Configuration for the next page instead of
        /// on this page.
        /// </summary>
        private void ComputeSearchResultDescription()
        {
            List<PhraseSearchListItem> searchListItems = this.SearchListItems.Where(i => !string.IsNullOrEmpty(i.SearchTerm)).ToList();
            var builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.TextSearchResult, searchListItems, this.SelectedRetrievalContextType, this.IsLemmataChecked, Configuration.NumberOfHits);
            this.Configuration.SearchTermDescription = builder.BuildSearchDescription();
            this.Configuration.SearchContentDescription = builder.BuildContentDescription();
            if (searchListItems.Any())
            {
                this.SearchItemExist = true;
            }
            else
            {
                this.SearchItemExist = false;
            }
        }

        /// <summary>
        /// Builds a map from culture display name to a map from synonym description to synonyms. A
        /// blank term, or no recognized languages, returns an empty map without calling
        /// SynonymService.
        /// </summary>
        internal Dictionary<string, Dictionary<string, IReadOnlyList<string>>> GetSynonyms(string searchTerm)
        {
            var result = new Dictionary<string, Dictionary<string, IReadOnlyList<string>>>();
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                return result;
            }
            var supportedLanguages = Configuration.RecognizedLanguages;
            if (supportedLanguages is null || !supportedLanguages.Any())
            {
                return result;
            }
            var synonyms = SynonymService.Execute(new SynonymService.Parameters { Word = searchTerm, CultureInfos = supportedLanguages });
            if (synonyms is not null && synonyms.Any())
            {
                foreach (var item in synonyms)
                {
                    var culture = item.CultureInfo;
                    var synonymsPerLanguage = new Dictionary<string, IReadOnlyList<string>>();
                    // Entries for the same culture share one inner dictionary; for example, two
                    // English entries end up under one "English" key.
                    if (result.ContainsKey(culture.DisplayName))
                    {
                        synonymsPerLanguage = result[culture.DisplayName];
                    }
                    else
                    {
                        result[culture.DisplayName] = synonymsPerLanguage;
                    }

                    // A repeated description within one culture overwrites the earlier synonyms,
                    // so the last entry wins.
                    synonymsPerLanguage[item.Description] = item.Synonyms;
                }
            }
            return result;
        }

        /// <summary>
        /// Raised by the selector created in Reload. It stores the new context, rebuilds the
        /// description and re-evaluates Continue.
        /// </summary>
        private void ContextSelector_RetrievalContextChanged(RetrievalContextType selectedType)
        {
            this.SelectedRetrievalContextType = selectedType;
            this.ComputeSearchDescription();
            this.EnableDisableContinueButton();
        }

        /// <summary>
        /// A plain field, not a dependency property, so changing it updates nothing by itself;
        /// callers follow it with ComputeSearchDescription.
        /// </summary>
        private RetrievalContextType SelectedRetrievalContextType;

        /// <summary>
        /// Lemmas are possible when any row allows lemmatisation. If none does, the checkbox is
        /// forced off, and the callback then detaches the model-loading handler.
        /// </summary>
        public void CheckUseOfLemma()
        {
            this.IsLemmaPossible = this.SearchListItems.Any(li => li.AllowsLematisation);
            if (!this.IsLemmaPossible)
            {
                this.IsLemmataChecked = false;
            }
        }

        #endregion

        #region implementation of abtractmethods
        public override PageKey KeyForNextPage => PageKey.Hits;

        public override PageKey KeyForPreviousPage => PageKey.Scope;

        #endregion

        #region implementation of virtual methods
        /// <summary>
        /// Continue needs at least one term, and when lemmas are on it also needs loaded models.
        /// For example, with a term, lemmas on and models still loading, Continue stays disabled
        /// until AreModelsLoadedChanged fires.
        /// </summary>
        public void EnableDisableContinueButton()
        {
            if ((this.LemmataChecked == true && this.AreModelsLoaded == true && SearchItemExist == true)
                || (SearchItemExist == true && this.LemmataChecked == false))
            {
                this.CanNavigateToNextPage = true;
            }
            else
            {
                this.CanNavigateToNextPage = false;
            }
        }

        /// <summary>
        /// ExecuteQuery returns false when there are no terms or the run was cancelled. In both
        /// cases the page stays put, but Configuration already holds the (possibly empty) matches.
        /// </summary>
        protected override void Continue_Execute()
        {
            if (ExecuteQuery() && Canceled == false)
            {
                base.Continue_Execute();
            }
        }
        /// <summary>
        /// Restores the state from construction. CanNavigateToNextPage is set last so it ends up
        /// false whatever the lemma callback computed when IsLemmataChecked changed.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            var resetList = new List<PhraseSearchListItem>();
            // Positional arguments: the parent view model and isFirstLine true.
            resetList.Add(new PhraseSearchListItem(this, true));
            this.SearchListItems = resetList;
            this.SelectedRetrievalContextType = this.Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
            this.IsLemmataChecked = false;
            this.ComputeSearchDescription();
            this.CanNavigateToNextPage = false;
        }

        /// <summary>
        /// Reconciles the context with the scope. Document scope cannot use Quotation and switches
        /// it to Paragraph, keeping Sentence or Word; any other scope is forced to Quotation.
        /// </summary>
        public override void Reload()
        {
            base.Reload();
            if (Configuration.IsDocumentScope == true)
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
            // The selector receives the reconciled context so its display matches
            // SelectedRetrievalContextType.
            ContextSelector = new RetrievalContextSelector(category: RENVETIX.ElsaTia.UI.Services.RetrievalCategory.Search,
                                                           selected: this.SelectedRetrievalContextType,
                                                           left: Global__Find__BracketOpen_menu_BracketClose_.UiString(),
                                                           right: Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵.UiString(),
                                                           Configuration.IsDocumentScope);
            ContextSelector.RetrievalContextChanged += ContextSelector_RetrievalContextChanged;
            ComputeSearchDescription();
        }
        #endregion

        #region query methods

        /// <summary>
        /// Returns false when no query could be built or the worker was cancelled; otherwise true,
        /// even when the search itself failed.
        /// </summary>
        private bool ExecuteQuery()
        {
            Contract.RequiresNotNull(Configuration, nameof(Configuration));
            Contract.RequiresNotNull(this.Wizard, nameof(this.Wizard));

            this.Canceled = false;
            ContentExtent extent = ConvertToContextExtent();
            ISearchCriterion queryParameter = CreateQueryParameter(extent);
            // No non-empty term: matches are cleared and flagged as new and the result description
            // is rebuilt, but no search runs and no metric is reported.
            if (queryParameter == null)
            {
                Configuration.QueryMatches = new List<LocationContext>();
                Configuration.HasNewMatches = true;
                ComputeSearchResultDescription();
                return false;
            }
            // Both locals are captured by the worker lambda and read after
            // ExecuteWorkTransactionless returns.
            TextAnalysisResult result = null;
            bool isCanceled = false;

            var parameters = new TextSearchParameter(extent, Configuration.ContentList, queryParameter);
            var title = Configuration.IsDocumentScope ? Global__Search_Documents.UiString() : Global__Search_Codes.UiString();

            this.Service.ExecuteWorkTransactionless(isCancelable: true, title, action: worker =>
            {
                worker.AsyncClient.IsCancelEnabled = true;
                worker.AsyncClient.IsProgressVisible = true;
                // The search parameters carry the worker's client, and its cancel flag is only
                // checked after SearchService.Execute has returned.
                parameters.WorkClient = worker.AsyncClient;
                result = SearchService.Execute(parameters);
                if (worker.AsyncClient.IsCanceled)
                {
                    isCanceled = true;
                    // Records the cancellation for the code after the worker call, because the
                    // lambda's return value is not available there.
                    return WorkUnit.WorkOutcome.Cancel;
                }

                return WorkUnit.WorkOutcome.Commit;
            });
            if (isCanceled)
            {
                this.Canceled = true;
            }
            // bring wizard to foreground after sync processing of query
            this.Wizard.BringToTop();
            // A null or unsuccessful result yields an empty match list instead of stale matches,
            // and telemetry is only processed for successful runs.
            if (result is not null && result.Success)
            {
                ProcessAndOutputTelemetry(result, parameters);
                Configuration.QueryMatches = CreateMatches(result);
            }
            else
            {
                Configuration.QueryMatches = new List<LocationContext>();
            }
            // HasNewMatches and the result description are updated in every outcome, including
            // cancellation.
            Configuration.HasNewMatches = true;
            ComputeSearchResultDescription();
            // The metric is reported even for cancelled or failed searches.
            ReportMetric(extent, "PhraseSearch");
            return !isCanceled;
        }

        /// <summary>
        /// Sums the string lengths of all entries; for example, contents of lengths 10 and 5 give
        /// 15.
        /// </summary>
        private int CalculateCharacterCount(IReadOnlyDictionary<System.Guid, string> paramDocumentContents)
        {
            int count = 0;
            foreach (var content in paramDocumentContents)
            {
                count = count + content.Value.Length;
            }
            return count;
        }

        /// <summary>
        /// Builds the search criterion tree from the non-empty rows, or returns null when there are
        /// none. Example: rows "a" (first), "b" (None) and "c" (Or) group into [[a, b], [c]] and
        /// give Or(And(a, b), c).
        /// </summary>
        private ISearchCriterion CreateQueryParameter(ContentExtent extent)
        {
            List<PhraseSearchListItem> searchListItems = SearchListItems.Where(i => !string.IsNullOrEmpty(i.SearchTerm)).ToList();

            if (!searchListItems.Any())
            {
                return null;
            }
            // With a single term, its boolean condition is ignored and no Or or And node is built.
            if (searchListItems.Count == 1)
            {
                PhraseSearchListItem Item = searchListItems.First();
                // The HashSet removes duplicate synonyms, and the new list keeps
                // CreateSynonymTreeItem's Add away from the row's own SelectedSynonyms.
                List<string> SelectedSynonyms = new HashSet<string>(Item.SelectedSynonyms).ToList();

                if (SelectedSynonyms.Any())
                {
                    ISearchTreeItem synonymTreeItem = CreateSynonymTreeItem(Item, SelectedSynonyms, extent);
                    return SearchCriteriaFactory.CreateSearchCriterion(extent, IsLemmataChecked, synonymTreeItem);
                }
                else
                {
                    ISearchTreeItem treeItem = SearchCriteriaFactory.CreateSearchTreeItem(extent, Item.SearchTerm, IsLemmataChecked);
                    return SearchCriteriaFactory.CreateSearchCriterion(extent, IsLemmataChecked, treeItem);
                }
            }
            else
            {
                // Each group becomes one OR branch: a one-row group becomes a plain term or
                // synonym node, and a larger group becomes an And node.
                List<List<PhraseSearchListItem>> filteredSearchItems = GroupSearchItems();
                List<ISearchTreeItem> OrConnectedItems = new List<ISearchTreeItem>();
                foreach (List<PhraseSearchListItem> items in filteredSearchItems)
                {
                    // A one-row group is added directly, so a lone term gets no And wrapper.
                    if (items.Count == 1)
                    {
                        PhraseSearchListItem firstItem = items.FirstOrDefault();
                        if (firstItem != null)
                        {
                            ISearchTreeItem item = null;
                            List<string> SelectedSynonyms = new HashSet<string>(firstItem.SelectedSynonyms).ToList();
                            if (SelectedSynonyms.Any())
                            {
                                item = CreateSynonymTreeItem(firstItem, SelectedSynonyms, extent);
                            }
                            else
                            {
                                item = SearchCriteriaFactory.CreateSearchTreeItem(extent, firstItem.SearchTerm, IsLemmataChecked);
                            }
                            OrConnectedItems.Add(item);
                        }
                    }
                    else
                    {
                        // case: items.Count > 1
                        //all other situation are not allowed
                        List<ISearchTreeItem> andConnectItems = new List<ISearchTreeItem>();
                        // Each row in the group builds its own term or synonym node, so one And
                        // group can mix plain terms and synonym ORs.
                        foreach (var item in items)
                        {
                            ISearchTreeItem andItem = null;
                            List<string> SelectedSynonyms = new HashSet<string>(item.SelectedSynonyms).ToList();
                            if (SelectedSynonyms.Any())
                            {
                                andItem = CreateSynonymTreeItem(item, SelectedSynonyms, extent);
                            }
                            else
                            {
                                andItem = SearchCriteriaFactory.CreateSearchTreeItem(extent, item.SearchTerm, IsLemmataChecked);
                            }
                            andConnectItems.Add(andItem);
                        }
                        ISearchTreeItem andConnectedItem = SearchCriteriaFactory.CreateConditionalItem(extent, ConditionType.And, andConnectItems);
                        OrConnectedItems.Add(andConnectedItem);
                    }
                }
                // The Or node is built even when there is only one group, unlike the single-term
                // branch above.
                ISearchTreeItem OrConnectedItem = SearchCriteriaFactory.CreateConditionalItem(extent, ConditionType.Or, OrConnectedItems);
                return SearchCriteriaFactory.CreateSearchCriterion(extent, IsLemmataChecked, OrConnectedItem);
            }
        }

        /// <summary>
        /// Appends the search term to the given list and ORs every entry. For example, "car" with
        /// "auto" and "vehicle" gives Or(auto, vehicle, car). A term already among the synonyms
        /// appears twice.
        /// </summary>
        private ISearchTreeItem CreateSynonymTreeItem(PhraseSearchListItem item, List<string> synonyms, ContentExtent extent)
        {
            // add item to synonyms...
            synonyms.Add(item.SearchTerm);

            List<ISearchTreeItem> synonimItems = new List<ISearchTreeItem>();
            foreach (string synonym in synonyms)
            {
                synonimItems.Add(SearchCriteriaFactory.CreateSearchTreeItem(extent, synonym, IsLemmataChecked));
            }
            // .. and join them with OR operator
            return SearchCriteriaFactory.CreateConditionalItem(extent, ConditionType.Or, synonimItems);
        }

        /// <summary>
        /// Splits the non-empty rows into AND groups at every Or row. The first row always opens
        /// the first group, None rows join the current group, and rows with any other condition are
        /// added to no group.
        /// </summary>
        private List<List<PhraseSearchListItem>> GroupSearchItems()
        {
            List<List<PhraseSearchListItem>> groupedItems = new List<List<PhraseSearchListItem>>();
            List<PhraseSearchListItem> filteredSearchItems = new List<PhraseSearchListItem>();
            foreach (PhraseSearchListItem item in this.SearchListItems.Where(i => !string.IsNullOrEmpty(i.SearchTerm)).ToList())
            {
                if (item.IsFirstItem == true)
                {
                    filteredSearchItems.Add(item);
                    continue;
                }
                if (item.SelectedBooleanConditionType == SearchTermBooleanConditionType.None)
                {
                    filteredSearchItems.Add(item);
                }
                else if (item.SelectedBooleanConditionType == SearchTermBooleanConditionType.Or)
                {
                    // Closes the current group and starts a new one with this row, so "a, b(None),
                    // c(Or), d(None)" gives [[a, b], [c, d]].
                    groupedItems.Add(filteredSearchItems);
                    filteredSearchItems = new List<PhraseSearchListItem>();
                    filteredSearchItems.Add(item);
                }
            }
            // Adds the last open group, which the loop never closes.
            if (filteredSearchItems.Any())
            {
                groupedItems.Add(filteredSearchItems);
            }
            return groupedItems;
        }
        #endregion


        #region helper methods
        /// <summary>
        /// Maps the UI context to the search extent. Quotation searches by paragraph, and any
        /// unlisted context leaves ContentExtent.None.
        /// </summary>
        private ContentExtent ConvertToContextExtent()
        {
            ContentExtent result = ContentExtent.None;
            switch (this.SelectedRetrievalContextType)
            {
                case RetrievalContextType.Paragraph:
                case RetrievalContextType.Quotation:
                    result = ContentExtent.Paragraph;
                    break;
                case RetrievalContextType.Sentence:
                    result = ContentExtent.Sentence;
                    break;
                case RetrievalContextType.Word:
                    result = ContentExtent.Word;
                    break;
            }

            return result;
        }
        #endregion

        #region IItemWithHelp
        /// <summary>
        /// Gives the help system this page's topic id.
        /// </summary>
        string IItemWithHelp.GetHelpTopic() => HelpIdHelper.RetrievalTool_PhraseSearchPageId;
        #endregion
    }
}
