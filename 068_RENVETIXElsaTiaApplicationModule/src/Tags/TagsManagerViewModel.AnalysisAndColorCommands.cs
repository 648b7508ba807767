/*
 * Wires the tags manager's analysis and coloring commands to the current selection of tags, tag
 * groups and folders. Each command pairs a CanExecute handler, which tests the selection, with an
 * Execute handler, which checks again before passing entities to InteractionService or a table
 * service. Color changes and removals run a ChangeTagsColorAction inside a UI work unit. The
 * selected toolbar color item drives both ChangeColor_Execute and a static property-change
 * callback that applies the color and updates StrokeColor. PopulateAvailableColors builds the
 * toolbar color list and the default stroke color from the project's color definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using RENVETIX.ElsaTia.UI.ViewModels;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.I18N;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
  public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, TagGroupViewModel>
  {
    #region Selection

    /// <summary>
    /// Returns a new array snapshot of the cached folder view models, or an empty collection when
    /// _folderCache is null.
    /// </summary>
    internal IReadOnlyList<FolderViewModel> FolderViewModels => _folderCache?.FolderViewModels.ToArray() ?? [];

    protected override void RefreshDisplayedList() => InteractionService.RefreshList();

    #endregion

    public CompoundCommand OpenAISummaryCommand
    {
      get => (CompoundCommand)GetValue(OpenAISummaryCommandProperty);
      set => SetValue(OpenAISummaryCommandProperty, value);
    }

    private void OpenAISummaryCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
      // The summary passes true to this check and to ProcessTool, while opinion mining and
      // concepts pass false.
      e.CanExecute = CheckTagsOrTagGroupsForTextualContent(true);
    }

    private void OpenAISummaryCommand_Execute(object sender, ExecuteEventArgs e)
    {
      if (!IsSessionValid())
        return;
      // Tags and folders take precedence: groups are used only when no tag and no folder is
      // selected, and otherwise empty tag and folder lists are passed.
      ProcessTool((tags, groups, folders) =>
      {
        if (tags.Any() || folders.Any())
        {
          InteractionService.OpenAISummary(tags, folders);
        }
        else if (groups.Any())
        {
          InteractionService.OpenAISummary(groups);
        }
        else
          InteractionService.OpenAISummary(new List<Tag>(), new List<Folder>());
      }, true);
    }

    public CompoundCommand OpinionMiningCommand
    {
      get => (CompoundCommand)GetValue(OpinionMiningCommandProperty);
      set => SetValue(OpinionMiningCommandProperty, value);
    }

    private void OpinionMiningCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
      e.CanExecute = CheckTagsOrTagGroupsForTextualContent(false);
    }

    private void OpinionMiningCommand_Execute(object sender, ExecuteEventArgs e)
    {
      if (!IsSessionValid())
        return;
      // Tags and folders are merged into one Entity list, tags first; the last branch passes tags,
      // which is empty when it is reached.
      ProcessTool((tags, groups, folders) => { 
        if (tags.Any() || folders.Any())  
          InteractionService.OpenOpinionMining([.. tags.Cast<Entity>().Concat(folders)]);
        else if (groups.Any())
          InteractionService.OpenOpinionMining(groups);
          else InteractionService.OpenOpinionMining(tags);
      }, false);
    }

    public CompoundCommand ConceptsCommand
    {
      get => (CompoundCommand)GetValue(ConceptCommandProperty);
      set => SetValue(ConceptCommandProperty, value);
    }

    private void ConceptsCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
      e.CanExecute = CheckTagsOrTagGroupsForTextualContent(false);
    }

    private void ConceptsCommand_Execute(object sender, ExecuteEventArgs e)
    {
      if (!IsSessionValid())
        return;
      ProcessTool((tags, groups, folders) => { 
        if (tags.Any() || folders.Any())
          InteractionService.OpenConcept([.. tags.Cast<Entity>().Concat(folders)]);
        else if (groups.Any())
          InteractionService.OpenConcept(groups);
        else InteractionService.OpenConcept(tags);
      }, false);
    }

    public PropertyObserverCommand OpenInCoocTableCommand
    {
      get => (PropertyObserverCommand)GetValue(OpenInCoocTableCommandProperty);
      set => SetValue(OpenInCoocTableCommandProperty, value);
    }

    private void OpenInCoocTable_CanExecute(object sender, CanExecuteEventArgs e)
    {
      // Pair AND co-occurrence is the default when the command parameter is not a
      // CodeCoocurrenceSelectionType.
      CodeCoocurrenceSelectionType type = CodeCoocurrenceSelectionType.PairCoocurrenceAnd;
      if (e.Parameter is CodeCoocurrenceSelectionType)
        type = (CodeCoocurrenceSelectionType)e.Parameter;

      // Tags and folders count together: one tag plus one folder gives 2, which enables pair AND,
      // while a single tag enables only the other selection types.
      var selectionCount = GetSelectedTags().Count() + SelectedFolders.Count;

      if (type == CodeCoocurrenceSelectionType.PairCoocurrenceAnd)
        e.CanExecute = selectionCount > 1;
      else
        e.CanExecute = selectionCount > 0;
    }

    private void OpenInCoocTable_Execute(object sender, ExecuteEventArgs e)
    {
      CodeCoocurrenceSelectionType type = CodeCoocurrenceSelectionType.PairCoocurrenceAnd;
      if (e.Parameter is CodeCoocurrenceSelectionType)
        type = (CodeCoocurrenceSelectionType)e.Parameter;

      var selectedTags = GetSelectedTags().ToList();
      var selectedFolders = SelectedFolders.Select(f => f.Folder).ToList();

      // Repeats the CanExecute thresholds, so an Execute call with too small a selection opens
      // nothing.
      var totalSelectionCount = selectedTags.Count + selectedFolders.Count();

      // do not open the co-occurrence table if the selection does not fit the selected co-ocurrence type
      if (type == CodeCoocurrenceSelectionType.PairCoocurrenceAnd)
      {
        if (totalSelectionCount < 2)
          return;
      }
      else
      {
        if (totalSelectionCount < 1)
          return;
      }

      // Tags and folders are passed as separate lists, with folders unwrapped from their view
      // models.
      OpenCodeCoocurenceTableService.Execute(Session, type, selectedTags, selectedFolders);
    }

    public PropertyObserverCommand OpenCodesInCodeDocumentTableCommand
    {
      get => (PropertyObserverCommand)GetValue(OpenCodesInCodeDocumentTableCommandProperty);
      set => SetValue(OpenCodesInCodeDocumentTableCommandProperty, value);
    }

    private void OpenCodesInCodeDocumentTable_CanExecute(object sender, CanExecuteEventArgs e)
    {
      e.CanExecute = GetSelectedTags().Any() || SelectedFolders.Any();
    }

    private void OpenCodesInCodeDocumentTable_Execute(object sender, ExecuteEventArgs e)
    {
      var selectedTags = GetSelectedTags().ToList();
      var selectedFolders = SelectedFolders.Select(f => f.Folder).ToList();
      if (selectedTags.Any() || selectedFolders.Any())
      {
        // Builds one Entity list with tags ahead of folders for the code-document table.
        var selectedItems = new List<Entity>();
        selectedItems.AddRange(selectedTags);
        selectedItems.AddRange(selectedFolders);
        OpenCodeDocumentTableService.Execute(Session, selectedItems);
      }
    }

    public ObserverCommand ChangeColorCommand
    {
      get => (PropertyObserverCommand)GetValue(ChangeColorCommandProperty);
      set => SetValue(ChangeColorCommandProperty, value);
    }

    private void ChangeColor_CanExecute(object sender, CanExecuteEventArgs e)
    {
      // Enabled when any selected item is a TagViewModel; the color is then applied to
      // SelectedTags.
      e.CanExecute = SelectedItems.OfType<TagViewModel>().Any();
    }

    private void ChangeColor_Execute(object sender, ExecuteEventArgs e)
    {
      if (SelectedColorItem == null)
        return;

      // enables us to avoid unnecessary changes caused by value change of SelectedColorDefinition
      // when it changes because of selecting another item backed by the same color definition
      ColorDefinition selectedColorDefinition = SelectedColorItem.Definition;
      // All returns true on an empty SelectedTags, so an empty selection also returns here without
      // creating an action.
      if (SelectedTags.All(tag => tag.ColorDefinition == selectedColorDefinition))
      {
        return;
      }
      ChangeTagColor(SelectedTags, selectedColorDefinition);
    }

    public ObserverCommand RemoveColorCommand
    {
      get => (PropertyObserverCommand)GetValue(RemoveColorCommandProperty);
      set => SetValue(RemoveColorCommandProperty, value);
    }

    private void RemoveColor_CanExecute(object sender, CanExecuteEventArgs e)
    {
      e.CanExecute = SelectedItems.OfType<TagViewModel>().Any();
    }

    private void RemoveColor_Executed(object sender, ExecuteEventArgs e)
    {
      // Removal passes a null color definition to the same action used for changing colors.
      IEnumerable<Tag> tags = SelectedTags;

      if (tags != null)
      {
        RemoveTagColor(tags);
      }
    }

    public ToolbarColorListBoxItem SelectedColorItem
    {
      get => (ToolbarColorListBoxItem)GetValue(SelectedColorItemProperty);
      set => SetValue(SelectedColorItemProperty, value);
    }

    /// <summary>
    /// Static property-change callback that forwards to the instance method on the owning view
    /// model.
    /// </summary>
    private static void TagColorDefinitionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((TagsManagerViewModel)d).TagColorDefinitionChanged();
    }

    private void TagColorDefinitionChanged()
    {
      if (SelectedColorItem == null)
        return;
      
      IEnumerable<Tag> tags = SelectedTags;
      
      if (tags != null)
      {
        // The work is queued on the dispatcher, so SelectedColorItem is read again when the
        // delegate runs, while the tags were captured when it was queued.
        Dispatcher.InvokeAsync(() =>
        {
          ChangeTagColor(tags, SelectedColorItem.Definition);

          // Converts the definition's foreground RGB value into a WPF Color so the stroke color
          // follows the chosen color.
          var rgbColor = RgbColorValue.FromRgb(SelectedColorItem.Definition.ForegroundRgb);
          var wrapWinColor = System.Windows.Media.Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue);
          StrokeColor = wrapWinColor;
        });
      }
    }

    /// <summary>
    /// Returns without effect when the session is invalid or the action reports itself invalid, so
    /// no work unit is started for a rejected change.
    /// </summary>
    private void ChangeTagColor(IEnumerable<Tag> tags, ColorDefinition colorDefinition)
    {
      if (!IsSessionValid())
        return;
      
      var action = new ChangeTagsColorAction(Session, colorDefinition, tags);
      if (!action.IsValid())
        return;
      // The work unit always reports Complete once action.Execute returns.
      InteractionService.UiService.ExecuteWork(false, UiStrings.Global__Code_Color_Change.UiString(),
        wu =>
      {
        action.Execute(wu);
        return WorkUnit.WorkOutcome.Complete;
      });
    }
    
    /// <summary>
    /// Same flow as ChangeTagColor, with a null color definition and the removal message as the
    /// work title.
    /// </summary>
    private void RemoveTagColor(IEnumerable<Tag> tags)
    {
      if (!IsSessionValid())
        return;
      
      var action = new ChangeTagsColorAction(Session, null, tags);
      if (!action.IsValid())
        return;
      InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__Code_Color_Removed.UiString(),
        wu =>
      {
        action.Execute(wu);
        return WorkUnit.WorkOutcome.Complete;
      });
    }
    public List<ToolbarColorListBoxItem> AvailableColorsItems
    {
      get => (List<ToolbarColorListBoxItem>)GetValue(AvailableColorsItemsProperty);
      set => SetValue(AvailableColorsItemsProperty, value);
    }

    /// <summary>
    /// Stroke color starts as DarkBlue, becomes White in a dark theme, and is replaced by the
    /// application's GraphicHighlightStrokeColor resource when that resource exists.
    /// </summary>
    private void PopulateAvailableColors()
    {
      bool isDarkTheme = ColorThemeManager.Current.IsDarkTheme;
      SolidColorBrush strokeColor = Brushes.DarkBlue;
      if (isDarkTheme)
      {
        strokeColor = Brushes.White;
      }
      Application app = Application.Current;
      // The resource is cast directly to a Color, so the stored value must be a Color for the
      // override to work.
      if (app != null && app.Resources.Contains("GraphicHighlightStrokeColor".NlsNeutral()))
      {
        strokeColor = new SolidColorBrush((System.Windows.Media.Color)app.Resources["GraphicHighlightStrokeColor".NlsNeutral()]);
      }
      // Orders definitions by the foreground color's sort number, so the toolbar lists colors in
      // that order rather than in project order.
      var colorDefinitions = Session.Project.ColorDefinitions.OrderBy(cd => cd.ForgroundColorValue.ColorSortNumber).ToList();

      var toolbarItems = new List<ToolbarColorListBoxItem>();

      foreach (var definition in colorDefinitions)
      {
        toolbarItems.Add(ToolbarColorListBoxItem.Create(definition, strokeColor));
      }

      // Assigns a new list instead of changing the existing one, so the property's value itself
      // changes.
      AvailableColorsItems = toolbarItems;
      // StrokeColor starts from the theme or resource stroke, and TagColorDefinitionChanged later
      // overwrites it with a definition's foreground.
      StrokeColor = strokeColor.Color;
    }
    public Color StrokeColor
    {
      get => (Color)GetValue(StrokeColorProperty);
      set => SetValue(StrokeColorProperty, value);
    }
    protected override bool CheckGroupForRename(TagGroupViewModel model)
    {
      // Only view models whose entity is a TagGroup can be renamed; a null model is rejected.
      if (model == null)
        return false;
      return model.Entity is TagGroup;
    }

    protected override void OnSelectedGroupsChanged(IReadOnlyList<TagGroupViewModel> oldValue, IReadOnlyList<TagGroupViewModel> newValue)
    {
      base.OnSelectedGroupsChanged(oldValue, newValue);
      // Unwraps both old and new view models to their models before updating group change events,
      // so both lists must be non-null.
      SetGroupChangedEvents(oldValue.Select(m => m.Model).ToArray(), newValue.Select(m => m.Model).ToArray());
    }

    /// <summary>
    /// True when at least one selected item is a TagViewModel; the extra list projections do not
    /// change the count.
    /// </summary>
    protected override bool CanCreateGroupFromSelected => SelectedItems.OfType<TagViewModel>().ToList().Select(tvm => tvm.Tag).ToList().Count > 0;
    /// <summary>
    /// Creating a smart group from selected groups is always allowed here, whatever the selection.
    /// </summary>
    protected override bool CanCreateSmartGroupFromSelectedGroups => true;

    public ObserverCommand EditSmartCodeCommand
    {
      get => (ObserverCommand)GetValue(EditSmartCodeCommandProperty);
      set => SetValue(EditSmartCodeCommandProperty, value);
    }

    private void EditSmartCodeCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
      // Enabled only for exactly one selected item, and only when it is a TagViewModel whose tag
      // is smart.
      e.CanExecute = SelectedItems.Count == 1
        && SelectedItems.First() is TagViewModel { Tag.IsSmart: true };

      // Evaluating CanExecute also updates SmartCodesSelected, so that property follows the latest
      // evaluation of this command.
      SmartCodesSelected = e.CanExecute;
    }

    public bool SmartCodesSelected
    {
      get => (bool)GetValue(SmartCodesSelectedProperty);
      set => SetValue(SmartCodesSelectedProperty, value);
    }

    private void EditSmartCodeCommand_Execute(object sender, ExecuteEventArgs e)
    {
      if (SelectedItems.Count != 1)
        return;

      // Rechecks the single smart-tag rule and captures the tag through the property pattern
      // before opening the editor.
      if (SelectedItems.First() is TagViewModel
        { Tag: Tag { IsSmart: true } tag } )
      {
        InteractionService.EditSmartTag(tag);
      }
    }
  }
}
