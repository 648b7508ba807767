/*
 * Builds the last page of the retrieval wizard, which shows how many hits a search produced,
 * describes that search and hands its matches to a quotation reader for review and coding. State
 * lives in WPF dependency properties so bindings see changes. Values come from the wizard's shared
 * Configuration, and Reload copies them in. Reset clears the hit data, and both Reset and Reload
 * pass the matches, the acting principal and the code-grouping flag to the reader. The page takes
 * ownership of the reader passed to its constructor and disposes it in OnClosed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public class ResultPageViewModel : BasePageViewModel, IItemWithHelp
{
    public static readonly DependencyProperty HasHitsProperty = DependencyProperty.Register(
        "HasHits", typeof(bool), typeof(ResultPageViewModel), new PropertyMetadata(false));

    public static readonly DependencyProperty SearchTypeProperty = DependencyProperty.Register(
        "SearchType", typeof(RetrievalCategory), typeof(ResultPageViewModel),
        new PropertyMetadata(default(RetrievalCategory)));

    public static readonly DependencyProperty NumberOfHitsProperty = DependencyProperty.Register(
        "NumberOfHits", typeof(int), typeof(ResultPageViewModel), new PropertyMetadata(default(int)));

    public static readonly DependencyProperty SearchContentDescriptionProperty = DependencyProperty.Register(
        "SearchContentDescription", typeof(TextBlock), typeof(ResultPageViewModel),
        new PropertyMetadata(null));

    public static readonly DependencyProperty SearchTermDescriptionProperty =
        DependencyProperty.Register(
            "SearchTermDescription", typeof(StackPanel), typeof(ResultPageViewModel),
            new PropertyMetadata(null));

    public static readonly DependencyProperty ResultListViewModelProperty =
        DependencyProperty.Register(
            "ResultListViewModel", typeof(QuotationReaderViewModel), typeof(ResultPageViewModel),
            new PropertyMetadata(null));

    public static readonly DependencyProperty ResultSubTitleProperty = DependencyProperty.Register(
        "ResultSubTitle", typeof(UiString), typeof(ResultPageViewModel),
        new PropertyMetadata(UiString.Empty));

    public static readonly DependencyProperty NewSearchCommandProperty =
        DependencyProperty.Register(
            "NewSearchCommand", typeof(GenericCommand), typeof(ResultPageViewModel),
            new PropertyMetadata(null));

    /// <summary>
    /// Distinct suggested coding titles, rebuilt from the reader on every read; duplicate titles
    /// collapse into one name.
    /// </summary>
    internal IReadOnlyCollection<string> SuggestedCodeNames =>
        this.GroupedSuggestedItems.Select(each => each.Key).ToArray();

    /// <summary>
    /// Groups the reader's suggested coding items by Title, so items sharing a title form one group
    /// keyed by that title; it is re-queried from the reader each time it is enumerated.
    /// </summary>
    internal IEnumerable<IGrouping<string, CodingItem>> GroupedSuggestedItems => this.ResultListViewModel.FindSuggestedCodingItems()
        .GroupBy(each => each.Title);

    public ResultPageViewModel(
        RetrievalToolWizard wizard, QuotationReaderViewModel reader) : base(wizard)
    {
        // Commands are created before any property is set, so NewSearchCommand exists before the
        // view can bind to it.
        this.CreateCommands();
        this.ResultListViewModel = reader;
        this.SearchTermDescription = this.Configuration.SearchTermDescription;
        this.SearchContentDescription = this.Configuration.SearchContentDescription;
        // The constructor does not call UpdateQuotationReader; the reader gets its matches and
        // principal only when Reset or Reload runs.
        this.ResultSubTitle = this.CreateSubTitle();
    }

    public bool HasHits
    {
        get => (bool)this.GetValue(HasHitsProperty);
        set => this.SetValue(HasHitsProperty, value);
    }

    public RetrievalCategory SearchType
    {
        get => (RetrievalCategory)this.GetValue(SearchTypeProperty);
        set => this.SetValue(SearchTypeProperty, value);
    }

    public int NumberOfHits
    {
        get => (int)this.GetValue(NumberOfHitsProperty);
        set => this.SetValue(NumberOfHitsProperty, value);
    }

    public TextBlock SearchContentDescription
    {
        get => (TextBlock)this.GetValue(SearchContentDescriptionProperty);
        set => this.SetValue(SearchContentDescriptionProperty, value);
    }

    public StackPanel SearchTermDescription
    {
        get => (StackPanel)this.GetValue(SearchTermDescriptionProperty);
        set => this.SetValue(SearchTermDescriptionProperty, value);
    }

    public QuotationReaderViewModel ResultListViewModel
    {
        get => (QuotationReaderViewModel)this.GetValue(ResultListViewModelProperty);
        set => this.SetValue(ResultListViewModelProperty, value);
    }

    public UiString ResultSubTitle
    {
        get => (UiString)this.GetValue(ResultSubTitleProperty);
        set => this.SetValue(ResultSubTitleProperty, value);
    }

    public GenericCommand NewSearchCommand
    {
        get => (GenericCommand)this.GetValue(NewSearchCommandProperty);
        set => this.SetValue(NewSearchCommandProperty, value);
    }

    protected override void CreateCommands()
    {
        base.CreateCommands();
        // Starting a new search clears every wizard page and then returns to the scope page; the
        // clear must come first so the scope page starts empty.
        this.NewSearchCommand = new GenericCommand(this.NewSearchCommand_Execute);
    }

    private void NewSearchCommand_Execute()
    {
        this.Wizard.ResetPages();
        this.Wizard.NavigateTo(PageKey.Scope);
    }

    private void UpdateQuotationReader()
    {
        this.ResultListViewModel.ListViewModel.ActingPrincipal =
            PrincipalForCategory(this.Configuration.RetrievalCategory);
        // The explicit cast needs QueryMatches to actually hold an
        // IReadOnlyCollection<LocationContext> at runtime, otherwise it throws
        // InvalidCastException.
        this.ResultListViewModel.ContextList = (IReadOnlyCollection<LocationContext>)this.Configuration.QueryMatches;
        this.ResultListViewModel.ListViewModel.IsCodeGroupingEnabled = this.Configuration.CreateCodeGroups;
    }

    private static SystemPrincipalKind? PrincipalForCategory(RetrievalCategory category)
    {
        // Maps the search category to a principal the reader acts as: Select and Sentiment act as
        // Admin, while Phrase, Regex and any other value give null, meaning no principal override.
        return category switch
        {
            RetrievalCategory.Phrase => null,
            RetrievalCategory.Regex => null,
            RetrievalCategory.Select => SystemPrincipalKind.Admin,
            RetrievalCategory.Sentiment => SystemPrincipalKind.Admin,
            _ => null
        };
    }

    public override void OnClosed()
    {
        // Disposes the reader handed in by the constructor, so after closing, members that query
        // it, such as GroupedSuggestedItems, must not be used.
        this.ResultListViewModel.Dispose();
    }

    public override PageKey KeyForPreviousPage
    {
        get
        {
            var key = PageKey.None;
            // Back goes to the input page of the category that was searched; a category outside
            // these four, such as None, leaves PageKey.None.
            switch (this.Configuration.RetrievalCategory)
            {
                case RetrievalCategory.Phrase:
                    key = PageKey.RetrievalPhrase;
                    break;
                case RetrievalCategory.Regex:
                    key = PageKey.RetrievalRegex;
                    break;
                case RetrievalCategory.Select:
                    key = PageKey.RetrievalSelect;
                    break;
                case RetrievalCategory.Sentiment:
                    key = PageKey.RetrievalSentiment;
                    break;
            }

            return key;
        }
    }

    public override void Reset()
    {
        this.NumberOfHits = 0;
        this.HasHits = false;
        // An empty panel rather than null, so the view still gets a valid element to show.
        this.SearchTermDescription = new StackPanel();
        this.SearchType = RetrievalCategory.None;

        // Still pushes the current Configuration into the reader, so after a reset the reader
        // reflects whatever the configuration holds at that moment.
        this.UpdateQuotationReader();
    }

    public override void Reload()
    {
        this.NumberOfHits = this.Configuration.NumberOfHits;
        // Derived from the count, not read separately: for example 3 hits gives true and 0 gives
        // false.
        this.HasHits = this.NumberOfHits > 0;
        this.SearchTermDescription = this.Configuration.SearchTermDescription;
        this.SearchContentDescription = this.Configuration.SearchContentDescription;
        this.SearchType = this.Configuration.RetrievalCategory;
        this.ResultSubTitle = this.CreateSubTitle();
        this.UpdateQuotationReader();
    }

    protected override void Back_Execute()
    {
        base.Back_Execute();
    }

    private UiString CreateSubTitle()
    {
        var title = UiString.Empty;

        // Select and Sentiment are tested before IsDocumentScope, so an AI-based search gets its
        // review title even when the scope is document based; only Phrase and Regex style searches
        // reach the scope check.
        if (this.Configuration.RetrievalCategory == RetrievalCategory.Select)
            title = UiStrings.ResultPageViewModel__Review_codings_proposed_by_Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and.UiString();
        else if (this.Configuration.RetrievalCategory == RetrievalCategory.Sentiment)
            title = UiStrings.ResultPageViewModel__Review_codings_proposed_by_Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and_add.UiString();
        else if (this.Configuration.IsDocumentScope) // Document Based Scopes/Searches
            title = UiStrings.ResultPageViewModel__Create_quotations_from_search_results_and_code_them〳Period〵.UiString();
        else
            title = UiStrings.ResultPageViewModel__Review_and_code_matching_quotations〳Period〵.UiString();
        return title;
    }

    /// <summary>
    /// The help topic is the same for this page whatever search category it shows.
    /// </summary>
    string IItemWithHelp.GetHelpTopic() => HelpIdHelper.RetrievalTool_ResultPageId;
}
