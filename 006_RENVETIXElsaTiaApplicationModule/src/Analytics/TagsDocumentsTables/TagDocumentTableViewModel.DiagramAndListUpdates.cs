using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using DocumentViewModel = RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel.DocumentViewModel;
using TagGroupViewModel = RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel;
using DocumentGroupViewModel = RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel.DocumentGroupViewModel;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Controls;
using Cell = RENVETIX.ElsaTia.UI.Controls.Diagrams.EntityTableModel.Cell;
using RENVETIX.ElsaTia.UI.ViewModels;
using Brushes = System.Windows.Media.Brushes;
using static RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables.TagsDocumentsCalculation;
using RENVETIX.ElsaTia.Common.ExcelExport;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
public partial class TagDocumentTableViewModel : TableViewModelBase
{
#region DiagramViewModel change

/// <summary>
/// The PropertyChanged event handler of the diagram viewmodel.
/// As soon as the user changes the selection in the diagram, this method is fired
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
protected override void DiagramViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
{
    if (e.PropertyName == nameof(DiagramViewModel.SelectedLinks))
    {
        LinkViewModel selectedLink = DiagramViewModel.SelectedLinks.FirstOrDefault(); // we show only the first selected links quotations. There could be many others but it doesn't make sense to ask the user for which one she wants to see the quotations? - or should we?
        if (selectedLink != null)
        {
            // Quotations are shown only when both ends of the link have an entity. Otherwise the
            // selection is cleared instead of being left half set.
            Entity linkSource = selectedLink.Source.Entity;
            Entity linkTarget = selectedLink.Target.Entity;
            if (linkSource != null && linkTarget != null)
                {
                UiLayer.SetSelection(linkSource,linkTarget);
                UpdateQuotationList();
                }
            else
                UiLayer.ClearSelection();
        }
        else
            UiLayer.ClearSelection();
    }

    // Node selection is handled separately from link selection. It first clears the table cell and
    // the UI layer selection, then shows quotations for the single node entity, so an older cell
    // or link choice cannot stay active beside it.
    if (e.PropertyName == nameof(DiagramViewModel.SelectedNodes))
    {
        // important!: selecting a node in the diagram and NOT the table resets the table selection. This is to prevent that a selected cell in the table always overrides a node selection later done in the Sankey. This means we have to ALWAYS fully reset the table selection in that case! - otherwise it wouldn't look right in the UI: Only one of both options can have active selections at the same time!
        SelectedCellValue = null; // this sets the cell selection to zero and resets also the selection highlights in the diagram

        UiLayer.ClearSelection();

        EntityNodeViewModel selectedNode = DiagramViewModel.SelectedNodes.FirstOrDefault(); // we show only the first selected nodes quotations. There could be many others but it doesn't make sense to ask the user for which one she wants to see the quotations? - or should we?
        if (selectedNode != null)
        {
            // The header is set only after SelectedCellValue was cleared above. Clearing the cell
            // afterwards could reset the header again.
            SelectedHeader = new HeaderViewModel(selectedNode.Entity);
            UpdateQuotationList(selectedNode.Entity);

            ResultListViewModel.SetCaption(selectedNode.Entity);
        }
    }

    // This is matched by string, not nameof, so renaming that property on the diagram view model
    // silently breaks link colouring.
    if (e.PropertyName == "LinkColoringMode")
    {
        SetLinkolorProperties();
    }
}

/// <summary>
/// Clear selection in the diagram, when the user clicks on the diagram outside any block or link 
/// </summary>
protected override void DiagramViewModel_OnEmptyAreaClicked()
{
    // The header and cell are reset before the base class clears the diagram. This way no table
    // selection is left to highlight again.
    SelectedHeader = null;
    SelectedCellValue = null;
    base.DiagramViewModel_OnEmptyAreaClicked();
}
#endregion

        protected override void SetTableSelection(Cell cell)
        {
            base.SetTableSelection(cell);
            // A null cell clears the quotation list. A cell missing a row or column entity leaves
            // the list as it was.
            if (cell != null)
            {
                Entity cellEntityRow = cell.RowEntity;
                Entity cellEntityColumn = cell.ColumnEntity;
                if (cellEntityRow != null && cellEntityColumn != null)
                {
                    UiLayer.SetSelection(cellEntityRow, cellEntityColumn);
                    UpdateQuotationList();
                }
            }
            else
            {
                ClearSelection();
            }
        }

    /// <summary>
    /// The list is emptied and the empty state is shown together, so the quotation area never looks
    /// blank without the empty-state hint.
    /// </summary>
    public void ClearSelection()
    {
        ResultListViewModel.ContextList = Array.Empty<LocationContext>();
        IsQuotationEmptyStateVisible = true;
    }
    private void UpdateColors(ColorChannel colorChannel)
    {
        // There is nothing to recolour before the first calculation has produced Results.
        if (Results == null)
            return;

        // Results is a DataTable. Only cells of type TagDocumentTableCellViewModel are recoloured,
        // and any other column value is skipped.
        foreach (DataRow row in Results.Rows)
        {
            foreach (object cellValue in row.ItemArray)
                if (cellValue is TagDocumentTableCellViewModel cell)
                {
                    cell.ColorChannel = colorChannel;
                    cell.UpdateColors();
                }
        }
    }

    private void UpdateAllTagViewModelsWorker()
    {
        IReadOnlyModelSet<Tag> tags = Session.Project.Tags;

        IEnumerable<Tag> allTags = AllTagViewModels.Select(m => m.Tag);
            // Only the difference is applied. Existing view models are kept, with their check
            // state, instead of being recreated. For example, project tags {A,B,C} and view models
            // for {A,B,D} remove D and add C.
            IEnumerable<Tag> remove = allTags.Except(tags); // remove viewmodels no more existing
        IEnumerable<Tag> add = tags.Except(allTags); // add viewmodels not yet existing

            AllTagViewModels.RemoveWhere(each => remove.Contains(each.Tag));
        AllTagViewModels.UnionWith(CreateTagViewModels(add));
    }

    private void UpdateAllTagGroupViewModelsWorker()
    {
        ISet<TagGroup> groups = Session.Project.TagGroups;

        IEnumerable<TagGroup> allGroups = AllTagGroupViewModels.Select(m => m.Group);
            // Only the difference is applied. View models of groups still in the project are kept
            // unchanged.
            IEnumerable<TagGroup> remove = allGroups.Except(groups); // remove viewmodels no more existing
        IEnumerable<TagGroup> add = groups.Except(allGroups); // add viewmodels not yet existing

            AllTagGroupViewModels.RemoveWhere(each => remove.Contains(each.Group));
        AllTagGroupViewModels.UnionWith(CreateTagGroupViewModels(add));
    }

    private void UpdateAllDocumentViewModelsWorker()
    {
        IReadOnlyModelSet<Document> documents = Session.Project.Documents;

        IEnumerable<Document> allDocuments = AllDocumentViewModels.Select(m => m.Document);
            // Only the difference is applied. View models of documents still in the project are
            // kept unchanged.
            IEnumerable<Document> remove = allDocuments.Except(documents); // remove viewmodels no more existing
        IEnumerable<Document> add = documents.Except(allDocuments); // add viewmodels not yet existing

            AllDocumentViewModels.RemoveWhere(each => remove.Contains(each.Document));
        AllDocumentViewModels.UnionWith(CreateDocumentViewModels(add));
    }

    private void UpdateAllDocumentGroupViewModelsWorker()
    {
        ISet<DocumentGroup> groups = Session.Project.DocumentGroups;

        IEnumerable<DocumentGroup> allGroups = AllDocumentGroupViewModels.Select(m => m.Group);
            // Only the difference is applied. View models of groups still in the project are kept
            // unchanged.
            IEnumerable<DocumentGroup> remove = allGroups.Except(groups); // remove viewmodels no more existing
        IEnumerable<DocumentGroup> add = groups.Except(allGroups); // add viewmodels not yet existing

            AllDocumentGroupViewModels.RemoveWhere(each => remove.Contains(each.Group));
        AllDocumentGroupViewModels.UnionWith(CreateDocumentGroupViewModels(add));
    }

    /// <summary>
    /// Creates the VMs for all tags contained in the class table plus the tags itself plus sets the initial selections
    /// </summary>
    private void UpdateTagListViewModelsWorker()
    {
        // Predicate<T> is contravariant, so the object predicate can be used as a TagViewModel
        // predicate. A null predicate means no filter is active, and every view model is listed.
        Predicate<TagViewModel> predicate = (Predicate<object>)TagFilterViewModel.GetPredicateForType(typeof(TagViewModel));

        if (predicate == null)
            TagModels = new ObservableCollection<TagViewModel>(AllTagViewModels);
        else
            TagModels = new ObservableCollection<TagViewModel>(AllTagViewModels.Where(each => predicate(each)));

        // Dropping the cached view makes the TagListView getter rebuild it over the new TagModels
        // collection. The notification then makes the binding read it again.
        _tagListView = null;
        OnPropertyChanged(nameof(TagListView));
    }

    /// <summary>
    /// Creates the VMs for all documents contained in the class table plus the documents itself plus sets the initial selections
    /// </summary>
    private void UpdateDocumentListViewModelsWorker()
    {
        // Same contravariant cast as for tags. A null predicate keeps all documents.
        Predicate<DocumentViewModel> predicate = (Predicate<object>)DocumentFilterViewModel.GetGloableFilterPredicateForType(typeof(DocumentViewModel));

        if (predicate == null)
            DocumentModels = new ObservableCollection<DocumentViewModel>(AllDocumentViewModels);
        else
            DocumentModels = new ObservableCollection<DocumentViewModel>(AllDocumentViewModels.Where(each => predicate(each)));

        // The composite list is disposed before the reference is dropped, so it releases what it
        // holds. The view cache is reset so DocumentListView is rebuilt over the new
        // DocumentModels.
        _compositeDocumentList?.Dispose();
        _compositeDocumentList = null;
        _documentListView = null;
        OnPropertyChanged(nameof(DocumentListView));
    }

    private void UpdateTagGroupListViewModelsWorker()
    {
        // Group lists are not filtered, so every group view model is shown.
        TagGroupModels = new ObservableCollection<TagGroupViewModel>(AllTagGroupViewModels);
    }

    private void UpdateDocumentGroupListViewModelsWorker()
    {
        // Group lists are not filtered, so every document group view model is shown.
        DocumentGroupModels = new ObservableCollection<DocumentGroupViewModel>(AllDocumentGroupViewModels);
    }

    private void UpdateCurrentDocumentGroupParameters()
    {
        DocumentGroup[] groups = DocumentGroupModels
            .Where(vm=>vm.IsChecked)
            .Select(vm=>vm.Group).ToArray();

        // The old parameters are unhooked before being replaced by a clone. Otherwise their change
        // events would still reach this view model after they stop being current.
        UnregisterParameterEvents(CurrentParameters);

        // New parameters are necessary, since one cannot manipulate the select criteria of the result object once calculated.
        CurrentParameters = (Parameters)CurrentParameters.Clone();
        CurrentParameters.DocumentGroups = groups;

        // Only the fresh clone is hooked up, so exactly one parameter object raises events here at
        // any time.
        RegisterParameterEvents(CurrentParameters);
    }

    private void UpdateCurrentTagParameters()
    {
        Tag[] tags = TagModels
                     .Where(vm => vm.IsChecked)
                     .Select(vm => vm.Tag).ToArray();
        // Without a folder cache the parameters get an empty array, never null. So a missing cache
        // means no folders are selected.
        Folder[] folders = _folderCache?.FolderViewModels
                           .Where(fvm => fvm.IsChecked)
                           .Select(fvm => fvm.Folder).ToArray() ?? Array.Empty<Folder>();

        // Unhook, clone, assign, re-hook. Keep this order so the handlers always track
        // CurrentParameters.
        UnregisterParameterEvents(CurrentParameters);

        // New parameters are necessary, since one cannot manipulate the select criteria of the result object once calculated.
        CurrentParameters = (Parameters)CurrentParameters.Clone();
        CurrentParameters.Tags = tags;
        CurrentParameters.TagFolders = folders;

        RegisterParameterEvents(CurrentParameters);
    }

    private void UpdateCurrentTagGroupParameters()
    {
        TagGroup[] groups = TagGroupModels
            .Where(vm=>vm.IsChecked)
            .Select(vm=>vm.Group).ToArray();

        // Unhook, clone, assign, re-hook, in the same order as the other parameter updates.
        UnregisterParameterEvents(CurrentParameters);

        // New parameters are necessary, since one cannot manipulate the select criteria of the result object once calculated.
        CurrentParameters = (Parameters)CurrentParameters.Clone();
        CurrentParameters.TagGroups = groups;

        RegisterParameterEvents(CurrentParameters);
    }

    private void UpdateCurrentDocumentParameters()
    {
        Document[] documents = DocumentModels
            .Where(vm=>vm.IsChecked)
            .Select(vm=>vm.Document).ToArray();

        // Without a document folder cache the parameters get an empty array, never null.
        Folder[] folders = _documentFolderCache?.FolderViewModels
                           .Where(fvm => fvm.IsChecked)
                           .Select(fvm => fvm.Folder).ToArray() ?? Array.Empty<Folder>();

        // Unhook, clone, assign, re-hook, in the same order as the other parameter updates.
        UnregisterParameterEvents(CurrentParameters);

        // New parameters are necessary, since one cannot manipulate the select criteria of the result object once calculated.
        CurrentParameters = (Parameters)CurrentParameters.Clone();
        CurrentParameters.Documents = documents;
        CurrentParameters.DocumentFolders = folders;

        RegisterParameterEvents(CurrentParameters);
    }

    private void UpdateResultsWorker()
    {
        // The calculation reruns only when a refresh is pending and updates are not suspended.
        // Otherwise the call does nothing.
        if (RefreshCount > 0 && !IsUpdateSupended)
        {
            Refresh();     
        }
    }

    protected override void UpdateDiagram()
    {
        if (CurrentCalculation is not null)
        {
            // Both builders run when either view is visible. Each builder checks its own
            // visibility, so only the visible one is rebuilt.
            if (IsSankeyVisible || IsBarChartVisible)
            {
                UpdateSankey();
                UpdateBarChart();
            }
        }
    }

    protected override void UpdateBarChart()
        
    {
        base.UpdateBarChart();

        if (CurrentCalculation != null && IsBarChartVisible)
        {
            // CodesAsRows sets the orientation, so the chart axes follow the table layout.
            TableChartModel = CurrentCalculation.BuildChartModel(CodesAsRows);

            // The selection is applied again because the chart model was just replaced.
            UpdateChartSelection();
        }
    }

    protected override void UpdateSankey()
    {
        base.UpdateSankey();

        if (CurrentCalculation != null && IsSankeyVisible)
        {
            // Release the last diagram first - because otherwise it would be locked in "animation state" because of the following update of the diagram
            // - it would be different, if we had given the diagram time to calm down - which we unfortunately we cannot control as we are not informed - 
            // that is why we reset the Diagram just in advance ...
            DiagramViewModel.Diagram = null; // clear the old selection
            DiagramViewModel.Diagram = CurrentCalculation.BuildResultDiagram(CodesAsRows); // new/current selection

            // The diagram was replaced, so the current table or node selection has to be
            // highlighted again.
            UpdateDiagramSelection();
        }
    }
    

    /// <summary>
    /// All five empty-state flags are set once so the UI matches the lists it starts with.
    /// </summary>
    private void InitializeEmptyStates()
    {
        UpdateEmptyStates(typeof(Tag));
        UpdateEmptyStates(typeof(Document));
        UpdateEmptyStates(typeof(DocumentGroup));
        UpdateEmptyStates(typeof(TagGroup));
            UpdateEmptyStates(typeof(Quotation));
        }

    /// <summary>
    /// Each type toggles only its own flag. Any other type changes nothing.
    /// </summary>
    private void UpdateEmptyStates(Type type)
    {
        if (type == typeof(DocumentGroup))
        {
            if (DocumentGroupModels.Count == 0)
            {
                IsDocumentGroupsEmptyStatesVisible = true;
            }
            else
            {
                IsDocumentGroupsEmptyStatesVisible = false;
            }
        }

        if (type == typeof(Document))
        {
            if (DocumentModels.Count == 0)
            {
                IsDocumentEmptyStatesVisible = true;
            }
            else
            {
                IsDocumentEmptyStatesVisible = false;
            }
        }

        if (type == typeof(Tag))
        {
            if (TagModels.Count == 0)
            {
                IsCodesEmptyStateVisible = true;
            }
            else
            {
                IsCodesEmptyStateVisible = false;
            }
        }

        if (type == typeof(TagGroup))
        {
            if (TagGroupModels.Count == 0)
            {
                IsCodesGroupEmptyStatesVisible = true;
            }
            else
            {
                IsCodesGroupEmptyStatesVisible = false;
            }
        }

        if (type == typeof(Quotation))
        {
            // A null quotation list counts as empty, the same as a list with no items.
            if (Quotations == null || Quotations.Count == 0)
            {
                IsQuotationEmptyStateVisible = true;
            }
            else
            {
                IsQuotationEmptyStateVisible = false;
            }
        }
    }
    }

}
