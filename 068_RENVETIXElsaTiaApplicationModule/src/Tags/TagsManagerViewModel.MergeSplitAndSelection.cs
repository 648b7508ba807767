using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;

using RENVETIX.ElsaTia.UI;
using ApplicationModules.Common.Dialogs;
using ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using Model.BusinessModel.Coding;
using Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using Model.CoreModel;
using Model.CoreModel.Folders;
using Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls;
using UI.Controls.Lists;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using UI.ViewModels;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;


public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, TagGroupViewModel>
{
    private void CreateSmartCodeSnapshot_Execute(object sender, ExecuteEventArgs e)
    {
        if (!IsSessionValid()) return;
        // Only a smart code can be snapshotted; anything else or an empty selection returns
        // without work.
        if ((SelectedItem as TagViewModel)?.Tag is not { } selectedTag || !selectedTag.IsSmart) return;

        InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__Create_Smart_Code_Snapshot.UiString(),
            wu =>
            {
                var action = new CreateSmartCodeSnapshotAction(Session, selectedTag);
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Ok;
            });
    }

    private void CreateSmartCodeSnapshot_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // A multiple selection disables the snapshot even if the first item is a smart code.
        e.CanExecute = SelectedItems.Count == 1 && SelectedItem is TagViewModel { Tag.IsSmart: true };
    }

    public ObserverCommand SplitCodeCommand
    {
        get => (ObserverCommand)GetValue(SplitCodeCommandProperty);
        set => SetValue(SplitCodeCommandProperty, value);
    }

    public bool AllowCodeSplit
    {
        get => (bool)GetValue(AllowCodeSplitProperty);
        set => SetValue(AllowCodeSplitProperty, value);
    }

    /// <summary>
    /// Initiates a code splitting process based on the selected item.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The event data associated with the ObserverCommand. Execute event.</param>
    private void SplitCode_Execute(object sender, ExecuteEventArgs e)
    {
        if (!IsSessionValid()) return;
        if (SingleSelectedItem == null) return;
        // CodeCanBeSplit is checked again here because Execute can run without a fresh CanExecute.
        if (SingleSelectedItem is TagsManagerTagViewModel { Tag: { } tag } && CodeCanBeSplit(tag))
        {
            InteractionService.SplitCode(tag);
        }

    }

    /// <summary>
    /// CanExecute changed event handler for <see cref="SplitCodeCommand"/>.
    /// </summary>
    /// <param name="sender"><see cref="ObserverCommand.CanExecute"/>.</param>
    /// <param name="e">(<see cref="CanExecuteEventArgs"/>) (<see cref="CanExecuteEventArgs.CanExecute"/>) Determines if the current item can be split.</param>
    private void SplitCode_CanExecute(object sender, CanExecuteEventArgs e)
    {
        AllowCodeSplit = e.CanExecute = CodeCanBeSplit((SingleSelectedItem as TagsManagerTagViewModel)?.Tag);
    }

    /// <summary>
    /// Determines whether a specific code can be split based on its type.
    /// </summary>
    /// <param name="tag">The <see cref="Tag"/> to evaluate for the split operation.</param>
    /// <returns>Returns true if the code can be split, false otherwise.</returns>
    /// <remarks>This method checks if the <see cref="Tag"/> is not smart and its <see cref="Tag.EffectiveType"/> is either <see cref="EffectiveType.Code"/> or <see cref="EffectiveType.WordPatternCode"/>.</remarks>
    private bool CodeCanBeSplit(Tag? tag)
    {
        if (tag == null) return false;
        if (tag.IsSmart) return false;
        // Smart codes and types other than Code or WordPatternCode cannot be split.
        return tag.EffectiveType == EffectiveType.Code || tag.EffectiveType == EffectiveType.WordPatternCode;
    }

    /// <summary>
    /// Represents a command that triggers the conversion to a code category.
    /// </summary>
    public ObserverCommand ConvertToCodeCategoryCommand
    {
        get => (ObserverCommand)GetValue(ConvertToCodeCategoryCommandProperty);
        set => SetValue(ConvertToCodeCategoryCommandProperty, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the ability to convert to a category is allowed.
    /// </summary>
    public bool AllowConvertToCodeCategory
    {
        get => (bool)GetValue(AllowConvertToCodeCategoryProperty);
        set => SetValue(AllowConvertToCodeCategoryProperty, value);
    }

    private void ConvertToCodeCategory_CanExecute(object sender, CanExecuteEventArgs e)
    {
        AllowConvertToCodeCategory = e.CanExecute = CodeCanBeConverted((SingleSelectedItem as TagsManagerTagViewModel)?.Tag);
    }


    /// <summary>
    /// Executes the command to convert the selected item to a code category.
    /// The method checks if the current item can be converted and then executes the conversion.
    /// </summary>
    private void ConvertToCodeCategory_Execute(object sender, ExecuteEventArgs e)
    {
        if (!IsSessionValid()) return;
        if (SingleSelectedItem == null) return;

        if (SingleSelectedItem is TagsManagerTagViewModel { Tag: { } tag } && CodeCanBeConverted(tag))
        {
            InteractionService.ConvertToCodeCategory(tag);
        }
    }

    /// <summary>
    /// Determines whether a specific code can be converted based on its type.
    /// </summary>
    /// <param name="tag">The tag.</param>
    /// <returns>True, if the code can be converted.</returns>
    private bool CodeCanBeConverted(Tag? tag)
    {
        if (tag == null) return false;
        if (tag.IsSmart) return false;
        // Conversion is narrower than splitting: word-pattern codes are split but not converted.
        return tag.EffectiveType == EffectiveType.Code;
    }

    /// <summary>
    /// Represents a command in the <see cref="TagsManagerViewModel"/> class that triggers the merge operation for codes.
    /// </summary>
    public ObserverCommand MergeCodesCommand
    {
        get => (ObserverCommand)GetValue(MergeCodesCommandProperty);
        set => SetValue(MergeCodesCommandProperty, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether merging of codes is allowed.
    /// </summary>
    /// <value><see langword="true"/> if it's allowed to merge codes; otherwise, <see langword="false"/>.</value>
    /// <remarks>The new value must be set at least once by <see cref="MergeCodes_CanExecute"/>.</remarks>
    public bool AllowMergingCodes
    {
        get => (bool)GetValue(AllowMergingCodesProperty);
        set => SetValue(AllowMergingCodesProperty, value);
    }

    /// <summary>
    /// Checks if the merge operation can be executed based on the selected tags..
    /// </summary>
    private void MergeCodes_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Any smart code in the selection disables merging, even when enough plain codes are
        // selected as well.
        if (SelectedSmartTags().Count() > 0)
        {
            e.CanExecute = false;
        }
        else
        {
            // Merging needs at least two mergeable codes: one target and one source.
            e.CanExecute = SelectMergeCodeTargetDialog.DetermineMergableTags(SelectedTags).Count() > 1;
        }

        // AllowMergingCodes mirrors the last CanExecute result so bindings can follow it.
        AllowMergingCodes = e.CanExecute;
    }

    /// <summary>
    /// Executes the merge operation for tags.
    /// Shows a confirmation dialog for the merge operation.
    /// </summary>
    private void MergeCodes_Execute(object sender, ExecuteEventArgs e)
    {
        if (!IsSessionValid()) return;

        // Ordering by name fixes the order the codes are offered in the target dialog.
        var selectedTags = SelectMergeCodeTargetDialog.DetermineMergableTags(SelectedTags).OrderBy(t => t.Name).ToList();

        var mergeParameters = InteractionService.PromtMergeTarget(selectedTags);
        if (mergeParameters == null) return; // Dialog was cancelled

        // The chosen target is removed from the sources, so a code is never merged into itself.
        selectedTags.Remove(mergeParameters.SelectedTag);

        // If the target was the only mergeable code there is nothing left to merge.
        if (!selectedTags.Any()) return;

        var action = new MergeCodesAction(Session, mergeParameters, selectedTags);
        if (!action.IsValid())
        {
            ShowValidationErrors(action.GetValidationResults());
            return;
        }

        InteractionService.UiService.ExecuteWork(false, UiStrings.Global__Merge_Codes.UiString(),
            workUnit =>
            {
                action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Ok;
            });
    }

    /// <summary>
    /// Tells the user why codes cannot be merged: smart codes depend on them. With one error the
    /// message names that smart code and that code; with several, each name list is deduplicated
    /// and joined one name per line. Errors of any other type are left out.
    /// </summary>
    private void ShowValidationErrors(IEnumerable<RENVETIX.ElsaTia.Model.BusinessModel.ValidationResult> results)
    {
        UiString text = UiString.Null;

        if (results.Count() == 1)
        {
            if (results.First() is TagUsedInQueryError result)
            {
                text = UiStrings.TagContextMenu__The_smart_code_〳0〵_depends_on_the_code_〳1〵.UiString();
                text = string.Format(text, result.SuperCodeName, result.CodeName).UiString();
            }
        }
        else
        {
            var supers = new List<string>();
            var subs = new List<string>();

            foreach (var result in results)
            {
                if (result is TagUsedInQueryError r)
                {
                    if (!supers.Contains(r.SuperCodeName))
                        supers.Add(r.SuperCodeName);

                    if (!subs.Contains(r.CodeName))
                        subs.Add(r.CodeName);
                }
            }

            string superCodeList = string.Join(Environment.NewLine, supers);
            string codeList = string.Join(Environment.NewLine, subs);
            text = UiStrings.TagContextMenu__The_smart_codes_〳0〵_depend_on_the_code_〳1〵.UiString();
            text = string.Format(text, superCodeList, codeList).UiString();
        }

        InteractionService.UiService.Inform(text, UiStrings.Global__Merge_Conflict_Detected.UiString());
    }

    /// <summary>
    /// Gets or sets the command used for merging codings.
    /// </summary>
    public ObserverCommand MergeCodingsCommand
    {
        get => (ObserverCommand)GetValue(MergeCodingsCommandProperty);
        set => SetValue(MergeCodingsCommandProperty, value);
    }

    /// <summary>
    /// Occurs when the user attempts to merge codings (e.g. via the command in the context menu).
    /// </summary>
    private void MergeCodings_CanEcecute(object sender, CanExecuteEventArgs e)
    {
        e.CanExecute = HasDuplicateCodings();
    }

    /// <summary>
    /// Executes the command to merge codings.
    /// The method creates an instance of the MergeCodingsAction class and executes it using the InteractionService.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The event data containing information about the command execution.</param>
    private void MergeCodings_Execute(object sender, ExecuteEventArgs e)
    {
        var action = new MergeCodingsAction(Session);
        InteractionService.UiService.ExecuteWork(false, UiStrings.Global__Merge_Codings.UiString(), workUnit =>
        {
            action.Execute(workUnit);
            return WorkUnit.WorkOutcome.Ok;
        });
    }

    /// <summary>
    /// Determines whether the current project has any duplicate codings.
    /// </summary>
    private bool HasDuplicateCodings()
    {
        if (!IsSessionValid()) return false;
        foreach (var tag in Session.Project.Tags)
        {
            // A coding counts as duplicate when one code links to the same quotation ID more than
            // once; links with no target or to other entity types are ignored.
            var duplicateQuotations = tag.OutgoingLinks
                .Where(l => l.Target is not null && l.TargetType == EntityType.Quotation)
                .Select(l => l.Target)
                .OfType<Quotation>()
                .GroupBy(q => q.Id)
                .Any(g => g.Count() > 1);

            // The scan stops at the first code with a duplicate, so the cost is only paid in full
            // when there are none.
            if (duplicateQuotations)
                return true;
        }

        return false;
    }

    public PropertyObserverCommand AnalyzeRedundantCodingsCommand { get; private set; }

    private void AnalyzeRedundantCodingsCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // The analyzer is off for projects flagged with calculated smart codes; with no session or
        // project the command stays enabled.
        e.CanExecute = !(Session?.Project?.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.CalculatedSmartCodes) ?? false);
    }

    private void AnalyzeRedundantCodingsCommand_Execute(object sender, ExecuteEventArgs e)
    {
        InteractionService.OpenRedundantCodingsAnalyzer();
    }

    private IEnumerable<Tag> SelectedSmartTags()
    {
        return SelectedTags.Where(t => t.IsSmart);
    }

    public override void CreateTextSearchConfiguration()
    {
        TextSearchConfiguration = new TextSearchConfiguration();
        // The search covers code names only, not content, and matches only codings.
        TextSearchConfiguration.Tags = true;
        TextSearchConfiguration.SearchContent = false;
        TextSearchConfiguration.Classification = EntityTypeClassification.CodingsOnly;
    }

    #region Calculate max grounding
    protected override void View_ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        base.View_ItemCollectionChanged(sender, e);
        UpdateItemSortSubscriptions(e);
        // The maximum is recomputed after every collection change so it tracks items added,
        // removed or filtered out.
        Dispatcher.Invoke(CalcualteMaxGrounding);
    }

    private void UpdateItemSortSubscriptions(NotifyCollectionChangedEventArgs e)
    {
        // A Reset carries no old or new items, so every subscription is dropped and rebuilt from
        // the current view.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            ResubscribeAllItemsForSort();
            return;
        }

        if (e.OldItems != null)
        {
            foreach (var item in e.OldItems.OfType<INotifyPropertyChanged>())
            {
                UnsubscribeItemForSort(item);
            }
        }

        if (e.NewItems != null)
        {
            foreach (var item in e.NewItems.OfType<INotifyPropertyChanged>())
            {
                SubscribeItemForSort(item);
            }
        }
    }

    private void SubscribeItemForSort(INotifyPropertyChanged? item)
    {
        // The set makes subscribing idempotent, so an item reported twice gets only one handler
        // and one list refresh per change.
        if (item == null || !_sortSubscribedItems.Add(item)) return;
        item.PropertyChanged += OnItemSortPropertyChanged;
    }

    private void UnsubscribeItemForSort(INotifyPropertyChanged? item)
    {
        // Items never subscribed are not unsubscribed, keeping the set and the event handlers in
        // step.
        if (item == null || !_sortSubscribedItems.Remove(item)) return;
        item.PropertyChanged -= OnItemSortPropertyChanged;
    }

    private void ResubscribeAllItemsForSort()
    {
        // A copy is iterated because UnsubscribeItemForSort removes from the set being enumerated.
        foreach (var item in _sortSubscribedItems.ToList())
        {
            UnsubscribeItemForSort(item);
        }

        if (Items?.View == null) return;
        foreach (var item in Items.View.Cast<object>().OfType<INotifyPropertyChanged>())
        {
            SubscribeItemForSort(item);
        }
    }

    private void OnItemSortPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.PropertyName)) return;
        // Only the property the list is sorted by triggers a refresh; other property changes leave
        // the order as it is.
        if (e.PropertyName != InteractionService.ActiveSortPropertyName) return;
        // The refresh is queued at background priority rather than run inside the property change,
        // so it happens after the current change completes.
        Dispatcher.InvokeAsync(() =>
        {
            InteractionService?.RefreshList();
        }, System.Windows.Threading.DispatcherPriority.Background);
    }

    private void CalcualteMaxGrounding()
    {
        if (ItemsListMode == ListMode.Hierarchy)
        {
            // In hierarchy mode the filtered items are scanned when the view is a
            // HierarchicalListCollectionView, so the maximum covers only rows that pass the
            // filter; any other view is scanned as a whole. In other list modes
            // FilteredMaxGrounding is left unchanged.
            System.Collections.IEnumerable viewToUse = (System.Collections.IEnumerable?)(Items.View as HierarchicalListCollectionView)?.FilteredItems ?? Items.View;
            int maxValue = 0;
            foreach (var item in viewToUse)
            {
                if (item is TagsManagerTagViewModel itemVm)
                {
                    // Only code rows count; folders and other rows are skipped. With no code rows
                    // the maximum stays 0, e.g. groundings 3, 7 and 5 give 7.
                    maxValue = Math.Max(itemVm.Tag.Grounding, maxValue);
                }
            }

            FilteredMaxGrounding = maxValue;
        }
    }

    protected override void SetListMode(ListMode mode)
    {
        base.SetListMode(mode);
        CalcualteMaxGrounding();
    }
    #endregion

    #region Selection toggled by SelectedTreemapItemIDs property
    public IReadOnlyList<string> SelectedTreemapItemIDs
    {
        get => (IReadOnlyList<string>)GetValue(SelectedTreemapItemIDsProperty);
        set => SetValue(SelectedTreemapItemIDsProperty, value);
    }

    private static void SelectedTreemapItemIDsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var viewModel = (TagsManagerViewModel)d;

        var oldArray = (IReadOnlyList<string>)e.OldValue;
        var newArray = (IReadOnlyList<string>)e.NewValue;
        // Returning early when the arrays match stops the echo from OnSelectedItemsChanged from
        // resetting the selection it came from.
        if (!ViewModelUtilities.HasArrayChanged(oldArray, newArray))
        {
            return;
        }

        var tagsVmToSelect = new List<TagsManagerTagViewModel>();
        if (newArray != null)
        {
            foreach (var treemapItemId in newArray)
            {
                // Guid.Parse throws on an ID that is not a valid GUID, so every treemap ID must be
                // a GUID string.
                var TagID = Guid.Parse(treemapItemId);
                var TagItem = viewModel.GetAllItems().FirstOrDefault(item => item.Id == TagID) as Tag;
                // IDs with no matching tag are skipped, so a stale treemap ID drops out of the
                // selection rather than failing.
                if (TagItem != null)
                {
                    tagsVmToSelect.Add(viewModel.TagModelViewModelFactory.GetViewModel(TagItem));
                }
            }
        }

        if (viewModel.ChangeSelectedItems)
        {
            viewModel.SelectedItems = tagsVmToSelect.ToArray();
        }
    }

    protected override void OnSelectedItemsChanged(IReadOnlyList<TagsManagerTagViewModel> oldValue, IReadOnlyList<TagsManagerTagViewModel> newValue)
    {
        base.OnSelectedItemsChanged(oldValue, newValue);

        // Entries that are not entity view models become null IDs, so the array keeps the same
        // length and order as the selection.
        string[]? modelIDs = newValue?.Select(m => m is IEntityViewModel vm ? vm.Entity.Id.ToString() : null).ToArray();
        if (!ViewModelUtilities.HasArrayChanged(SelectedTreemapItemIDs, modelIDs))
        {
            return;
        }

        // ChangeSelectedItems is cleared while the IDs are pushed out, so the property-changed
        // handler does not write SelectedItems back and start a loop between selection and
        // treemap.
        ChangeSelectedItems = false;
        SelectedTreemapItemIDs = modelIDs;
        ChangeSelectedItems = true;
    }
    #endregion

    #region Double-click to select quotations
    public bool IsTreemapItemDoubleClicked
    {
        get => (bool)GetValue(IsTreemapItemDoubleClickedProperty);
        set => SetValue(IsTreemapItemDoubleClickedProperty, value);
    }

    private static void IsTreemapItemDoubleClickedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var viewModel = (TagsManagerViewModel)d;

        bool newValue = (bool)e.NewValue;

        // Only a change from false to true opens the quotations; resetting the flag to false does
        // nothing.
        if (!(bool)e.OldValue && newValue)
        {
            if (viewModel.SelectedItem is IEntityViewModel selectedItemVm)
            {
                viewModel.InteractionService.ShowQuotations(selectedItemVm.Entity);
            }
        }
    }
    #endregion

    public string ExportFilePath { get => (string)GetValue(ExportFilePathProperty); set => SetValue(ExportFilePathProperty, value); }

    public CompoundCommand WordCruncherCommand { get => (CompoundCommand)GetValue(WordCountCommandProperty); set => SetValue(WordCountCommandProperty, value); }

    private void WordCruncherCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        e.CanExecute = CheckTagsOrTagGroupsForTextualContent(false);
    }

    private void WordCruncherCommand_Execute(object sender, ExecuteEventArgs e)
    {
        if (!IsSessionValid()) return;

        ProcessTool((tags, groups, folders) =>
        {
            // Codes and folders are opened together as one entity list; groups are used only when
            // no codes or folders are selected, and the code list is the fallback.
            if (tags.Any() || folders.Any())
            {
                InteractionService.OpenWordCruncher(tags.Cast<Entity>().Concat(folders).ToList());
            }
            else if (groups.Any())
            {
                InteractionService.OpenWordCruncher(groups);
            }
            else
            {
                InteractionService.OpenWordCruncher(tags);
            }
        }, false);
    }

    /// <summary>
    /// Gets all selected tags from the current view.
    /// </summary>
    private IEnumerable<Tag> GetSelectedTags()
    {
        if (!IsSessionValid()) return Enumerable.Empty<Tag>();
        if (HasSelection())
        {
            return SelectedTags;
        }

        return Enumerable.Empty<Tag>();
    }

    private List<Tag> GetAllSelectedTags()
    {
        var tags = new List<Tag>();
        var folders = new List<Folder>();

        foreach (object item in SelectedItems.Concat<object>(SelectedFolders))
        {
            if (item is FolderViewModel folderVm)
            {
                folders.Add(folderVm.Folder);
                continue;
            }

            if (item is TagViewModel tagVm && tagVm.Tag != null)
            {
                tags.Add(tagVm.Tag);
            }
        }

        // Codes inside the selected folders are added after the directly selected codes, so a code
        // can appear twice if it was selected and is in a selected folder.
        tags.AddRange(FolderEntityHelper.CollectEntities<Tag>(folders));
        return tags;
    }

    private IEnumerable<Tag> GetTags()
    {
        // With no selection every code row in the view is returned, limited to the filtered rows
        // in hierarchy view.
        if (HasSelection())
        {   // at least some Tags are selected -> return them
            return SelectedTags;
        }
        else
        {   // no Tags are selected -> return all Tags from the Items
            System.Collections.IEnumerable viewToUse = (System.Collections.IEnumerable?)(Items.View as HierarchicalListCollectionView)?.FilteredItems ?? Items.View;
            return viewToUse.OfType<TagsManagerTagViewModel>().Select(vm => vm.Tag);
        }
    }

    internal TagsManagerTagViewModel GetTagModel(Entity entity)
    {
        if (entity is not Tag tag)
        {
            return null;
        }

        return TagModelViewModelFactory?.GetViewModel(tag);
    }

    internal FolderViewModel GetFolderModel(Folder folder)
    {
        return _folderCache?.GetFolderModel(folder);
    }
}
