/*
 * Shows the view model's coding items (folders, categories, codes and AI-suggested codes) in a
 * filtered list with a search box above it, and routes keyboard, mouse and command input to the
 * view model for linking, unlinking and creating codes. OnApplyTemplate finds the collection view
 * source; UserControl_Loaded then hooks the filter and the view-model events and runs a first
 * RefreshList. RefreshList rebuilds three pairs of ancestor sets (search matches, linked items,
 * suggested items) and then refreshes the view, whose Filter callback reads those sets. The
 * IsSearchDisabled flag decides whether the search text takes part in filtering.
 * UserControl_Unloaded stores the quick coding set, detaches the view-model handlers and disposes
 * the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using VM=RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

public partial class CodingToolControl
{
  // Track folders and categories that are in ancestor chains of matching items
  private readonly HashSet<Folder> _foldersWithMatchingChildren = new();
  /// <summary>
  /// Holds the Parent tag of each code whose title matches the search, so the filter keeps a
  /// Category item visible when any of its codes matches.
  /// </summary>
  private readonly HashSet<Tag> _categoriesWithMatchingChildren = new();

  // Track folders and categories that are in ancestor chains of linked items (for AppliedCodes filter)
  private readonly HashSet<Folder> _foldersWithLinkedChildren = new();
  private readonly HashSet<Tag> _categoriesWithLinkedChildren = new();

  // Track folders and categories that are in ancestor chains of suggested items (for SuggestedCodes filter)
  private readonly HashSet<Folder> _foldersWithSuggestedChildren = new();
  /// <summary>
  /// Filled from each suggested item's CategoryTag, not from a Parent, because suggestions may have
  /// no Tag of their own.
  /// </summary>
  private readonly HashSet<Tag> _categoriesWithSuggestedChildren = new();

  /// <summary>
  /// Kept in step with ColorThemeManager.Current by InitializeLineSpacing and LineHeightChanged.
  /// </summary>
  public double LineHeight
  {
    get => (double)GetValue(LineHeightProperty);
    set => SetValue(LineHeightProperty, value);
  }

  public Thickness LineSpacing
  {
    get => (Thickness)GetValue(LineSpacingProperty);
    set => SetValue(LineSpacingProperty, value);
  }

  /// <summary>
  /// Holds 26.0 until InitializeLineSpacing copies the theme value in on load.
  /// </summary>
  public static readonly DependencyProperty LineHeightProperty = DependencyProperty.Register("LineHeight", typeof (double), typeof (CodingToolControl), new PropertyMetadata(26.0));
  public static readonly DependencyProperty LineSpacingProperty = DependencyProperty.Register("LineSpacing",typeof(Thickness), typeof(CodingToolControl), new PropertyMetadata(null));
  /// <summary>
  /// When true, RefreshList passes null as the search text and the filter skips search matching. It
  /// is set after a selection or a view-mode change, so the current text does not hide the selected
  /// item. Key presses in the search box and a global filter refresh clear it again.
  /// </summary>
  private bool IsSearchDisabled;

  public CodingToolControl()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Assigned in OnApplyTemplate; UserControl_Loaded and RefreshList dereference it without a null
  /// check, so the resource must be found before the control loads.
  /// </summary>
  private CollectionViewSource CodeItemsCollectionView;

  public override void OnApplyTemplate()
  {
    base.OnApplyTemplate();

    // If the resource is not found, the field keeps its previous value.
    if (TryFindResource("CodingsDataView".NlsNeutral()) is CollectionViewSource codingssrc)
      {
        CodeItemsCollectionView = codingssrc;
      }
  }

  private void UserControl_Loaded(object sender, RoutedEventArgs e)
  {
    // Without the expected view model, nothing is wired up and the list is never filtered by this
    // control.
    if (DataContext is not CodingToolViewModel model)
      return;

    InitializeLineSpacing();
    SetFocus();

    // The filter is hooked before the first RefreshList, so the initial refresh already applies
    // view mode, global filter and search.
    CodeItemsCollectionView.Filter += CodeItemsCollectionView_Filter;
    model.Filter.Refresh += GlobalFilter_Refresh;
    model.PropertyChanged += ViewModel_PropertyChanged;

    // Selection is cleared before SelectionChanged is hooked, so this reset does not reach
    // model.SetSelection or set IsSearchDisabled.
    SourceList.SelectedValue = null;
    SourceList.SelectionChanged += SourceList_SelectionChanged;

    RefreshList();
  }

  public void SetFocus()
  {
    // BeginInvoke defers the focus change until queued dispatcher work has run, so focus lands
    // after the current event and layout pass. Both logical and keyboard focus are set.
    Dispatcher.BeginInvoke(new System.Action(() =>
                                                      {
                                                        SearchBox.Focus();
                                                        Keyboard.Focus(SearchBox);
                                                      }));
  }

  private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    if (sender is not CodingToolViewModel model)
      return;

    switch (e.PropertyName)
    {
      // A mode switch turns search off so the new mode shows all of its items. Without a selection
      // the stale text is cleared; otherwise the selected item is brought into view and focused.
      case nameof(CodingToolViewModel.ToolViewMode):
        IsSearchDisabled = true;
        RefreshList();
        if (SourceList.SelectedItem == null)
        {
          SearchBox.Clear();
        }
        else
        {
          SetItemFocus(SourceList.SelectedItem as CodingItem);
        }
        SetFocus();
        break;

      // The list is refreshed when the flag becomes true; a change to false does nothing here.
      case nameof(CodingToolViewModel.HideSuggestedCodesProgress):
        if (model.HideSuggestedCodesProgress)
        {
          RefreshList();
        }
        break;

      // The flag works as a one-shot request: it is reset to false after handling, so the view
      // model can raise it again by setting it to true.
      case nameof(CodingToolViewModel.UpdateSelectedItem):
        if (model.UpdateSelectedItem)
        {
          var newItem = model.GetCodingItemForFocusAndSelection();
          if (newItem != null)
          {
            SetItemFocus(newItem);
            SourceList.SelectedItem = newItem;
          }
          model.UpdateSelectedItem = false;
        }
        break;

      // Same one-shot pattern as UpdateSelectedItem: handled, then reset.
      case nameof(CodingToolViewModel.SetFocus):
        if (model.SetFocus)
        {
          SetFocus();
          model.SetFocus = false;
        }
        break;
    }
  }

  private void GlobalFilter_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
  {
    // A global filter change re-enables search, so the typed text filters again together with the
    // new predicate.
    IsSearchDisabled = false;
    RefreshList();
  }

  private void FilterControl_PreviewKeyDown(object sender, KeyEventArgs e)
  {
    if (DataContext is not CodingToolViewModel model)
      return;

    // While the view model is working, every key in the search area is swallowed.
    if (model.IsWorking)
    {
      e.Handled = true;
      return;
    }

    IsSearchDisabled = false;
    var originalSource = e.OriginalSource as IInputElement;
    switch (e.Key)
    {
      // Escape is handled only when there is text to clear; on an empty box it stays unhandled and
      // continues to other handlers.
      case Key.Escape: // empty searches still might need autoevent activation!
        if (SearchBox.HasText)
        {
          SearchBox.Clear();
          model.ShowValidationHint = false;
          e.Handled = true;
        }
        break;
      // Tab and Down move into the list. With nothing selected, the view's first item is focused,
      // which is the first item that passed the filter. Otherwise focus goes to the selected item.
      case Key.Tab:
      case Key.Down:
        model.ShowValidationHint = false;
        SourceList.Focus();
        if (SourceList.SelectedIndex == -1)
        {
          CodeItemsCollectionView.View.MoveCurrentToFirst();
          if (CodeItemsCollectionView.View.CurrentItem is CodingItem currentItem)
          {
            SetItemFocus(currentItem);
          }
        }
        else
        {
          if (SourceList.SelectedItem is CodingItem selectedItem)
          {
            CodeItemsCollectionView.View.MoveCurrentTo(selectedItem);
            SetItemFocus(selectedItem);
          }
        }
        e.Handled = true;
        break;
      // Dispatcher.Invoke at ContextIdle waits until higher-priority work such as layout has run,
      // so the text is selected after the coding has updated the view.
      case Key.Enter:
        if (model.CanCodeWithEnteredName())
        {
          CodeWithEnteredName();
          Keyboard.Focus(originalSource);
          Dispatcher.Invoke(new System.Action(SearchBox.SelectContent), DispatcherPriority.ContextIdle);
          e.Handled = true;
        }
        break;
      default:
        model.ShowValidationHint = false;
        break;
    }
  }

  private void SourceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
  {
    if (DataContext is not CodingToolViewModel model)
      return;

    // An empty selection only clears the comment editor and does not call the view model.
    if (SourceList.SelectedItems.Count == 0)
    {
      PART_Comment.Entity = null;
      return;
    }

    IsSearchDisabled = true;
    model.SetSelection(SourceList.SelectedItems);

    // The comment editor gets the Tag of the first selected CodingItem, which is null for folder
    // and suggestion items.
    PART_Comment.Entity = SourceList.SelectedItems?.OfType<CodingItem>().FirstOrDefault()?.Tag; // only show first selected item
  }

  private void SourceList_PreviewKeyDown(object sender, KeyEventArgs e)
  {
    if (sender is not ListBox listBox)
      return;

    if (DataContext is not CodingToolViewModel model)
      return;

    if (model.IsWorking)
    {
      e.Handled = true;
      return;
    }

    // Auto-repeated keys return before any case runs and get the ListBox's default handling, so
    // holding an arrow key scrolls without the cases below.
    if (e.IsRepeat)
      return;

    // Without a selected CodingItem, no case runs and keys go to the ListBox's default handling.
    if (listBox.SelectedItem is not CodingItem item)
      return;

    var originalSource = e.OriginalSource as IInputElement;
    switch (e.Key)
    {
      // Up on the first row leaves the list and restores LastSearchText into the box, selected, so
      // typing replaces it.
      case Key.Up when SourceList.SelectedIndex == 0:
        SearchBox.Focus();
        SearchBox.Text = model.LastSearchText;
        SearchBox.SelectAll();
        SourceList.SelectedIndex = -1;
        e.Handled = true;
        break;
      case Key.Tab:
        e.Handled = false;
        break;
      // This guarded Delete case must stay ahead of the navigation case below; otherwise Delete on
      // a linked item would fall through unhandled.
      case Key.Delete when item.IsLinked && item.Tag != null:
        model.Unlink(item);
        e.Handled = true;
        Keyboard.Focus(originalSource);
        break;
      // Navigation and deletion keys are left unhandled so the ListBox's own handling applies.
      case Key.Up or Key.Down or Key.Home or Key.End or Key.PageUp or Key.PageDown or Key.Back or Key.Delete:
        break;
      case Key.Escape:
        SearchBox.Focus();
        SearchBox.SelectAll();
        e.Handled = true;
        break;
      // Enter applies a linkable tag or unlinks a linked one. For a tag-less suggestion it creates
      // a code from the suggested name. Double-click follows the same rule.
      case Key.Enter:
        if (item.Tag != null)
        {
          if (item.IsLinkable)
          {
            model.ApplyCode(item.Tag);
            e.Handled = true;
          }
          else if (item.IsLinked)
          {
            model.Unlink(item);
            e.Handled = true;
          }
        }
        else if (item.SuggestedCode != null)
        {
          model.ApplyCodeName(item.SuggestedCode.Name);
          e.Handled = true;
        }
        Keyboard.Focus(originalSource);
        break;
      case Key.Right:
        SearchBox.Focus();
        SearchBox.CaretIndex = SearchBox.Text.Length;
        e.Handled = true;
        break;
      case Key.Left:
        SearchBox.Focus();
        SearchBox.CaretIndex = 0;
        e.Handled = true;
        break;
      default:
        // Move the focus to the search text box with the caret at the end
        Keyboard.Focus(SearchBox);
        SearchBox.Focus();
        SearchBox.CaretIndex = SearchBox.Text.Length;

        // Important: At this moment, the items in the ListBox are still highlighted
        // Therefore re-raise the event with the search text box focused
        // but set Handled=false so the event is not marked as handled
        // This way the then eventually executing event will reach the KeyDown eventhandler of the SearchBox
        SearchBox.RaiseEvent(e);
        e.Handled = false;
        break;
    }
  }

  /// <summary>
  /// The container may be null when the list virtualizes and has not yet created one for the item;
  /// then the item is only scrolled into view.
  /// </summary>
  private void SetItemFocus(CodingItem? item)
  {
    if (DataContext is not CodingToolViewModel _)
      return;
    if (item == null)
      return;

    SourceList.ScrollIntoView(item);
    if (SourceList.ItemContainerGenerator.ContainerFromItem(item) is ListBoxItem container)
    {
      container.Focus();
    }
  }

  private void LinkUnlinkCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
  {
    // Always enabled; the Executed handler itself checks the Tag, IsWorking and link state.
    e.CanExecute = true;
  }

  private void LinkUnlinkCommand_Executed(object sender, ExecutedRoutedEventArgs e)
  {
    var model = DataContext as CodingToolViewModel;
    // Items without a Tag, such as suggestions, are ignored here; CreateAndLinkCommand handles
    // them.
    if (e.Parameter is CodingItem item && model?.IsWorking == false && item.Tag != null)
    {
      if (item.IsLinked)
      {
        model.Unlink(item);
      }
      else if(item.IsLinkable)
      {
        model.ApplyCode(item.Tag);
      }
    }
  }

  private void CreateAndLinkCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
  {
    var model = DataContext as CodingToolViewModel;
    // Enabled only for items that carry a suggested code, and only while the view model is idle.
    e.CanExecute = (model != null && !model.IsWorking) && e.Parameter is CodingItem { SuggestedCode: not null };
  }

  private void CreateAndLinkCommand_Executed(object sender, ExecutedRoutedEventArgs e)
  {
    var model = DataContext as CodingToolViewModel;
    if (e.Parameter is CodingItem item && model?.IsWorking == false && item.SuggestedCode != null)
    {
      model.ApplyCodeName(item.SuggestedCode.Name);
    }
  }

  private void ShowCodingsOnlyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
  {
    e.CanExecute = true;
  }

  private void ConfirmAICodingCommand_Executed(object sender, ExecutedRoutedEventArgs e)
  {
    if (DataContext is not CodingToolViewModel model)
      return;
    // initiate processing of already selected codes
    model.ConfirmAICoding();
  }

  private void SearchCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
  {
    e.CanExecute = DataContext is CodingToolViewModel {IsWorking: false};
  }

  private void SearchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
  {
    // With search disabled and text present, the command does nothing. An empty box still passes,
    // so clearing the text refreshes the list.
    if (DataContext is not CodingToolViewModel model || (IsSearchDisabled && SearchBox.HasText))
      return;

    model.LastSearchText = SearchBox.Text;

    SourceList.SelectedItem = null;  // remove selection when the list has changed
    RefreshList();
  }
  private void RefreshList()
  {
    // The ancestor sets must be rebuilt before View.Refresh, because the filter callback reads
    // them while it runs.
    var searchText = IsSearchDisabled ? null : SearchBox.Text;
    ComputeFoldersWithMatchingChildren(searchText);
    ComputeFoldersWithLinkedChildren();
    ComputeFoldersWithSuggestedChildren();
    CodeItemsCollectionView.View.Refresh();
  }

  /// <summary>
  /// Example: search "date" with code "Delivery date" under category C, whose folder is F2 inside
  /// F1. C is added, then F2 and F1. The walk stops at the first folder already present, because
  /// its ancestors were added with it.
  /// </summary>
  private void ComputeFoldersWithMatchingChildren(string? searchText)
  {
    _foldersWithMatchingChildren.Clear();
    _categoriesWithMatchingChildren.Clear();

    if (string.IsNullOrWhiteSpace(searchText) || CodeItemsCollectionView?.View?.SourceCollection == null)
      return;

    foreach (var item in CodeItemsCollectionView.View.SourceCollection)
    {
      // The search text is compared as typed, case-insensitively in the current culture, against
      // the trimmed title. Tag-less items never add ancestors.
      if (item is not CodingItem codingItem || codingItem.Tag == null || codingItem.Title == null || codingItem.Title.Trim().IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) < 0)
        continue;

      // For codes, expand parent categories
      if (codingItem.Tag.EffectiveType == EffectiveType.Code && codingItem.Tag.Parent != null)
      {
        _categoriesWithMatchingChildren.Add(codingItem.Tag.Parent);
      }

      // Expand folder ancestors
      Folder? currentFolder = codingItem.Tag.Folder ?? codingItem.Tag.Parent?.Folder;
      while (currentFolder != null && _foldersWithMatchingChildren.Add(currentFolder))
      {
        currentFolder = currentFolder.Folder;
      }
    }
  }

  private void ComputeFoldersWithLinkedChildren()
  {
    _foldersWithLinkedChildren.Clear();
    _categoriesWithLinkedChildren.Clear();

    if (CodeItemsCollectionView?.View?.SourceCollection == null)
      return;

    foreach (var item in CodeItemsCollectionView.View.SourceCollection)
    {
      // Only linked items add ancestors; a linked item without a Tag adds nothing.
      if (item is not CodingItem codingItem || !codingItem.IsLinked)
        continue;

      // For codes, expand parent categories
      if (codingItem.Tag?.EffectiveType == EffectiveType.Code && codingItem.Tag.Parent != null)
      {
        _categoriesWithLinkedChildren.Add(codingItem.Tag.Parent);
      }

      // Expand folder ancestors
      Folder? currentFolder = codingItem.Tag?.Folder ?? codingItem.Tag?.Parent?.Folder;
      while (currentFolder != null && _foldersWithLinkedChildren.Add(currentFolder))
      {
        currentFolder = currentFolder.Folder;
      }
    }
  }

  private void ComputeFoldersWithSuggestedChildren()
  {
    _foldersWithSuggestedChildren.Clear();
    _categoriesWithSuggestedChildren.Clear();

    if (CodeItemsCollectionView?.View?.SourceCollection == null)
      return;

    // Build a lookup of code names to their folders (for matching suggested codes to existing codes)
    var codeNameToFolder = new Dictionary<string, Folder>(StringComparer.CurrentCultureIgnoreCase);
    foreach (var item in CodeItemsCollectionView.View.SourceCollection)
    {
      if (item is not CodingItem codingItem || codingItem.Tag == null || codingItem.Title == null)
        continue;

      // Items whose tag has no folder, directly or through its parent, are left out of the lookup.
      var folder = codingItem.Tag.Folder ?? codingItem.Tag.Parent?.Folder;
      if (folder != null && !codeNameToFolder.ContainsKey(codingItem.Title))
      {
        codeNameToFolder[codingItem.Title] = folder;
      }
    }

    // Now process suggested items
    foreach (var item in CodeItemsCollectionView.View.SourceCollection)
    {
      if (item is not CodingItem codingItem || codingItem.SuggestedCode == null)
        continue;

      // For suggested codes, try to find the folder via the category
      if (codingItem.CategoryTag != null)
      {
        _categoriesWithSuggestedChildren.Add(codingItem.CategoryTag);
      }

      // Find folder for this suggested code
      Folder? folder = codingItem.CategoryTag?.Folder ?? codingItem.CategoryTag?.Parent?.Folder;
      if (folder == null && codingItem.Title != null)
      {
        // Try to match by code name
        codeNameToFolder.TryGetValue(codingItem.Title, out folder);
      }

      // Expand folder ancestors
      while (folder != null && _foldersWithSuggestedChildren.Add(folder))
      {
        folder = folder.Folder;
      }
    }
  }

  private void CodeItemsCollectionView_Filter(object sender, FilterEventArgs e)
  {
    // Starts as accepted, so anything that is not a CodingItem, or a view without the expected
    // view model, stays visible.
    e.Accepted = true;
    if (DataContext is not CodingToolViewModel model || e.Item is not CodingItem item)
      return;

    // A folder row has a Folder but no Tag. A tag of effective type Category counts as the
    // level-two row that may stay visible for its matching codes.
    var isFolder = item is {Folder: not null, Tag: null};
    var isLevelTwoCode = (item.Tag?.EffectiveType == EffectiveType.Category);
    var IsVisibleAtLevel = false;
    switch(model.ToolViewMode)
    {
      case CodingToolViewMode.AllCodes:
        // In AllCodes, items with neither Tag nor Folder, such as bare suggestions, are hidden.
        IsVisibleAtLevel = item.Tag != null || item.Folder != null;
        break;
      case CodingToolViewMode.AppliedCodes:
        // A folder or category row stays visible when it is an ancestor of a linked item, so
        // linked codes keep their tree.
        IsVisibleAtLevel = item.IsLinked || (isFolder && _foldersWithLinkedChildren.Contains(item.Folder)) || (isLevelTwoCode && _categoriesWithLinkedChildren.Contains(item.Tag));
        break;
      case CodingToolViewMode.SuggestedCodes:
        IsVisibleAtLevel = item.SuggestedCode != null || (isFolder && _foldersWithSuggestedChildren.Contains(item.Folder)) || (isLevelTwoCode && _categoriesWithSuggestedChildren.Contains(item.Tag));
        break;
    }

    var filterPredicate = true;
    var matchesSearch = true;
    if (item.Tag != null)
    {
      // The global predicate is applied only to items with a Tag; folder and suggestion rows
      // always pass it.
      if ((Predicate<object>?)model.Filter.GetPredicate() is {} tagpred)
      {
        filterPredicate = tagpred(item.Tag);
      }
    }
    if (!IsSearchDisabled)
    {
      var value = SearchBox.Text;
      // Whitespace-only text does not filter.
      if (value != null && value.Trim().Length > 0)
      {
        // Example: for "ship", the code "Shipment" matches by title, and its folder "Logistics"
        // stays visible through _foldersWithMatchingChildren even though its own title does not
        // match.
        var titleMatch = item.Title != null && item.Title.Trim().IndexOf(value, StringComparison.CurrentCultureIgnoreCase) > -1;
        if (isFolder)
        {
          matchesSearch = _foldersWithMatchingChildren.Contains(item.Folder) || titleMatch;
        }
        else if (isLevelTwoCode)
        {
          matchesSearch = _categoriesWithMatchingChildren.Contains(item.Tag) || titleMatch;
        }
        else
        {
          matchesSearch = titleMatch;
        }
      }
    }

    // An item must pass all three tests: global predicate, view mode and search.
    e.Accepted = filterPredicate && IsVisibleAtLevel && matchesSearch;
  }

  private void NewCodeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
  {
    var model = DataContext as CodingToolViewModel;
    // Disabled while the view model is working or rejects the entered name.
    e.CanExecute = model != null && !model.IsWorking && model.CanCodeWithEnteredName();
  }

  private void NewCodeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
  {
    CodeWithEnteredName();
    Keyboard.Focus(SearchBox);
    SearchBox.SelectAll();
    e.Handled = true;
  }
  private void CodeWithEnteredName()
  {
    var model = DataContext as CodingToolViewModel;
    // Skipped while the view model is working.
    if (model != null && !model.IsWorking)
    {
      model.ApplyCodeName();
    }
  }

  private void UserControl_Unloaded(object sender, RoutedEventArgs e)
  {
    if (DataContext is CodingToolViewModel model)
    {
      // The quick coding set is stored before the handlers are detached and the view model is
      // disposed.
      model.StoreQuickCodingSet();
      model.Filter.Refresh -= GlobalFilter_Refresh;
      model.PropertyChanged -= ViewModel_PropertyChanged;
      model.Dispose();
    }
  }

  private void CodingControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
  {
    // Acts on the current selection, not on the row under the pointer, with the same link, unlink
    // and create rule as Enter.
    if (SourceList.SelectedItem is not CodingItem selectedItem)
      return;

    if (DataContext is not CodingToolViewModel model || model.IsWorking)
      return;

    if (selectedItem.Tag != null)
    {
      if (selectedItem.IsLinkable)
      {
        model.ApplyCode(selectedItem.Tag);
        e.Handled = true;
      }
      else if (selectedItem.IsLinked)
      {
        model.Unlink(selectedItem);
        e.Handled = true;
      }
    }
    else if (selectedItem.SuggestedCode != null)
    {
      model.ApplyCodeName(selectedItem.SuggestedCode.Name);
      e.Handled = true;
    }
  }

  public void InitializeLineSpacing()
  {
    var theme = ColorThemeManager.Current;
    LineSpacing = theme.LineSpacing;
    LineHeight = theme.LineHeight;
    // PropertyChangedEventManager subscribes weakly, so the theme object does not keep this
    // control alive.
    PropertyChangedEventManager.AddHandler(theme,LineHeightChanged, nameof(ColorThemeManager.LineHeight));
    PropertyChangedEventManager.AddHandler(theme, LineSpacingChanged, nameof(ColorThemeManager.LineSpacing));
  }

  private void LineSpacingChanged(object sender, PropertyChangedEventArgs e)
  {
    // Reads the current theme, not the sender, so the value always matches
    // ColorThemeManager.Current.
    LineSpacing = ColorThemeManager.Current.LineSpacing;
  }

  private void LineHeightChanged(object sender, PropertyChangedEventArgs e)
  {
    LineHeight = ColorThemeManager.Current.LineHeight;
  }
}
