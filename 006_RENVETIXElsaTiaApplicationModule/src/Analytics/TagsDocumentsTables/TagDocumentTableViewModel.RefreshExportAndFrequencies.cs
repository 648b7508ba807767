/*
 * Drives part of a table view model that crosses tags, tag groups and tag folders against
 * documents, document groups and document folders, covering compression, recalculation, rotation,
 * export commands and the choice of frequency types. Refresh builds a new TagsDocumentsCalculation
 * from CurrentParameters, running it as a cancellable work unit when the table has cells. It then
 * either rolls the view back to LastParameters on cancel or hands over to RefreshTable, which
 * snapshots the parameters, rebuilds Results and restores the selection. Collection-changed
 * handlers on the parameter entities are removed before each recalculation and added again
 * afterwards. The frequency toggles always leave at least one frequency type selected by falling
 * back to absolute frequencies.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Properties;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
    public partial class TagDocumentTableViewModel : TableViewModelBase
    {
        #region Commands Execution

        /// <summary>
        /// Unchecks every checked tag, tag group, tag folder, document, document group and document
        /// folder whose total in the current calculation is zero, then runs only the parameter
        /// updates for the categories that lost an entry and refreshes once. Example: if tag A
        /// totals 0 and tag group G totals 5, only A is unchecked and only
        /// UpdateCurrentTagParameters runs before Refresh.
        /// </summary>
        protected override void CompressTableCommand_Execute()
        {
            // Without a built result table there is nothing to compress, so the command does
            // nothing.
            if (Results == null)
            {
                return;
            }

            // One flag per category records whether anything was unchecked there, so each
            // parameter update below runs at most once and only when needed.
            bool codeEmpty = false;
            bool codeGroupEmpty = false;
            bool codeFolderEmpty = false;
            bool documentEmpty = false;
            bool documentGroupEmpty = false;
            bool documentFolderEmpty = false;

            foreach (TagViewModel codeModel in TagModels.Where(m => m.IsChecked))
            {
                // A zero total means the entity contributes no counts to any cell of the current
                // table.
                if (CurrentCalculation.Counts.GetTagTotals(codeModel.Entity) is 0)
                {
                    codeModel.SetChecked(false);
                    codeEmpty = true;
                }
            }

            foreach (TagGroupViewModel codeGroup in TagGroupModels.Where(m => m.IsChecked))
            {
                if (CurrentCalculation.Counts.GetTagTotals(codeGroup.Entity) is 0)
                {
                    codeGroup.SetChecked(false);
                    codeGroupEmpty = true;
                }
            }

            // The folder caches are optional; when a cache is absent, its folders are skipped.
            if (_folderCache is not null)
            {
                foreach (FolderViewModel folderViewModel in _folderCache.FolderViewModels.Where(m => m.IsChecked))
                {
                    if (CurrentCalculation.Counts.GetTagTotals(folderViewModel.Folder) is 0)
                    {
                        folderViewModel.SetChecked(false);
                        codeFolderEmpty = true;
                    }
                }
            }

            foreach (DocumentViewModel documentModel in DocumentModels.Where(m => m.IsChecked))
            {
                if (CurrentCalculation.Counts.GetDocumentTotals(documentModel.Entity) is 0)
                {
                    documentModel.SetChecked(false);
                    documentEmpty = true;
                }
            }

            foreach (DocumentGroupViewModel documentGroup in DocumentGroupModels.Where(m => m.IsChecked))
            {
                if (CurrentCalculation.Counts.GetDocumentTotals(documentGroup.Entity) is 0)
                {
                    documentGroup.SetChecked(false);
                    documentGroupEmpty = true;
                }
            }

            if (_documentFolderCache is not null)
            {
                foreach (FolderViewModel folderViewModel in _documentFolderCache.FolderViewModels.Where(m => m.IsChecked))
                {
                    if (CurrentCalculation.Counts.GetDocumentTotals(folderViewModel.Folder) is 0)
                    {
                        folderViewModel.SetChecked(false);
                        documentFolderEmpty = true;
                    }
                }
            }

            // Tag folders share the tag parameter update, so an emptied tag folder triggers the
            // same update as an emptied tag.
            if (codeEmpty || codeFolderEmpty)
            {
                UpdateCurrentTagParameters();
            }

            if (codeGroupEmpty)
            {
                UpdateCurrentTagGroupParameters();
            }

            // Document folders likewise share the document parameter update.
            if (documentEmpty || documentFolderEmpty)
            {
                UpdateCurrentDocumentParameters();
            }

            if (documentGroupEmpty)
            {
                UpdateCurrentDocumentGroupParameters();
            }

            // Refresh recalculates with the reduced selection, and command availability is
            // re-evaluated afterwards because it depends on the new parameters.
            Refresh();
            TriggerCanExecuteChanged();
        }

        /// <summary>
        /// Exactly one selected quotation is required, since Execute edits only the first entry of
        /// the selection.
        /// </summary>
        protected override bool EditCommentCommand_CanExecute(object parameter)
        {
            return SelectedQuotations is not null && SelectedQuotations.Count == 1;
        }

        protected override void EditCommentCommand_Execute(object paramter)
        {
            UiLayer.EditComment(SelectedQuotations.First());
        }

        protected override bool OpenNetworkCommand_CanExecute(object parameter)
        {
            return SelectedQuotations is not null && SelectedQuotations.Count > 0;
        }

        protected override void OpenNetworkCommand_Execute(object parameter)
        {
            // The selection is checked again, so a direct call with no selection does nothing.
            if (SelectedQuotations is not null && SelectedQuotations.Count > 0)
            {
                DefaultOpenNetworkViewService.OpenAdHocNetwork(Session, SelectedQuotations, UiService);
            }
        }

        #endregion Commands Execution

        #region Schwachstelle Änderung

        public GenericCommand RefreshCommand
        {
            get { return _RefreshCommand; }
            set
            {
                // PropertyChanged is raised only when a different command instance is assigned.
                bool valueChanged = (_RefreshCommand == value) == false;

                _RefreshCommand = value;

                if (valueChanged)
                {
                    OnPropertyChanged(nameof(RefreshCommand));
                }
            }
        }

        /// <summary>
        /// When the user has switched off every frequency type, absolute frequencies are restored
        /// before recalculating so the table always has a value to show.
        /// </summary>
        private void RefreshCommand_Excecute()
        {
            if (NoFrequencySelected)
            {
                SetDefaultFrequenccy();
            }

            Refresh();
        }

        /// <summary>
        /// Check if all frequencies are disabled. In this case we should reselect absolute frequencies.
        /// </summary>
        private bool NoFrequencySelected => IsAbsoluteFrequenciesSelected is false && IsRowRelativeFrequenciesSelected is false && IsColumnRelativeFrequenciesSelected is false && IsTableRelativeFrequenciesSelected is false;

        /// <summary>
        /// Sets both the view flag and the calculation parameter so that the UI and the calculation
        /// agree on the default.
        /// </summary>
        private void SetDefaultFrequenccy()
        {
            IsAbsoluteFrequenciesSelected = true;
            CurrentParameters.IsAbsoluteFrequencyEnabled = true;
        }

        /// <summary>
        /// Rebuilds the calculation from CurrentParameters and, on success, the result table; it
        /// does nothing while updates are suspended or before parameters exist.
        /// </summary>
        protected override void Refresh()
        {
            if (IsUpdateSupended || CurrentParameters is null)
            {
                return;
            }

            RefreshCount = 0;

            // Empty Warning is only necessary if all the tags, tagGroups, docs and documentGroups are null
            if (CurrentParameters.TotalCount is 0 && !IsEmptyWarningEnabled)
            {
                // First Refresh with an empty parameter set clears the table and shows the empty
                // warning; a later Refresh while still empty takes the else branch with the
                // warning kept on, because TotalCount is still 0.
                Results = null;
                UpdateQuotationList();
                IsEmptyWarningEnabled = true;
            }
            else
            {
                if (IsEmptyWarningEnabled)
                {
                    // Once shown, the warning is cleared only when the parameters contain entities
                    // again.
                    IsEmptyWarningEnabled = CurrentParameters.TotalCount is 0;
                }

                // Handlers are detached before recalculating and attached again afterwards, so
                // collection changes in the old parameter entities do not reach this view model
                // during the calculation.
                UnregisterParameterEvents(CurrentParameters);

                // Without a quotation filter, the predicate accepts every quotation.
                Predicate<object> predicate = ResultFilterViewModel.GetPredicateForType(typeof(Quotation)) ?? (_ => true);
                // The previous calculation is disposed before it is replaced.
                CurrentCalculation?.Dispose();
                _ = CountQuotations;

                // A table without cells is calculated directly; otherwise the calculation runs in
                // a work unit with a progress text under SyncLock, and a canceled calculation
                // reports a Failed outcome.
                if (CurrentParameters.TotalTableCellCount is 0)
                {
                    CurrentCalculation = new TagsDocumentsCalculation(CurrentParameters, predicate, Session);
                }
                else
                {
                    UiService.ExecuteWorkTransactionless(true, UiStrings.TagDocumentTableViewModel__Calculate_Table.UiString(), wu =>
                    {
                        lock (SyncLock)
                        {
                            CurrentCalculation = new TagsDocumentsCalculation(CurrentParameters, predicate, Session, wu);
                            if (CurrentCalculation.IsCanceled)
                            {
                                return Model.Core.WorkUnit.WorkOutcome.Failed;
                            }

                            return Model.Core.WorkUnit.WorkOutcome.Succeeded;
                        }
                    });
                }

                // On cancel, both the view state and CurrentParameters are restored from the
                // LastParameters snapshot taken by the last successful RefreshTable; otherwise the
                // table is rebuilt. Handlers are then attached to whichever parameters are now
                // current.
                if (CurrentCalculation is not null)
                {
                    if (CurrentCalculation.IsCanceled)
                    {
                        UpdateFromParameters(LastParameters);
                        CurrentParameters = (TagsDocumentsCalculation.Parameters)LastParameters.Clone();
                    }
                    else
                    {
                        RefreshTable();
                    }

                    RegisterParameterEvents(CurrentParameters);
                }
            }

            // The base refresh, the Status notification and the command updates run on every path
            // that gets past the early return, including the empty-warning path.
            base.Refresh();

            OnPropertyChanged("Status");

            TriggerCanExecuteChanged();
        }

        /// <summary>
        /// Builds Results from CurrentCalculation and keeps the selection, quotation list, diagram
        /// and colors in step with it; a missing or canceled calculation leaves the table
        /// untouched.
        /// </summary>
        private void RefreshTable()
        {
            if (CurrentCalculation is null || CurrentCalculation.IsCanceled)
            {
                return;
            }

            if (Results is not null)
            {
                // View information is saved only when an old table exists, before Results is
                // replaced.
                UiLayer?.SaveVolatileInformation();
            }

            // The snapshot taken here is what Refresh rolls back to when a later calculation is
            // canceled.
            if (CurrentParameters?.Clone() is TagsDocumentsCalculation.Parameters parameters)
            {
                LastParameters = parameters;
            }

            // Save selected cell information
            TagDocumentTableCellViewModel selectedCell = SelectedCellValue;

            // Get result table
            Results = CurrentCalculation.BuildResultTable(RowTotals, ColumnTotals, CodesAsRows, SelectedColorChannel);

            // A previously selected cell is looked up in the new table and selected again. Without
            // a selected cell, a selected header is cleared when its entity is no longer among the
            // current parameters. Groups are checked against the document or tag group list
            // according to their entry type, and any other entity type leaves the header
            // unchanged.
            if (selectedCell is not null)
            {
                TagDocumentTableCellViewModel newCell = FindCellValue(selectedCell);
                UiLayer?.SetSelection(newCell);
            }
            else
            {
                if (SelectedHeader?.Entity is { } entity)
                {
                    switch (entity.EntityType)
                    {
                        case EntityType.Group:
                            switch (((Group)entity).EntryType)
                            {
                                case EntityType.Document:
                                    CheckIfSelectedHeaderEntityIsPartOfCollection(CurrentParameters?.DocumentGroups, entity);
                                    break;

                                case EntityType.Tag:
                                    CheckIfSelectedHeaderEntityIsPartOfCollection(CurrentParameters?.TagGroups, entity);
                                    break;
                            }

                            break;

                        case EntityType.Tag:
                            CheckIfSelectedHeaderEntityIsPartOfCollection(CurrentParameters?.Tags, entity);
                            break;

                        case EntityType.Document:
                            CheckIfSelectedHeaderEntityIsPartOfCollection(CurrentParameters?.Documents, entity);
                            break;
                    }
                }
            }

            UpdateQuotationList();
            UpdateDiagram();
            UpdateColors(SelectedColorChannel);
        }

        /// <summary>
        /// Clears SelectedHeader when the collection is null or does not contain the entity.
        /// </summary>
        private void CheckIfSelectedHeaderEntityIsPartOfCollection(IReadOnlyCollection<Entity> entityCollection, Entity selectedEntity)
        {
            if (entityCollection is null || entityCollection.Contains(selectedEntity) is false)
            {
                SelectedHeader = null;
            }
        }

        #endregion Schwachstelle Änderung

        #region Parameter Update Events

        /// <summary>
        /// Attaches ResultQuotations_CollectionChanged to AllQueryElements of each non-null tag,
        /// document and group in the parameters. Every call adds one more handler per entity, so it
        /// must be paired with UnregisterParameterEvents on the same parameters object.
        /// </summary>
        private void RegisterParameterEvents(TagsDocumentsCalculation.Parameters parameters)
        {
            foreach (var document in parameters.Documents)
            {
                if (document is not null)
                {
                    document.AllQueryElements.CollectionChanged += ResultQuotations_CollectionChanged;
                }
            }

            foreach (var tag in parameters.Tags)
            {
                if (tag is not null)
                {
                    tag.AllQueryElements.CollectionChanged += ResultQuotations_CollectionChanged;
                }
            }

            foreach (var tagGroup in parameters.TagGroups)
            {
                if (tagGroup is not null)
                {
                    tagGroup.AllQueryElements.CollectionChanged += ResultQuotations_CollectionChanged;
                }
            }

            foreach (var documentGroup in parameters.DocumentGroups)
            {
                if (documentGroup is not null)
                {
                    documentGroup.AllQueryElements.CollectionChanged += ResultQuotations_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Detaches exactly the handlers that RegisterParameterEvents attached, visiting the same
        /// four collections and skipping null entries.
        /// </summary>
        private void UnregisterParameterEvents(TagsDocumentsCalculation.Parameters parameters)
        {
            foreach (var document in parameters.Documents)
            {
                if (document is not null)
                {
                    document.AllQueryElements.CollectionChanged -= ResultQuotations_CollectionChanged;
                }
            }

            foreach (var tag in parameters.Tags)
            {
                if (tag is not null)
                {
                    tag.AllQueryElements.CollectionChanged -= ResultQuotations_CollectionChanged;
                }
            }

            foreach (var tagGroup in parameters.TagGroups)
            {
                if (tagGroup is not null)
                {
                    tagGroup.AllQueryElements.CollectionChanged -= ResultQuotations_CollectionChanged;
                }
            }

            foreach (var documentGroup in parameters.DocumentGroups)
            {
                if (documentGroup is not null)
                {
                    documentGroup.AllQueryElements.CollectionChanged -= ResultQuotations_CollectionChanged;
                }
            }
        }

        #endregion Parameter Update Events

        #region Column size

        /// <summary>
        /// The width is saved to the settings and applied to the view only when the base command
        /// reports a change.
        /// </summary>
        protected override void SetColumnSizeCommand_Execute()
        {
            base.SetColumnSizeCommand_Execute();

            if (TableColumnWidthChanged)
            {
                Settings.Default.CDTableColumnWidth = TableColumnWidth;
                UiLayer.SetColumnWidth(TableColumnWidth);
            }
        }

        #endregion Column size

        #region Rotation

        public GenericCommand RotateTableCommand { get; private set; }

        /// <summary>
        /// Swaps rows and columns, stores the orientation in the parameters and updates the
        /// relative parameters, which depend on orientation. RefreshTable then rebuilds Results
        /// from the existing calculation with the new CodesAsRows value. CurrentParameters must not
        /// be null here.
        /// </summary>
        private void RotateTableCommand_Execute()
        {
            CodesAsRows = !CodesAsRows;

            // is only allowed for non empty parameters
            CurrentParameters.IsTagsAsRowsEnabled = CodesAsRows;

            // Because toggling the code does not include the counts and restarting the calculation is necessary for the relative frequencies, we need to reset it
            UpdateRelativeParameters();

            RefreshTable();
        }

        #endregion Rotation

        #region Excel Export

        /// <summary>
        /// Spreadsheet export is available only when the table has at least one cell.
        /// </summary>
        private void ExportCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = CurrentParameters is not null && CurrentParameters.TotalTableCellCount > 0;
        }

        public PropertyObserverCommand ExportToExcelCommand
        {
            get { return (PropertyObserverCommand)GetValue(ExportToExcelProperty); }
            set { SetValue(ExportToExcelProperty, value); }
        }

        private void ExportToExcelCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs executeEventArgs)
        {
            UiLayer.ExportToExcel(Results, ComputeHeaderInformation(), true);
        }

        /// <summary>
        /// Collects the metadata written alongside the exported table: one description per active
        /// filter criterion, the data source, the value kind, which frequency types each cell
        /// holds, and the normalized and binarized flags.
        /// </summary>
        private CodeDocumentHeaderInformation ComputeHeaderInformation()
        {
            CodeDocumentHeaderInformation headerInformation = new(Results, Session);

            // filter block
            List<string> globalFilters = new();
            // Filter descriptions are gathered in criterion order, and the list is assigned only
            // when it is not empty.
            if (ResultFilterViewModel is not null && ResultFilterViewModel.Criteria.Any())
            {
                foreach (FilterCriterionViewModel filterCritera in ResultFilterViewModel.Criteria)
                {
                    globalFilters.Add(filterCritera.GetDescriptionText());
                }
            }

            if (globalFilters.Count > 0)
            {
                headerInformation.GloablFilters = globalFilters;
            }

            // source
            if (CountQuotations)
            {
                // CountQuotations selects quotations as the source; otherwise word counts are
                // exported.
                headerInformation.ExportSource = ExportSource.Quotation;
            }
            else
            {
                headerInformation.ExportSource = ExportSource.WordCount;
            }

            // value
            headerInformation.ExportValue = ExportValue.Count;

            // Get frequency information -> can be 0 but also 1 -> use a single cell, more than 1 -> use multiple
            // this should be done before changing the value for binarication
            headerInformation.CellContentType = CompositeCellDataType.None;
            // The cell content is a flag combination of the selected frequency types; the
            // table-relative flag is read from CurrentParameters rather than from a view property.
            if (IsAbsoluteFrequenciesSelected)
            {
                headerInformation.CellContentType |= CompositeCellDataType.Count;
            }

            if (IsRowRelativeFrequenciesSelected)
            {
                headerInformation.CellContentType |= CompositeCellDataType.RowRelativeFrequency;
            }

            if (IsColumnRelativeFrequenciesSelected)
            {
                headerInformation.CellContentType |= CompositeCellDataType.ColumnRelativeFrequency;
            }

            if (CurrentParameters.IsTableRelativeFrequnecyEnabled)
            {
                headerInformation.CellContentType |= CompositeCellDataType.TableRelativeFrequency;
            }

            // A single flag gives Single, anything else gives Multiple. Example: Count alone gives
            // Single, while Count combined with RowRelativeFrequency matches none of the four
            // values and gives Multiple.
            if (headerInformation.CellContentType is CompositeCellDataType.Count or CompositeCellDataType.RowRelativeFrequency or CompositeCellDataType.ColumnRelativeFrequency or CompositeCellDataType.TableRelativeFrequency)
            {
                headerInformation.CellContentCount = CompositeCellDataCount.Single;
            }
            else
            {
                headerInformation.CellContentCount = CompositeCellDataCount.Multiple;
            }

            // determines if normilized values should be exported
            headerInformation.IsNormalized = IsNormalizedSelected;
            // Binarization is reported as is; the frequency flags above were computed before it.
            headerInformation.IsBinarized = IsBinarized;

            return headerInformation;
        }

        #endregion Excel Export

        #region Image Export

        public PropertyObserverCommand ExportToImageCommand
        {
            get { return (PropertyObserverCommand)GetValue(ExportToImageProperty); }
            set { SetValue(ExportToImageProperty, value); }
        }

        /// <summary>
        /// Image export needs a visible bar chart or Sankey diagram plus at least one document-side
        /// and one tag-side entity in the parameters.
        /// </summary>
        private void ExportToImageCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = (IsBarChartVisible || IsSankeyVisible) && CurrentParameters is not null && (CurrentParameters.Documents.Any() || CurrentParameters.DocumentGroups.Any())
                                        && (CurrentParameters.Tags.Any() || CurrentParameters.TagGroups.Any());
        }

        private void ExportToImageCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // When both are visible, the bar chart is exported.
            if (IsBarChartVisible)
            {
                UiLayer.ExportBarchartToImage();
            }
            else
            {
                if (IsSankeyVisible)
                {
                    UiLayer.ExportSankeyToImage();
                }
            }
        }

        /// <summary>
        /// Re-evaluates the image and PDF commands, whose availability depends on which diagram is
        /// visible.
        /// </summary>
        protected override void ToggleExportButton()
        {
            ExportToImageCommand?.OnCanExecuteChanged();
            SaveToPDFCommand?.OnCanExecuteChanged();
        }

        #endregion

        #region PDF Export

        public PropertyObserverCommand SaveToPDFCommand
        {
            get { return (PropertyObserverCommand)GetValue(SaveToPDFCommandProperty); }
            set { SetValue(SaveToPDFCommandProperty, value); }
        }

        private void SaveToPDFCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // PDF export is offered only for the Sankey diagram, with the same entity requirements
            // as image export.
            e.CanExecute = IsSankeyVisible && CurrentParameters is not null && (CurrentParameters.Documents.Any() || CurrentParameters.DocumentGroups.Any())
                            && (CurrentParameters.Tags.Any() || CurrentParameters.TagGroups.Any());
        }

        private void SaveToPDFCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if(IsSankeyVisible)
            {
                UiLayer.ExportSankeyToPDF();
            }
        }
        #endregion

        #region Frequency Selection

        #region Properties

        /// <summary>
        /// A value indicating whether the absolute frequencies is enabled.
        /// </summary>
        public bool IsAbsoluteFrequenciesSelected
        {
            get { return _IsAbsoluteFrequenciesSelected; }
            // PropertyChanged is raised only when the value actually changes.
            set
            {
                bool valueChanged = _IsAbsoluteFrequenciesSelected != value;
                _IsAbsoluteFrequenciesSelected = value;
                if (valueChanged) { OnPropertyChanged("IsAbsoluteFrequenciesSelected"); }
            }
        }

        #endregion

        #region Commands

        public GenericCommand ToggleAbsoluteFrequenciesCommand
        {
            get { return _ToggleAbsoluteFrequenciesCommand; }
            set
            {
                // Notification is raised only when a different command instance is assigned.
                bool valueChanged = _ToggleAbsoluteFrequenciesCommand != value;
                _ToggleAbsoluteFrequenciesCommand = value;
                if (valueChanged) { OnPropertyChanged("ToggleAbsoluteFrequenciesCommand"); }
            }
        }

        /// <summary>
        /// Frequency types cannot be toggled while the table is binarized.
        /// </summary>
        private bool ToggleAbsoluteFrequenciesCommand_CanExcecute()
        {
            return IsBinarized is false;
        }

        /// <summary>
        /// Example: with only absolute frequencies on, toggling them off leaves nothing selected,
        /// so SetDefaultFrequenccy switches them back on and the parameter is set to true again;
        /// the last remaining frequency type cannot be removed.
        /// </summary>
        private void ToggleAbsoluteFrequenciesCommand_Excecute()
        {
            IsAbsoluteFrequenciesSelected = !IsAbsoluteFrequenciesSelected;

            if (NoFrequencySelected)
            {
                SetDefaultFrequenccy();
            }

            // The parameter is set after the fallback so that it matches the final state of the
            // view flag.
            CurrentParameters.IsAbsoluteFrequencyEnabled = IsAbsoluteFrequenciesSelected;

            UpdateFrequencies();
        }

        /// <summary>
        /// Row-relative values go to the calculation through UpdateRelativeParameters instead of a
        /// direct flag, with the same fallback to absolute frequencies when nothing else is
        /// selected.
        /// </summary>
        private void ToggleRowRelativeFrequenciesCommand_Execute()
        {
            IsRowRelativeFrequenciesSelected = !IsRowRelativeFrequenciesSelected;

            if (NoFrequencySelected)
            {
                SetDefaultFrequenccy();
            }

            UpdateRelativeParameters();

            UpdateFrequencies();
        }

        private bool ToggleRowRelativeFrequenciesCommand_CanExecute()
        {
            return IsBinarized is false;
        }

        public GenericCommand ToggleRowRelativeFrequenciesCommand
        {
            get { return _ToggleRowRelativeFrequenciesCommand; }
            set
            {
                bool valueChanged = _ToggleRowRelativeFrequenciesCommand != value;
                _ToggleRowRelativeFrequenciesCommand = value;
                if (valueChanged) { OnPropertyChanged("ToggleRowRelativeFrequenciesCommand"); }
            }
        }

        public bool IsRowRelativeFrequenciesSelected
        {
            get { return _IsRowRelativeFrequenciesSelected; }
            set
            {
                // PropertyChanged is raised only when the value actually changes.
                bool valueChanged = _IsRowRelativeFrequenciesSelected != value;
                _IsRowRelativeFrequenciesSelected = value;
                if (valueChanged) { OnPropertyChanged("IsRowRelativeFrequenciesSelected"); }
            }
        }

        /// <summary>
        /// Works like the row-relative toggle, but for column-relative frequencies.
        /// </summary>
        private void ToggleColumnRelativeFrequenciesCommand_Execute()
        {
            IsColumnRelativeFrequenciesSelected = !IsColumnRelativeFrequenciesSelected;

            if (NoFrequencySelected)
            {
                SetDefaultFrequenccy();
            }

            UpdateRelativeParameters();

            UpdateFrequencies();
        }

        private bool ToggleColumnRelativeFrequenciesCommand_CanExecute()
        {
            return IsBinarized is false;
        }

        public GenericCommand ToggleColumnRelativeFrequenciesCommand
        {
            get { return _ToggleColumnRelativeFrequenciesCommand; }
            set
            {
                bool valueChanged = _ToggleColumnRelativeFrequenciesCommand != value;
                _ToggleColumnRelativeFrequenciesCommand = value;
                if (valueChanged) { OnPropertyChanged("ToggleColumnRelativeFrequenciesCommand"); }
            }
        }

        public bool IsColumnRelativeFrequenciesSelected
        {
            get { return _IsColumnRelativeFrequenciesSelected; }
            set
            {
                // PropertyChanged is raised only when the value actually changes.
                bool valueChanged = _IsColumnRelativeFrequenciesSelected != value;
                _IsColumnRelativeFrequenciesSelected = value;
                if (valueChanged) { OnPropertyChanged("IsColumnRelativeFrequenciesSelected"); }
            }
        }

        #endregion

        #endregion
    }
}
