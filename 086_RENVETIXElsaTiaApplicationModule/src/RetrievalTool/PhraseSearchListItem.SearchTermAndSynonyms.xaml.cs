/*
 * One row of a phrase search: a search term, the boolean condition joining it to the previous row,
 * a synonym picker, and buttons to clear the term or delete the row. Each change to the search
 * term rebuilds the synonym menu from the parent view model's GetSynonyms and recomputes
 * AllowsLematisation. It then asks the parent to refresh the search description, the lemma state
 * and the continue button. Ticking a synonym entry calls MenuItemSelected, which keeps each
 * group's "Select All" entry in step with the group's other entries. The parent is set only by the
 * two-argument constructor, and every change callback depends on it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.I18N;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
  public partial class PhraseSearchListItem : UserControl
  {
    /// <summary>
    /// Every change to SearchTerm runs SearchTermChanged, which rebuilds the synonyms and notifies
    /// the parent.
    /// </summary>
    public static readonly DependencyProperty SearchTermProperty =
      DependencyProperty.Register("SearchTerm", typeof(string), typeof(PhraseSearchListItem), new PropertyMetadata(string.Empty, new PropertyChangedCallback(SearchTermChanged)));
    private PhraseSearchViewModel ParentControl;
    /// <summary>
    /// Number of synonym entries, not counting "Select All" entries; it is reset to zero whenever
    /// the menu is rebuilt.
    /// </summary>
    private int MenuItemCount;
    /// <summary>
    /// While this is set, a call to MenuItemSelected returns without changing anything or
    /// refreshing.
    /// </summary>
    private bool IsInUpdate;

    public static readonly DependencyProperty SelectedBooleanConditionTypeProperty =
      DependencyProperty.Register("SelectedBooleanConditionType", typeof(SearchTermBooleanConditionType), typeof(PhraseSearchListItem), new PropertyMetadata(SearchTermBooleanConditionType.And, new PropertyChangedCallback(ConditionTypeChanged)));

    public static readonly DependencyProperty ShowConditionBoxProperty =
      DependencyProperty.Register("ShowConditionBox", typeof(bool), typeof(PhraseSearchListItem), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowDeleteButtonProperty =
      DependencyProperty.Register("ShowDeleteButton", typeof(bool), typeof(PhraseSearchListItem), new PropertyMetadata(false));

    public static readonly DependencyProperty SynonymDescriptionProperty =
      DependencyProperty.Register("SynonymDescription", typeof(string), typeof(PhraseSearchListItem), new PropertyMetadata(string.Empty));
    private List<SynonymViewModel> MenuItemViewModels;

    public bool AllowsLematisation { get; private set; }
    public PhraseSearchListItem()
    {
      InitializeComponent();
    }
    /// <summary>
    /// The first row has no condition box and no delete button. DataContext is set to the row
    /// before InitializeComponent so its bindings resolve against its own properties. The synonym
    /// box stays disabled until a term produces synonyms.
    /// </summary>
    public PhraseSearchListItem(PhraseSearchViewModel parent, bool isFirstLine)
    {
      this.ParentControl = parent;
      this.ShowConditionBox = !isFirstLine;
      this.ShowDeleteButton = !isFirstLine;
      this.IsFirstItem = isFirstLine;
      this.DataContext = this;
      InitializeComponent();
      this.SynonymComboBox.IsEnabled = false;
      this.SynonymDescription = "No Synonyms".NlsNeutral();
    }

    internal void SetFocus()
    {
      // Dispatching at Input priority defers the caret and focus change until pending work has
      // run; the caret is placed after the last character.
      SearchTextBox.Dispatcher.BeginInvoke(DispatcherPriority.Input, new ThreadStart(() =>
      {
        SearchTextBox.CaretIndex = SearchTextBox.Text.Length;
        SearchTextBox.Focus();
      }));
    }

    public string SearchTerm
    {
      get => (string)GetValue(SearchTermProperty);
      set => SetValue(SearchTermProperty, value);
    }
    private static void SearchTermChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((PhraseSearchListItem)d).SearchTermChanged(); }

    private void SearchTermChanged()
    {
      // The synonyms and AllowsLematisation are updated before the parent is notified, so the
      // parent's recomputation reads this row's current state.
      this.PopulateSynonymComboBox();
      this.AllowsLematisation = this.CheckUseOfLemma();
      this.ParentControl.ComputeSearchDescription();
      this.ParentControl.CheckUseOfLemma();
      this.ParentControl.EnableDisableContinueButton();
    }

    public SearchTermBooleanConditionType SelectedBooleanConditionType
    {
      get => (SearchTermBooleanConditionType)GetValue(SelectedBooleanConditionTypeProperty);
      set => SetValue(SelectedBooleanConditionTypeProperty, value);
    }
    private static void ConditionTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((PhraseSearchListItem)d).ConditionTypeChanged();
    }
    private void ConditionTypeChanged()
    {
      this.ParentControl.ComputeSearchDescription();
    }
    public bool ShowConditionBox
    {
      get => (bool)GetValue(ShowConditionBoxProperty);
      set => SetValue(ShowConditionBoxProperty, value);
    }
    public bool ShowDeleteButton
    {
      get => (bool)GetValue(ShowDeleteButtonProperty);
      set => SetValue(ShowDeleteButtonProperty, value);
    }
    public string SynonymDescription
    {
      get => (string)GetValue(SynonymDescriptionProperty);
      set => SetValue(SynonymDescriptionProperty, value);
    }

    /// <summary>
    /// Returns only the checked entries that are not "Select All", sorted; for example, checked
    /// "car" and "auto" give ["auto","car"]. Before the menu is first built, it returns an empty
    /// list.
    /// </summary>
    internal List<string> SelectedSynonyms
    {
      get
      {
        if (null == this.MenuItemViewModels)
        {
          return new List<string>();
        }

        List<string> result = this.MenuItemViewModels.Where(i => !i.IsSelectAll && i.IsChecked).Select(i => i.Synonym).ToList();
        result.Sort();
        return result;
      }
    }

    public bool IsFirstItem;
    private void ClearSearchTerm(object sender, RoutedEventArgs e) => this.SearchTerm = string.Empty;

    private void RemoveLine(object sender, RoutedEventArgs e) => this.ParentControl.RemoveLine(this);

    internal void MenuItemSelected(SynonymViewModel itemViewModel)
    {
      try
      {
        if (this.IsInUpdate)
        {
          return;
        }

        this.IsInUpdate = true;
        // Toggling "Select All" copies its state to every other entry with the same Language.
        // Toggling any other entry re-checks that language's "Select All" only when none of its
        // siblings is still unchecked. With entries a (checked) and b (unchecked), checking b also
        // checks "Select All".
        if (itemViewModel.IsSelectAll)
        {
          foreach (SynonymViewModel m in this.MenuItemViewModels.Where(m => !m.IsSelectAll && m.Language == itemViewModel.Language).ToList())
          {
            m.IsChecked = itemViewModel.IsChecked;
          }
        }
        else
        {
          SynonymViewModel? vm = this.MenuItemViewModels.FirstOrDefault(m => m.IsSelectAll && m.Language == itemViewModel.Language);
          if (null != vm)
          {
            SynonymViewModel notCheckedItemMenuItemCheckbox = this.MenuItemViewModels.FirstOrDefault(m => !m.IsSelectAll && m.Language == itemViewModel.Language && !m.IsChecked);
            vm.IsChecked = null == notCheckedItemMenuItemCheckbox;
          }
        }
      }
      finally
      {
        // The flag is cleared even if an exception is thrown while entries are being updated.
        this.IsInUpdate = false;
      };

      // A call that returned early at the IsInUpdate check skips these refreshes.
      this.CreateSynonmsDescription();
      this.ParentControl.ComputeSearchDescription();
    }

    private void PopulateSynonymComboBox()
    {
      this.MenuItemCount = 0;

      // The term is lowercased before the lookup. The result maps each category to its
      // subcategories, and each subcategory to its synonyms.
      Dictionary<String, Dictionary<String, IReadOnlyList<String>>> synonymToRootDict = this.ParentControl.GetSynonyms(this.SearchTerm.ToLower());

      this.MenuItemViewModels = new List<SynonymViewModel>();
      const string noSynonyms = "No Synonyms";

      if (synonymToRootDict.Any())
      {
        const int synonymOffset = 12;
        const int categoryOffset = 8;
        const int subCategoryOffset = 16;

        foreach (KeyValuePair<string, Dictionary<string, IReadOnlyList<string>>> kv in synonymToRootDict)
        {
          SynonymCategory category = new SynonymCategory(kv.Key, categoryOffset, true);

          // Each category gets one "Select All" entry ahead of its synonyms. For example, {"A":
          // {"x": ["s1","s2"]}} yields the entries Select All, s1 and s2, and a MenuItemCount of
          // 2.
          this.MenuItemViewModels.Add(new SynonymViewModel(this, UiStrings.Global__Select_All.UiString(), synonymOffset, category, true));
          foreach (KeyValuePair<string, IReadOnlyList<string>> subKv in kv.Value)
          {
            SynonymCategory subCategory = new SynonymCategory(subKv.Key, subCategoryOffset, false);
            foreach (string synonym in subKv.Value)
            {
              this.MenuItemViewModels.Add(new SynonymViewModel(this, synonym, synonymOffset, category, subCategory));
            }
          }
        }

        SynonymViewModel? lastOne = this.MenuItemViewModels.LastOrDefault();
        // Only the final entry in the whole menu is marked as the last one.
        lastOne?.SetLast();

        this.CreateSynonmsDescription();

        // The description is recomputed after the count is set so the total it shows matches the
        // new menu.
        this.MenuItemCount = this.MenuItemViewModels.Where(i => !i.IsSelectAll).Count();
        this.CreateSynonmsDescription();
        this.SynonymComboBox.IsEnabled = true;
        this.DefaultSynonymTextBlock.Visibility = Visibility.Hidden;
      }
      else
      {
        this.SynonymDescription = noSynonyms.NlsNeutral();
        this.SynonymComboBox.IsEnabled = false;
        this.DefaultSynonymTextBlock.Visibility = Visibility.Visible;
      }

      // The view is built even when there are no synonyms, so an earlier term's entries disappear.
      // Its grouping by Category and then SubCategory follows the nested layout of the lookup.
      ListCollectionView view = new ListCollectionView(this.MenuItemViewModels);
      view.GroupDescriptions.Add(new PropertyGroupDescription("Category".NlsNeutral()));
      view.GroupDescriptions.Add(new PropertyGroupDescription("SubCategory".NlsNeutral()));

      this.SynonymComboBox.ItemsSource = view;
    }

    private void CreateSynonmsDescription()
    {
      int count = this.MenuItemViewModels.Where(i => !i.IsSelectAll && i.IsChecked).Count();
      this.SynonymDescription = string.Format(UiStrings.PhraseSearchListItem__Synonyms_〳0〵_〳1〵, count, this.MenuItemCount);
    }
    /// <summary>
    /// Lemmatisation is allowed only for a single plain word. For example, "house" gives true,
    /// while "hous*", "green house" and any term PhraseSearchHelper classes as a phrase give false.
    /// </summary>
    private bool CheckUseOfLemma()
    {
      if (this.SearchTerm.Contains('*') || this.SearchTerm.Contains('?'))
      {
        return false;
      }

      if (this.SearchTerm.Contains(' '))
      {
        return false;
      }

      if (PhraseSearchHelper.IsPhraseTerm(this.SearchTerm))
      {
        return false;
      }

      return true;
    }
  }
}
