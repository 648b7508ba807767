/*
 * A WPF dialog that collects an auto-coding query (search term, target code name, search
 * expression type, match type, expansion, case and confirm options) and hands it out as an
 * AutoCodingSearchContext. The session constructor builds the tag filter and the code-name lists
 * first, then loads the saved queries from a per-project setting and preselects the most recent
 * one. Selecting a query builds CurrentQueryModel from it and pushes its values into the
 * dependency properties. Each property-change callback writes the new value back into
 * CurrentQueryModel and re-checks whether Create is enabled. When the dialog closes with a true
 * result, the query is prepended to the saved list, trimmed to ten entries and stored again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Filters;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
  /// <summary>
  /// Interaction logic for AutoCodingDialog.xaml
  /// </summary>
  public partial class AutoCodingDialog : NormalDialog, IRemembersLastWindowPositionInApplication
  {
    /// <summary>
    /// Per-project user setting holding the serialized saved queries, newest first; ReadSettings
    /// parses it and SaveSettings overwrites it.
    /// </summary>
    private static readonly UserProjectSetting<string[]> CachedLastQueries =
      new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{C559D0DF-C36B-43EB-AC51-D598245C8546}".NlsNeutral())));

    public Tag SelectedTag { get; }

    /// <summary>
    /// Builds a fresh context from the current property values on every read, so a caller reading
    /// it after the dialog closes gets the final choices.
    /// </summary>
    public AutoCodingSearchContext SearchContext
    {
      get { return CreateSearchContext(); }
    }

    private ProjectUiSession Session;

    /// <summary>
    /// Runs only InitializeComponent, so Session, FilterModel, CodeNames and SuperTagNames stay
    /// unset with this constructor.
    /// </summary>
    public AutoCodingDialog()
    {
      InitializeComponent();
    }

    public AutoCodingDialog(ProjectUiSession session)
    {
      Session = session;
      // SetupFilter must come before GetCodeNames, which reads FilterModel. ReadSettings must come
      // after InitializeComponent: selecting a query sets SelectedSearchExpressionType, whose
      // callback dereferences IgnoreCaseBox without a null check.
      SetupFilter();
      GetCodeNames();
      GetSuperCodeNames();
      InitializeComponent();
      ReadSettings();
      DataContext = this;
      SearchTermBox.DataContext = this;
      CodeNameBox.DataContext = this;
      IsCodenameValid = true;
      AutoCodingValidationErrorText = UiString.Null;
      EnableDisableCreateButton();
      Loaded += AutoCodingDialog_Loaded;
    }

    /// <summary>
    /// Gives keyboard focus to the search box on first load, then unsubscribes so later Loaded
    /// events do nothing.
    /// </summary>
    private void AutoCodingDialog_Loaded(object sender, RoutedEventArgs e)
    {
      SearchTermBox.Focus();
      Loaded -= AutoCodingDialog_Loaded;
    }

    /// <summary>
    /// Working model that the property callbacks edit; it stays null until UsedQueryChanged creates
    /// it from a selection.
    /// </summary>
    private AutoCodingQueryModel CurrentQueryModel;

    /// <summary>
    /// LastUsedQueries is a blank default model followed by the saved queries. With three saved
    /// queries the list is [default, q1, q2, q3] and q1, the newest, is preselected; with none,
    /// only the default exists and is selected.
    /// </summary>
    private void ReadSettings()
    {
      var defaultModel = new AutoCodingQueryModel();

      SavedQueries = new List<AutoCodingQueryModel>();
      if (Session.HasSetting(CachedLastQueries))
      {
        var setting = Session.GetSetting(CachedLastQueries);
        foreach (var s in setting)
          SavedQueries.Add(AutoCodingQueryModel.ReadFromXML(s));
      }

      LastUsedQueries = new List<AutoCodingQueryModel>();
      LastUsedQueries.Add(defaultModel);
      LastUsedQueries.AddRange(SavedQueries);

      if (LastUsedQueries.Count > 1)
      {
        SelectedQuery = LastUsedQueries[1];
      }
      else
      {
        SelectedQuery = defaultModel;
      }
    }

    /// <summary>
    /// Persists only when DialogResult is true. With no working model, one is built from the
    /// properties, with case sensitivity as the inverse of ignore-case. An unchanged selection is
    /// not re-added, so the order stays the same. A changed one is prepended while the entry it
    /// came from stays in the list.
    /// </summary>
    private void SaveSettings()
    {
      if (DialogResult == true)
      {
        if (CurrentQueryModel == null)
        {
          CurrentQueryModel = new AutoCodingQueryModel(SearchTerm, SelectedCodeName, !IsIgnoreCaseChecked, IsConfirmMatchesChecked, SelectedSearchExpressionType, SelectedMatchType,
            SelectedExpansionType);
          SavedQueries = new List<AutoCodingQueryModel>() { CurrentQueryModel }.Concat(SavedQueries).ToList();
        }
        else if (CurrentQueryModel.IsChanged)
        {

          SavedQueries = new List<AutoCodingQueryModel>() { CurrentQueryModel }.Concat(SavedQueries).ToList();
        }

        // Example: 10 saved plus 1 prepended gives 11, and Take keeps the newest 10, dropping the
        // oldest.
        if (SavedQueries.Count > 10)
          SavedQueries = SavedQueries.Take(10).ToList();

        var serializedQueries = SavedQueries.Select(m => m.WriteToXLM()).ToArray();
        Session.SetSetting(CachedLastQueries, serializedQueries);
      }
    }

    /// <summary>
    /// SelectedTag is set only after the whole session constructor body has run, including
    /// ReadSettings.
    /// </summary>
    public AutoCodingDialog(ProjectUiSession session, Tag tag) : this(session)
    {
      SelectedTag = tag;
    }

    /// <summary>
    /// Applies the filter's Tag predicate when one exists, otherwise takes all tag names. The empty
    /// string is a blank choice that ends up first after sorting. A new list is assigned each time,
    /// and the method runs again on every filter refresh.
    /// </summary>
    private void GetCodeNames()
    {
      var codingHelper = new CodingHelper(Session);
      var allTags = codingHelper.AllTags();
      var filterPredicate = FilterModel.GetPredicateForType(typeof(Tag));
      if (filterPredicate == null)
        CodeNames = allTags.Select(t => t.Name).ToList();
      else
        CodeNames = allTags.Where(t => filterPredicate(t)).Select(t => t.Name).ToList();
      CodeNames.Add(string.Empty);
      CodeNames.Sort();
    }

    /// <summary>
    /// Deferred Select over the super tags; ValidateCodeName enumerates it on every Contains call.
    /// </summary>
    private IEnumerable<string> SuperTagNames;

    private void GetSuperCodeNames()
    {
      var codingHelper = new CodingHelper(Session);
      var superTags = codingHelper.SuperTags();
      SuperTagNames = superTags.Select(st => st.Name);
    }

    /// <summary>
    /// Seeds the filter with the project's tag filter. The Refresh subscription made here is
    /// removed in DialogClosed.
    /// </summary>
    private void SetupFilter()
    {
      FilterModel = new FilterViewModel();
      FilterModel.AddGlobalFilterCriteria(Session.Project.TagFilter);
      FilterModel.Refresh += FilterModelChanged;
    }

    private void FilterModelChanged(object sender, FilterViewModel.RefreshEventArgs e)
    {
      GetCodeNames();
    }

    /// <summary>
    /// Each assignment fires its property callback, which writes the value back into
    /// CurrentQueryModel. Assigning SearchTerm can switch the search type to Expression, but the
    /// stored strategy set afterwards overrides that.
    /// </summary>
    private void SetProperties()
    {
      if (CurrentQueryModel == null)
      {
        SearchTerm = string.Empty;
        SelectedCodeName = string.Empty;
        SelectedSearchExpressionType = SearchExpressionType.Text;
        SelectedMatchType = TextEnumerationType.AllMatches;
        SelectedExpansionType = ExpansionType.Word;
        IsIgnoreCaseChecked = true;
        IsConfirmMatchesChecked = false;
      }
      else
      {
        SearchTerm = CurrentQueryModel.SearchTerm;
        if (string.IsNullOrEmpty(CurrentQueryModel.CodeName))
          SelectedCodeName = string.Empty;
        else
        {
          // A stored code name that no longer appears in CodeNames (for example, one the filter
          // excludes) falls back to the blank entry.
          if (CodeNames.Contains(CurrentQueryModel.CodeName))
            SelectedCodeName = CurrentQueryModel.CodeName;
          else
            SelectedCodeName = string.Empty;
        }

        SelectedSearchExpressionType = CurrentQueryModel.SearchStrategy;
        SelectedMatchType = CurrentQueryModel.SearchContext;
        SelectedExpansionType = CurrentQueryModel.ExpansionStrategy;
        IsIgnoreCaseChecked = !CurrentQueryModel.CaseSensitive;
        IsConfirmMatchesChecked = CurrentQueryModel.ConfirmMatches;
      }
    }

    /// <summary>
    /// ReadSettings replaces this with a new list for each dialog.
    /// </summary>
    public static readonly DependencyProperty LastUsedQueriesProperty = DependencyProperty.Register("LastUsedQueries", typeof(List<AutoCodingQueryModel>), typeof(AutoCodingDialog), new PropertyMetadata(new List<AutoCodingQueryModel>()));

    public List<AutoCodingQueryModel> LastUsedQueries
    {
      get { return (List<AutoCodingQueryModel>)GetValue(LastUsedQueriesProperty); }
      set { SetValue(LastUsedQueriesProperty, value); }
    }

    /// <summary>
    /// Changing the selection calls UsedQueryChanged, which loads the chosen query into the form.
    /// </summary>
    public static readonly DependencyProperty SelectedQueryProperty = DependencyProperty.Register("SelectedQuery", typeof(AutoCodingQueryModel), typeof(AutoCodingDialog), new PropertyMetadata(new AutoCodingQueryModel(), UsedQueryChanged));

    public AutoCodingQueryModel SelectedQuery
    {
      get { return (AutoCodingQueryModel)GetValue(SelectedQueryProperty); }
      set { SetValue(SelectedQueryProperty, value); }
    }

    private static void UsedQueryChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.UsedQueryChanged();
    }

    private List<AutoCodingQueryModel> SavedQueries;

    /// <summary>
    /// A null selection and reselecting the working model are ignored. Otherwise a new model is
    /// built from the selection, so edits go to CurrentQueryModel rather than to the list entry.
    /// </summary>
    private void UsedQueryChanged()
    {
      if (SelectedQuery == null)
        return;
      if (SelectedQuery == CurrentQueryModel)
        return;
      CurrentQueryModel = new AutoCodingQueryModel(SelectedQuery);
      SetProperties();
    }

    public static readonly DependencyProperty SearchTermProperty = DependencyProperty.Register(
      "SearchTerm", typeof(string), typeof(AutoCodingDialog), new PropertyMetadata(string.Empty, SearchTextChanged));

    public string SearchTerm
    {
      get { return (string)GetValue(SearchTermProperty); }
      set { SetValue(SearchTermProperty, value); }
    }

    private static void SearchTextChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.SearchTextChanged();
    }

    private void SearchTextChanged()
    {
      // IndexOfAny must return a position above zero, so "ab*" (index 2) switches to Expression,
      // while "*ab" (index 0) does not. Only the Text-like types are switched, and the match type
      // is reset to AllMatches.
      if (SearchTerm.IndexOfAny(new[] { '*', '?', '|' }) > 0)
      {
        if (SelectedSearchExpressionType != SearchExpressionType.Expression &&
            SelectedSearchExpressionType != SearchExpressionType.RegularExpression)
        {
          SelectedSearchExpressionType = SearchExpressionType.Expression;
          SelectedMatchType = TextEnumerationType.AllMatches;
        }
      }

      if (CurrentQueryModel != null)
        CurrentQueryModel.SearchTerm = SearchTerm;
      EnableDisableCreateButton();
    }

    /// <summary>
    /// Registered as "SelectedCodeName", which is the name bindings use, despite the field name.
    /// </summary>
    public static readonly DependencyProperty CodeNameProperty = DependencyProperty.Register(
      "SelectedCodeName", typeof(string), typeof(AutoCodingDialog), new PropertyMetadata(string.Empty, CodeName_Selected));

    public string SelectedCodeName
    {
      get { return (string)GetValue(CodeNameProperty); }
      set { SetValue(CodeNameProperty, value); }
    }

    private static void CodeName_Selected(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.CodeName_Selected();
    }

    private void CodeName_Selected()
    {
      if (CurrentQueryModel != null)
        CurrentQueryModel.CodeName = SelectedCodeName;
      EnableDisableCreateButton();
    }

    /// <summary>
    /// No default or callback; GetCodeNames and CreateNewCode replace the whole list rather than
    /// mutating it.
    /// </summary>
    public static readonly DependencyProperty CodeNamesProperty = DependencyProperty.Register(
      "CodeNames", typeof(List<string>), typeof(AutoCodingDialog),
      new PropertyMetadata(null, null));

    public List<string> CodeNames
    {
      get { return (List<string>)GetValue(CodeNamesProperty); }
      set { SetValue(CodeNamesProperty, value); }
    }

    public static readonly DependencyProperty SelectedSearchExpressionTypeProperty = DependencyProperty.Register(
      "SelectedSearchExpressionType", typeof(SearchExpressionType), typeof(AutoCodingDialog),
      new PropertyMetadata(SearchExpressionType.Text,
        SearchExpressionTypeChanged));

    public SearchExpressionType SelectedSearchExpressionType
    {
      get { return (SearchExpressionType)GetValue(SelectedSearchExpressionTypeProperty); }
      set { SetValue(SelectedSearchExpressionTypeProperty, value); }
    }

    private static void SearchExpressionTypeChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.SearchExpressionTypeChanged();
    }

    /// <summary>
    /// A type change affects three things: the Create button state, whether ignore-case is
    /// available and whether the match box shows.
    /// </summary>
    private void SearchExpressionTypeChanged()
    {
      if (CurrentQueryModel != null)
        CurrentQueryModel.SearchStrategy = SelectedSearchExpressionType;
      EnableDisableCreateButton();
      EnableDisableIgnoreCase();
      EnableDisableMatchBox();
    }

    /// <summary>
    /// The metadata default is Sentence; SetProperties uses Word for a blank query.
    /// </summary>
    public static readonly DependencyProperty SelectedExpansionTypeProperty = DependencyProperty.Register(
      "SelectedExpansionType", typeof(ExpansionType), typeof(AutoCodingDialog),
      new PropertyMetadata(ExpansionType.Sentence, ExpansionTypeTypeChanged));

    public ExpansionType SelectedExpansionType
    {
      get { return (ExpansionType)GetValue(SelectedExpansionTypeProperty); }
      set { SetValue(SelectedExpansionTypeProperty, value); }
    }

    private static void ExpansionTypeTypeChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.ExpansionTypeTypeChanged();
    }

    private void ExpansionTypeTypeChanged()
    {
      if (CurrentQueryModel != null)
        CurrentQueryModel.ExpansionStrategy = SelectedExpansionType;
    }

    public static readonly DependencyProperty SelectedMatchTypeProperty = DependencyProperty.Register(
      "SelectedMatchType", typeof(TextEnumerationType), typeof(AutoCodingDialog),
      new PropertyMetadata(TextEnumerationType.AllMatches, MatchTypeChanged));

    public TextEnumerationType SelectedMatchType
    {
      get { return (TextEnumerationType)GetValue(SelectedMatchTypeProperty); }
      set { SetValue(SelectedMatchTypeProperty, value); }
    }

    private static void MatchTypeChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.MatchTypeChanged();
    }

    private void MatchTypeChanged()
    {
      if (CurrentQueryModel != null)
        CurrentQueryModel.SearchContext = SelectedMatchType;
    }

    public static readonly DependencyProperty IsConfirmMatchesCheckedProperty = DependencyProperty.Register(
      "IsConfirmMatchesChecked", typeof(bool), typeof(AutoCodingDialog),
      new PropertyMetadata(false, ConfirmMatchesChanged));

    public bool IsConfirmMatchesChecked
    {
      get { return (bool)GetValue(IsConfirmMatchesCheckedProperty); }
      set { SetValue(IsConfirmMatchesCheckedProperty, value); }
    }

    private static void ConfirmMatchesChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.ConfirmMatchesChanged();
    }

    private void ConfirmMatchesChanged()
    {
      if (CurrentQueryModel != null)
        CurrentQueryModel.ConfirmMatches = IsConfirmMatchesChecked;
    }

    /// <summary>
    /// Stored inverted in the query model as CaseSensitive but passed unchanged to the search
    /// context.
    /// </summary>
    public static readonly DependencyProperty IsIgnoreCaseCheckedProperty = DependencyProperty.Register(
      "IsIgnoreCaseChecked", typeof(bool), typeof(AutoCodingDialog),
      new PropertyMetadata(false, IgnoreCaseChanged));

    public bool IsIgnoreCaseChecked
    {
      get { return (bool)GetValue(IsIgnoreCaseCheckedProperty); }
      set { SetValue(IsIgnoreCaseCheckedProperty, value); }
    }

    private static void IgnoreCaseChanged(DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      var form = (AutoCodingDialog)d;
      form.IgnoreCaseChanged();
    }

    private void IgnoreCaseChanged()
    {
      if (CurrentQueryModel != null)
      {
       CurrentQueryModel.CaseSensitive = !IsIgnoreCaseChecked;
      }
    }

    public static readonly DependencyProperty AutoCodingValidationErrorTextProperty = DependencyProperty.Register(
      "AutoCodingValidationErrorText", typeof(UiString), typeof(AutoCodingDialog),
      new PropertyMetadata(UiString.Null));

    public UiString AutoCodingValidationErrorText
    {
      get { return (UiString)GetValue(AutoCodingValidationErrorTextProperty); }
      set { SetValue(AutoCodingValidationErrorTextProperty, value); }
    }

    /// <summary>
    /// True only for Expression and RegularExpression, as set by EnableDisableMatchBox.
    /// </summary>
    public static readonly DependencyProperty MatchVisibleProperty = DependencyProperty.Register(
      "MatchVisible", typeof(bool), typeof(AutoCodingDialog),
      new PropertyMetadata(false));

    public bool MatchVisible
    {
      get { return (bool)GetValue(MatchVisibleProperty); }
      set { SetValue(MatchVisibleProperty, value); }
    }

    public FilterViewModel FilterModel { get; private set; }

    /// <summary>
    /// Each of these four help handlers just opens its matching popup.
    /// </summary>
    private void FindContext_Help(object sender, RoutedEventArgs e)
    {
      FindHelpPopup.IsOpen = true;
    }

    private void MatchContext_Help(object sender, RoutedEventArgs e)
    {
      MatchHelpPopup.IsOpen = true;
    }

    private void ExpandContext_Help(object sender, RoutedEventArgs e)
    {
      ExpandContextHelpPopup.IsOpen = true;
    }

    private void ConfirmMatch_Help(object sender, RoutedEventArgs e)
    {
      ConfirmMatchHelpPopup.IsOpen = true;
    }

    /// <summary>
    /// Prompts for new codes and returns if none are given. Otherwise it runs the creation action
    /// as a work unit, then adds and selects only the first name. Example: entering "A" and "B"
    /// creates both, but only "A" is appended (unsorted) to CodeNames.
    /// </summary>
    private void CreateNewCode(object sender, RoutedEventArgs e)
    {
      var session = Session;
      var createCodesAction = new CreateFreeCodesAction(session);
      var createFreeCodesValidationService = new CreateFreeCodesValidationService(createCodesAction);

      var newCodes = CreateFreeCodesDialog.PromptCodes(UiService, createFreeCodesValidationService);
      if (newCodes == null || newCodes.Count() == 0)
        return;
      createCodesAction.CodeNames = newCodes;
      session.MainWindow.UiService.ExecuteWork(false, UiStrings.AutoCodingDialog__CreateNewCode.UiString(), workUnit =>
      {
        createCodesAction.Execute(workUnit);
        return WorkUnit.WorkOutcome.ContinueWork;
      });

      var createdCode = newCodes.First();

      var list = new List<string>(CodeNames);
      list.Add(createdCode);
      CodeNames = list;

      SelectedCodeName = newCodes.First();
    }

    /// <summary>
    /// DialogClosed reads this result through SaveSettings.
    /// </summary>
    private void CreateButton_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
    }

    /// <summary>
    /// Unhooks the filter refresh before saving, so a late refresh cannot rebuild CodeNames.
    /// </summary>
    protected override void DialogClosed(object sender, EventArgs e)
    {
      FilterModel.Refresh -= FilterModelChanged;
      SaveSettings();
    }

    private bool IsCodenameValid;

    /// <summary>
    /// Create is enabled only when the code name is not a super tag, and the search term and code
    /// name are both non-empty. The null check skips the update while the button field is not yet
    /// set.
    /// </summary>
    private void EnableDisableCreateButton()
    {
      IsCodenameValid = ValidateCodeName();
      if (CreateButton != null)
        CreateButton.IsEnabled = IsCodenameValid && !string.IsNullOrEmpty(SearchTerm) &&
                                 !string.IsNullOrEmpty(SelectedCodeName);
    }

    private void EnableDisableMatchBox()
    {
      MatchVisible = SelectedSearchExpressionType == SearchExpressionType.Expression ||
                     SelectedSearchExpressionType == SearchExpressionType.RegularExpression;
    }

    /// <summary>
    /// For regular expressions the box is disabled but keeps its value, which still reaches the
    /// search context.
    /// </summary>
    private void EnableDisableIgnoreCase()
    { 
      IgnoreCaseBox.IsEnabled = SelectedSearchExpressionType != SearchExpressionType.RegularExpression;
    }

    private AutoCodingSearchContext CreateSearchContext()
    {
      var searchContext = new AutoCodingSearchContext();
      searchContext.SearchTerm = SearchTerm;
      searchContext.CodeName = SelectedCodeName;
      searchContext.ExpansionType = SelectedExpansionType;
      searchContext.TextEnumerationType = SelectedMatchType;
      searchContext.SearchExpressionType = SelectedSearchExpressionType;
      searchContext.IgnoreCase = IsIgnoreCaseChecked;
      searchContext.ConfirmMatches = IsConfirmMatchesChecked;
      return searchContext;
    }

    /// <summary>
    /// A null name counts as valid. A super tag name is rejected with an error text. An empty name
    /// passes here, but the button check rejects it separately.
    /// </summary>
    private bool ValidateCodeName()
    {
      if (SelectedCodeName == null)
      {
        AutoCodingValidationErrorText = UiString.Null;
        return true;
      }
      if (SuperTagNames.Contains(SelectedCodeName))
      {
        AutoCodingValidationErrorText = UiStrings.AutoCodingDialog__ValidateCodeName__this_AutoCodingValidationErrorText.UiString();
        return false;
      }
      AutoCodingValidationErrorText = UiString.Null;
      return true;
    }

    #region Implementation of IRemembersLastWindowPositionInApplication

    /// <summary>
    /// Application-wide rather than per-project setting that stores the window position, exposed
    /// through the explicit interface property below.
    /// </summary>
    private static readonly ApplicationSetting<SimpleValueDictionary> AutoCodingDialogLastWindowPositionInApplication =
      new ApplicationSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{DBDE017F-C8FF-46D5-8EBB-74D5B5881E6C}".NlsNeutral())));

    ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => AutoCodingDialogLastWindowPositionInApplication;

    #endregion Implementation of IRemembersLastWindowPositionInApplication
  }
}
