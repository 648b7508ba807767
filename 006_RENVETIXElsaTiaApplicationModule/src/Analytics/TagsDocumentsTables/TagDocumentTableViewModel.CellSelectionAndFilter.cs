/*
 * Maps tags, tag groups and document groups to the document view models that hold their
 * quotations, and builds the tag-by-document result table through a TagsDocumentsCalculation. It
 * tracks a single selection, either a table cell or a header, and pushes it to the diagram, the
 * chart and the quotation list. Toggle commands write the orientation and counting mode both to
 * bound properties and to CurrentParameters before the table is rebuilt or refreshed. A
 * FilterViewModel narrows the cached entities to the quotations shown in the list, which also
 * feeds ResultListViewModel. Disposal unhooks project, filter and folder-cache events and then
 * saves settings.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using Cell = RENVETIX.ElsaTia.UI.Controls.Diagrams.EntityTableModel.Cell;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
    public partial class TagDocumentTableViewModel : TableViewModelBase
    {
        #region Init helper

        /// <summary>
        /// Collects the document view models whose documents hold at least one quotation of the
        /// given tags, in first-seen order and without duplicates. Each quotation's document is
        /// found by a linear scan of AllDocumentViewModels, and documents with no view model there
        /// are skipped. Example: if tags A and B both code document D, D appears once.
        /// </summary>
        List<DocumentViewModel> GetDocumentModels(List<TagViewModel> tagModels)
        {
            List<DocumentViewModel> documents = new List<DocumentViewModel>();
            foreach (TagViewModel tagModel in tagModels)
            {
                Tag tag = tagModel.Tag;
                if (tag != null)
                {
                    // The tag is read through its IQueryContext<Quotation> interface to reach its
                    // quotations.
                    IQueryContext<Quotation> tagQuotations = tag;
                    if (tagQuotations != null)
                    {
                        foreach (Quotation quotation in tagQuotations.AllQueryElements)
                        {
                            if (quotation.Document != null)
                            {
                                // This lookup and the Contains check are both linear, so the cost
                                // grows with quotations times documents.
                                DocumentViewModel doc = AllDocumentViewModels.FirstOrDefault(vm => vm.Document == quotation.Document);
                                if (doc != null && !documents.Contains(doc))
                                {
                                    documents.Add(doc);
                                }
                            }
                        }
                    }
                }
            }
            return documents;
        }

        /// <summary>
        /// Works like the tag overload but walks every entry of every tag group. A document coded
        /// by several members of one group is therefore still added only once.
        /// </summary>
        List<DocumentViewModel> GetDocumentModels(List<TagGroupViewModel> tagGroupModels)
        {
            List<DocumentViewModel> documents = new List<DocumentViewModel>();
            foreach (TagGroupViewModel tagGroupModel in tagGroupModels)
            {
                TagGroup tagGroup = tagGroupModel.Group;
                if (tagGroup != null)
                {
                    foreach (IQueryContext<Quotation> quotationQuery in tagGroup.AllEntries)
                    {
                        if (quotationQuery != null)
                        {
                            foreach (Quotation quotation in quotationQuery.AllQueryElements)
                            {
                                if (quotation.Document != null)
                                {
                                    DocumentViewModel doc = AllDocumentViewModels.FirstOrDefault(vm => vm.Document == quotation.Document);
                                    if (doc != null && !documents.Contains(doc))
                                    {
                                        documents.Add(doc);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return documents;
        }

        /// <summary>
        /// Keeps a group only when at least one of its documents has quotations on its active
        /// layer. The result comes from DocumentGroupModels, so it follows that list's order, and
        /// groups without a view model there are dropped.
        /// </summary>
        public List<DocumentGroupViewModel> GetDocumentGroupModels(List<DocumentGroup> allGroups)
        {
            List<DocumentGroup> groups = new List<DocumentGroup>();
            foreach (DocumentGroup documentGroup in allGroups)
            {
                // OfType drops entities that are not documents before the coded check runs.
                if (GetCodedDocuments(documentGroup.AllEntities.OfType<Document>().ToList()).Any())
                {
                    groups.Add(documentGroup);
                }
            }
            return DocumentGroupModels.Where(g => groups.Contains(g.Group)).ToList();
        }

        public List<TagViewModel> GetCodingTagModels()
        {
            // Models with a null tag, or with an EffectiveType other than Tag or CoderTag, are
            // excluded.
            return TagModels.Where(t => t.Tag != null && (t.Tag.EffectiveType == EffectiveType.Tag || t.Tag.EffectiveType == EffectiveType.CoderTag)).ToList();
        }

        #endregion

        #region Overrides table

        /// <summary>
        /// Rebuilds the table from scratch with a new calculation over CurrentParameters. The
        /// calculation uses the current totals flags, orientation and colour channel. After that
        /// the view is refreshed and command states are re-queried.
        /// </summary>
        void CreateCodeDocumentTable()
        {
            // When the result filter gives no predicate for quotations, an always-true predicate
            // counts every quotation instead of none.
            Predicate<Object> quotationFilter = ResultFilterViewModel.GetPredicateForType(typeof(Quotation)) ?? (t => true);
            CurrentCalculation = new TagsDocumentsCalculation(CurrentParameters, quotationFilter, Session);
            Results = CurrentCalculation.BuildResultTable(RowTotals, ColumnTotals, CodesAsRows, SelectedColorChannel);
            Refresh();
            // Commands that depend on the new result re-evaluate whether they can run.
            TriggerCanExecuteChanged();
        }
        #endregion

        #region Filtering

        /// <summary>
        /// Keeps, in input order, only the tags that have at least one quotation.
        /// </summary>
        static List<Tag> GetCodingTags(List<Tag> allTags)
        {
            List<Tag> list = new List<Tag>();
            foreach (Tag tag in allTags)
            {
                IQueryContext<Quotation> quotations = tag;
                if (quotations != null && quotations.AllQueryElements.Any())
                {
                    list.Add(tag);
                }
            }
            return list;
        }
        /// <summary>
        /// A document counts as coded when it has an active layer holding any quotation.
        /// </summary>
        static List<Document> GetCodedDocuments(List<Document> documents)
        {
            return documents
                .Where(d => d.ActiveLayer() != null && d.ActiveLayer().Quotations.Any())
                .ToList();
        }
        #endregion Filtering

        #region Cell value selection 

        #region Live bindings for selection



        /// <summary>
        /// The four selection lists are stored through GetValue/SetValue under their registered
        /// properties, so bindings see each assignment.
        /// </summary>
        public IReadOnlyList<DocumentViewModel> SelectedDocumentViewModels
        {
            get => (IReadOnlyList<DocumentViewModel>)GetValue(SelectedDocumentViewModelsProperty);
            set => SetValue(SelectedDocumentViewModelsProperty, value);
        }

        public IReadOnlyList<DocumentGroupViewModel> SelectedDocumentGroupViewModels
        {
            get => (IReadOnlyList<DocumentGroupViewModel>)GetValue(SelectedDocumentGroupsViewModelsProperty);
            set => SetValue(SelectedDocumentGroupsViewModelsProperty, value);
        }
        public IReadOnlyList<TagViewModel> SelectedTagViewModels
        {
            get => (IReadOnlyList<TagViewModel>)GetValue(SelectedTagViewModelsProperty);
            set => SetValue(SelectedTagViewModelsProperty, value);
        }
        public IReadOnlyList<TagGroupViewModel> SelectedTagsGroupViewModels
        {
            get => (IReadOnlyList<TagGroupViewModel>)GetValue(SelectedTagsGroupViewModelsProperty);
            set => SetValue(SelectedTagsGroupViewModelsProperty, value);
        }

        #endregion Live bindings for selection

        /// <summary>
        /// Set by CellValueSelected or SetCellValue and cleared by HeaderSelected. After either
        /// selection call, at most one of this and SelectedHeader is non-null.
        /// </summary>
        public TagDocumentTableCellViewModel SelectedCellValue { get; private set; }
      

        /// <summary>
        /// The header is cleared even when the cell is unchanged, but in that case nothing is
        /// updated or announced. A null cell clears the selection, and any other cell reloads the
        /// quotation list. In both cases the diagram and the chart follow the new cell.
        /// </summary>
        public void CellValueSelected(TagDocumentTableCellViewModel cellValue)
        {
            SelectedHeader = null;
            if (SelectedCellValue != cellValue)
            {
                SelectedCellValue = cellValue;
                if (SelectedCellValue == null)
                {
                    ClearSelection();
                }
                else
                {
                    UpdateQuotationList();
                }

                UpdateDiagramSelection();
                OnPropertyChanged(nameof(SelectedCellValue));
            }
        }

        /// <summary>
        /// Only assigns the value. It leaves SelectedHeader, the diagram, the chart and the
        /// quotation list alone and raises no PropertyChanged, unlike CellValueSelected.
        /// </summary>
        internal void SetCellValue(TagDocumentTableCellViewModel value)
        {
            SelectedCellValue = value;
        }

        /// <summary>
        /// A cell highlights its tag or group together with its document or group. With no cell,
        /// the header's entity is highlighted. With neither, both diagram selections are cleared.
        /// </summary>
        void UpdateDiagramSelection()
        {
            if (SelectedCellValue == null)
            {
                if (SelectedHeader == null)
                {
                    DiagramViewModel.UpdateSelection(null, null);
                }
                else
                {
                    DiagramViewModel.UpdateSelection(SelectedHeader.Entity);
                }
            }
            else
            {
                DiagramViewModel.UpdateSelection(SelectedCellValue.TagOrGroup, SelectedCellValue.DocumentOrGroup);
            }
            // The chart selection is derived after the diagram, from the same SelectedCellValue.
            UpdateChartSelection();
        }

        /// <summary>
        /// Does nothing when there is no chart. The argument order to GetCell follows the
        /// orientation. Example: with CodesAsRows false, the call is GetCell(document or group, tag
        /// or group).
        /// </summary>
        void UpdateChartSelection()
        {
            if (TableChartModel == null)
            {
                return;
            }

            if (SelectedCellValue != null)
            {
                if (CodesAsRows)
                {
                    SelectedChartModelCell = TableChartModel.GetCell(SelectedCellValue.TagOrGroup, SelectedCellValue.DocumentOrGroup);
                }
                else
                {
                    SelectedChartModelCell = TableChartModel.GetCell(SelectedCellValue.DocumentOrGroup, SelectedCellValue.TagOrGroup);
                }
            }
            else
            {
                SelectedChartModelCell = null;
            }
        }

        /// <summary>
        /// Returns the cell in Results whose DocumentOrGroup and TagOrGroup equal the given cell's
        /// under ==, or null when Results is null or nothing matches. The break leaves only the
        /// loop over one row's items, so later rows are still scanned and a later match replaces an
        /// earlier one. cellValue must be non-null whenever Results holds any cell.
        /// </summary>
        TagDocumentTableCellViewModel FindCellValue(TagDocumentTableCellViewModel cellValue)
        {
            TagDocumentTableCellViewModel result = null;
            if (Results != null)
            {
                foreach (DataRow row in Results.Rows)
                {
                    foreach (object rowItem in row.ItemArray)
                    {
                        TagDocumentTableCellViewModel currentCellValue = rowItem as TagDocumentTableCellViewModel;
                        if (currentCellValue != null && currentCellValue.DocumentOrGroup == cellValue.DocumentOrGroup && currentCellValue.TagOrGroup == cellValue.TagOrGroup)
                        {
                            result = currentCellValue;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        #endregion Cell value selection

        #region Table header selection 

        public HeaderViewModel SelectedHeader { get; private set; }

        /// <summary>
        /// Header counterpart of CellValueSelected. The cell is cleared first, even when the header
        /// is unchanged, and only a changed header updates the views. Because no cell remains, the
        /// diagram shows the header's entity, or clears when the header is null, and the chart
        /// selection becomes null.
        /// </summary>
        public void HeaderSelected(HeaderViewModel selectedHeader)
        {
            SelectedCellValue = null;
            if (SelectedHeader != selectedHeader)
            {
                SelectedHeader = selectedHeader;
                UpdateDiagramSelection();
                UpdateChartSelection();
                UpdateQuotationList();
                OnPropertyChanged(nameof(SelectedHeader));
            }
        }

        #endregion Table header selection 






        public GenericCommand ShowRowTotalsCommand { get; private set; }

        /// <summary>
        /// Flips the flag and then rebuilds the table so the totals row appears or disappears.
        /// </summary>
        void ShowRowTotalsCommand_Execute()
        {
            RowTotals = !RowTotals;
            RefreshTable();
        }

        /// <summary>
        /// These commands are enabled only once CurrentParameters exists. Several execute handlers
        /// dereference it directly.
        /// </summary>
        bool ShowRowTotalsCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        public bool RowTotals
        {
            get { return (bool)GetValue(RowTotalsProperty); }
            set { SetValue(RowTotalsProperty, value); }
        }

        public GenericCommand ShowColumnTotalsCommand { get; private set; }

        bool ShowColumnTotalsCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        void ShowColumnTotalsCommand_Execute()
        {
            ColumnTotals = !ColumnTotals;
            RefreshTable();
        }

        public bool ColumnTotals
        {
            get { return (bool)GetValue(ColumnTotalsProperty); }
            set { SetValue(ColumnTotalsProperty, value); }
        }

        public GenericCommand CountCodingsCommand { get; private set; }

        public GenericCommand CountWordsCommand { get; private set; }

        public GenericCommand SwitchQuotationViewToPreviewStyle { get; private set; }

        public GenericCommand SwitchQuotationViewToSimpleStyle { get; private set; }

        public GenericCommand UseQuotationExportAsExcelCommand
        {
            get => (GenericCommand)GetValue(UseQuotationExportAsExcelCommandProperty);
            set => SetValue(UseQuotationExportAsExcelCommandProperty, value);
        }

        bool CountCodingsCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        /// <summary>
        /// The flag is written both to the bound property and to CurrentParameters so the UI and
        /// the calculation agree. Refresh is used here instead of RefreshTable.
        /// </summary>
        void CountCodingsCommand_Execute()
        {
            CountQuotations = true;
            CurrentParameters.CountQuotations = true;
            Refresh();
        }

        bool CountWordsCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        void CountWordsCommand_Execute()
        {
            CountQuotations = false;
            CurrentParameters.CountQuotations = false;
            Refresh();
        }

        public bool CountQuotations
        {
            get { return (bool)GetValue(CountQuotationsProperty); }
            set { SetValue(CountQuotationsProperty, value); }
        }


        public GenericCommand ShowCodesAsRowsCommand { get; private set; }

        bool ShowCodesAsRowsCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        /// <summary>
        /// UpdateRelativeParameters runs after the orientation is stored and before RefreshTable,
        /// so the rebuilt table uses the adjusted parameters.
        /// </summary>
        void ShowCodesAsRowsCommand_Execute()
        {

            CodesAsRows = true;
            CurrentParameters.IsTagsAsRowsEnabled = true;
            UpdateRelativeParameters();
            RefreshTable();

        }


        public GenericCommand ShowCodesAsColumnsCommand { get; private set; }

        bool ShowCodesAsColumnsCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        /// <summary>
        /// Mirror of ShowCodesAsRowsCommand_Execute with the flag set to false.
        /// </summary>
        void ShowCodesAsColumnsCommand_Execute()
        {
            CodesAsRows = false;
            CurrentParameters.IsTagsAsRowsEnabled = false;
            UpdateRelativeParameters();
            RefreshTable();
        }


        public bool CodesAsRows
        {
            get { return (bool)GetValue(CodeAsRowsProperty); }
            set { SetValue(CodeAsRowsProperty, value); }
        }


        /// <summary>
        /// Evaluated on every read and throws if CurrentParameters is null. The tag, tag group,
        /// document and document group counts and the total cell count are passed as format
        /// arguments 0 to 4 in that order.
        /// </summary>
        public string Status => string.Format(
            UiStrings.TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x_〳ParenOpen〵〳2〵_documents,
            CurrentParameters.Tags.Count,
            CurrentParameters.TagGroups.Count,
            CurrentParameters.Documents.Count,
            CurrentParameters.DocumentGroups.Count,
            CurrentParameters.TotalTableCellCount);


        #region Quotation list view

        public ChangeTracker ChangeTracker { get; }


        /// <summary>
        /// Returns a new list wrapped read-only, so later changes to CachedEntities do not show in
        /// it. The result is empty when there are no cached entities. The two methods below follow
        /// the same pattern for Quotations and SelectedQuotations.
        /// </summary>
        IReadOnlyCollection<Entity> GetAllItems()
        {
            List<Entity> result = new List<Entity>();
            if (CachedEntities != null)
            {
                result.AddRange(CachedEntities);
            }
            return new ReadOnlyCollection<Entity>(result);
        }

        IReadOnlyCollection<Entity> GetAdvancedFilteredItems()
        {
            List<Entity> result = new List<Entity>();
            if (Quotations != null)
            {
                result.AddRange(Quotations);
            }
            return new ReadOnlyCollection<Entity>(result);
        }
        IReadOnlyCollection<Entity> GetSelectedItems()
        {
            List<Entity> result = new List<Entity>();

            if (SelectedQuotations != null)
            {
                result.AddRange(SelectedQuotations);
            }
            return new ReadOnlyCollection<Entity>(result);
        }

        public FilterViewModel AdvancedFilterModel
        {
            get => (FilterViewModel)GetValue(AdvancedFilterModelProperty);
            set => SetValue(AdvancedFilterModelProperty, value);
        }

        /// <summary>
        /// Replaces the filter with a new one holding a single hidden name-search criterion. Every
        /// later Refresh from it re-runs SetFilteredQuotations, and the filter is applied once
        /// immediately.
        /// </summary>
        public void InitializeFilter()
        {
            AdvancedFilterModel = new FilterViewModel();
            SearchNameCriterion =
                new QuotationNameCriterion(UiStrings.Global__Search_Quotations.UiString()) { IsVisible = false };
            AdvancedFilterModel.Criteria.Add(SearchNameCriterion);
            AdvancedFilterModel.Refresh += QuotationFilterChanged;
            SetFilteredQuotations();
        }

        /// <summary>
        /// Does nothing until Quotations exists. Without a filter, the list is set to the cached
        /// quotations, or to a new empty collection when there is no cache. With a filter, only
        /// cached entities passing the quotation predicate remain, and a null predicate keeps all
        /// of them. The list view's contexts are then rebuilt as one LocationContext per quotation,
        /// in the same order.
        /// </summary>
        private void SetFilteredQuotations()
        {
            if (Quotations == null)
            {
                return;
            }
            if (AdvancedFilterModel == null)
            {
                if (CachedEntities == null)
                {
                    Quotations = new ObservableCollection<Quotation>();
                }
                else
                {
                    Quotations.Clear();
                    Quotations.AddRange(CachedEntities.OfType<Quotation>().ToList());
                }
            }
            else
            {
                IEnumerable<Entity> targets = GetFilteredEntities(AdvancedFilterModel.GetPredicateForType(typeof(Quotation)));
                // Clearing and refilling keeps the same collection instance for anything bound to
                // it.
                Quotations.Clear();
                Quotations.AddRange(targets.OfType<Quotation>());
            }

            ResultListViewModel.ContextList = new ReadOnlyCollection<LocationContext>(Quotations
                .Select(each => new LocationContext(each)).ToList());
        }

        private void QuotationFilterChanged(object sender, FilterViewModel.RefreshEventArgs e)
        {
            SetFilteredQuotations();
        }

        /// <summary>
        /// With no cached entities an empty list is returned. Otherwise a null filter returns
        /// CachedEntities as is; any other filter yields a new list holding only the entities that
        /// pass it.
        /// </summary>
        protected IEnumerable<Entity> GetFilteredEntities(Predicate<Object> filter)
        {
            if (CachedEntities == null)
            {
                return new List<Entity>();
            }
            if (filter == null)
            {
                return CachedEntities;
            }
            // ToList evaluates the predicate once per entity now, not again on every enumeration.
            return CachedEntities.Where(e => filter.Invoke(e)).ToList();
        }

        #endregion Quotation list view

        #region Empty states

        void EmptyStatesHelp_Execute(object[] parameters)
        {
            // Hands the command parameters and UiLayer.RequestHelp to HelpIdHelper.
            HelpIdHelper.PerformRequestHelpWith(parameters, UiLayer.RequestHelp);
        }

        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get { return (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty); }
            set { SetValue(HelpLinkExecuteCommandProperty, value); }
        }

        public object GroupsEmptyState
        {
            get { return (object)GetValue(GroupsEmptyStateProperty); }
            set { SetValue(GroupsEmptyStateProperty, value); }
        }

        public bool IsCodesEmptyStateVisible
        {
            get { return (bool)GetValue(IsCodesEmptyStateVisibleProperty); }
            set { SetValue(IsCodesEmptyStateVisibleProperty, value); }
        }

        public bool IsCodesGroupEmptyStatesVisible
        {
            get { return (bool)GetValue(IsCodesGroupEmptyStatesVisibleProperty); }
            set { SetValue(IsCodesGroupEmptyStatesVisibleProperty, value); }
        }


        public bool IsDocumentEmptyStatesVisible
        {
            get { return (bool)GetValue(IsDocumentEmptyStatesVisibleProperty); }
            set { SetValue(IsDocumentEmptyStatesVisibleProperty, value); }
        }

        public bool IsDocumentGroupsEmptyStatesVisible
        {
            get { return (bool)GetValue(IsDocumentGroupsEmptyStatesVisibleProperty); }
            set { SetValue(IsDocumentGroupsEmptyStatesVisibleProperty, value); }
        }

        public bool IsQuotationEmptyStateVisible
        {
            get { return (bool)GetValue(IsQuotationEmptyStateVisibleProperty); }
            set { SetValue(IsQuotationEmptyStateVisibleProperty, value); }
        }

        #endregion Empty states
        #region IDisposable implementation

        /// <summary>
        /// A second call returns at once. Event unsubscription and disposal of owned objects happen
        /// only when disposing is true. IsDisposed is set and the base is called in both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                Session.Project.Tags.CollectionChanged -= Tags_CollectionChanged;
                Session.Project.TagGroups.CollectionChanged -= TagGroups_CollectionChanged;
                Session.Project.Documents.CollectionChanged -= Documents_CollectionChanged;
                Session.Project.DocumentGroups.CollectionChanged -= DocumentGroups_CollectionChanged;
                TagFilterViewModel.Refresh -= TagFilterViewModel_Refresh;
                DocumentFilterViewModel.Refresh -= DocumentFilterViewModel_Refresh;

                // Each folder cache may be absent. When present, its change handler is detached
                // before it is disposed.
                if (_folderCache != null)
                {
                    _folderCache.FoldersChanged -= TagFolders_Changed;
                    _folderCache.Dispose();
                }


                if (_documentFolderCache != null)
                {
                    _documentFolderCache.FoldersChanged -= DocumentFolders_Changed;
                    _documentFolderCache.Dispose();
                }
                // Parameter events are unregistered before the calculation and the list view model
                // are disposed.
                UnregisterParameterEvents(CurrentParameters);
                CurrentCalculation?.Dispose();
                ResultListViewModel?.Dispose();
                _compositeTagList?.Dispose();

                // Settings are saved as the last step of managed cleanup, so they are written only
                // when disposing is true.
                RememberSettings();
            }
            IsDisposed = true;
            base.Dispose(disposing);
        }

        #endregion IDisposable implementation
    }
}
