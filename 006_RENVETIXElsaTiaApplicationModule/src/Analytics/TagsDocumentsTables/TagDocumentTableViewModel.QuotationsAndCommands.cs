/*
 * Builds and refreshes the quotation list shown beside a tag-by-document frequency table, wires up
 * the table's commands, and handles the normalize and binarize display toggles. A selection change
 * runs UpdateQuotationList(), which picks quotations and captions from the selected cell or
 * header. It passes them to the list overload, which sorts, filters and stores them in Quotations
 * and CachedEntities. CachedEntities in turn drives the empty-state flag and the quotation Excel
 * export. UpdateFromParameters copies a saved parameter set back onto the checkbox view models.
 * CreateCommands must run before TriggerCanExecuteChanged or the toggle handlers, since those
 * dereference the command properties without null checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.ViewModels;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
    public partial class TagDocumentTableViewModel : TableViewModelBase
    {
        #region Instance Handling

        /// <summary>
        /// Sets every tag, tag group, document, document group and folder view model to checked
        /// exactly when its model appears in the parameters, so items missing from the parameters
        /// become unchecked rather than keeping their old state. Each parameter collection is
        /// copied into a HashSet so each lookup is constant-time instead of a scan. A null
        /// collection makes the HashSet constructor throw ArgumentNullException.
        /// </summary>
        private void UpdateFromParameters(TagsDocumentsCalculation.Parameters parameters)
        {

            HashSet<Tag> tags = new HashSet<Tag>(parameters.Tags);

            foreach (TagViewModel tagViewModel in AllTagViewModels)
            {
                tagViewModel.SetChecked(tags.Contains(tagViewModel.Tag));
            }

            HashSet<TagGroup> tagGroups = new HashSet<TagGroup>(parameters.TagGroups);

            foreach (TagGroupViewModel tagGroupViewModel in AllTagGroupViewModels)
            {
                tagGroupViewModel.SetChecked(tagGroups.Contains(tagGroupViewModel.Group));
            }

            HashSet<Document> documents = new HashSet<Document>(parameters.Documents);

            foreach (DocumentViewModel documentViewModel in AllDocumentViewModels)
            {
                documentViewModel.SetChecked(documents.Contains(documentViewModel.Document));
            }

            HashSet<DocumentGroup> documentGroups = new HashSet<DocumentGroup>(parameters.DocumentGroups);

            foreach (DocumentGroupViewModel documentGroupViewModel in AllDocumentGroupViewModels)
            {
                documentGroupViewModel.SetChecked(documentGroups.Contains(documentGroupViewModel.Group));
            }
            
            // The folder caches may not exist yet; when a cache is null its folders' checked
            // states are left untouched.
            var codeFolders = new HashSet<Folder>(parameters.TagFolders);
            if(_folderCache != null) foreach (var each in _folderCache.FolderViewModels) each.SetChecked(codeFolders.Contains(each.Folder));
            
            var docFolders = new HashSet<Folder>(parameters.DocumentFolders);
            if(_documentFolderCache != null) foreach (var each in _documentFolderCache.FolderViewModels) each.SetChecked(docFolders.Contains(each.Folder));

            CountQuotations = parameters.CountQuotations;
        }

        #region Command Handling

        /// <summary>
        /// An entity that is not an IQueryContext&lt;Quotation&gt; yields null here, which the list
        /// overload turns into an empty list, while the caption still names the entity.
        /// </summary>
        private void UpdateQuotationList(Entity entity)
        {
            var queryContext = entity as IQueryContext<Quotation>;
            UpdateQuotationList(queryContext?.AllQueryElements);
            ResultListViewModel.SetCaption(entity);
        }

        /// <summary>
        /// Sorts by a Version built from document number and quotation number, so ordering is
        /// numeric per component. For example, 3.2 sorts before 3.10, and quotations without a
        /// document get a null key, which the default comparer puts first. Negative numbers would
        /// make the Version constructor throw.
        /// </summary>
        private void UpdateQuotationList(IEnumerable<Quotation> quotations)
        {
            var sorted = new List<Quotation>();
            
            if (quotations != null )
            {
                sorted = quotations.OrderBy(each => each.Document == null ? null : new Version(each.Document.Number, each.Number)).ToList();
            }
            
            // A null predicate means no result filter is active; FindAll keeps the sorted order of
            // the survivors.
            Predicate<Quotation> predicate = ResultFilterViewModel.GetPredicate();

            if (predicate == null)
            {
                Quotations = new ObservableCollection<Quotation>(sorted);
            }
            else
            {
                Quotations = new ObservableCollection<Quotation>(sorted.FindAll(predicate));
            }

            // CachedEntities must be refreshed before the empty-state flag and the export
            // command's can-execute check below, because both read it.
            CachedEntities = Quotations.ToList();

            IsQuotationEmptyStateVisible = !CachedEntities.Any();

            SetFilteredQuotations();

            // Null-conditional because this can run before CreateCommands has assigned the
            // command.
            UseQuotationExportAsExcelCommand?.OnCanExecuteChanged();
        }

        private void UpdateQuotationList()
        {
            IEnumerable<Quotation> quotations = null;

            Entity caption = null;
            Entity caption2 = null;

            // This check does not stop the method, since the branches below still assign
            // quotations. With a selected cell and no calculation, the list stays empty.
            if (CurrentCalculation == null || CurrentCalculation.Counts == null)
            {
                quotations = null;
            }

            // Without a selected cell, a selected header's entity supplies the list through
            // DetermineQuotationsForEntity; this path does not need a calculation.
            if (SelectedCellValue == null)
            {
                if (SelectedHeader == null)
                {
                    quotations = null;
                }
                else
                {
                    caption = this.SelectedHeader.Entity;
                    
                    if (caption == null)
                    {
                        quotations = null;
                    }
                    else
                    {
                        quotations = DetermineQuotationsForEntity(caption);
                    }
                }
            }
            else if (CurrentCalculation != null && CurrentCalculation.Counts != null)
            {
                // A total cell checks DocumentOrGroup first, so a cell carrying both uses the
                // document side. A grand-total cell with neither set lists all quotations and gets
                // no caption.
                if (SelectedCellValue.IsTotal)
                {
                    if (SelectedCellValue.DocumentOrGroup != null)
                    {
                        quotations = CurrentCalculation.Counts.GetQuotationsByDocument(SelectedCellValue.DocumentOrGroup);
                        caption = SelectedCellValue.DocumentOrGroup;
                    }
                    else if (SelectedCellValue.TagOrGroup != null)
                    {
                        quotations = CurrentCalculation.Counts.GetQuotationsByTag(SelectedCellValue.TagOrGroup);
                        caption = SelectedCellValue.TagOrGroup;
                    }
                    else
                    {
                        quotations = CurrentCalculation.Counts.GetQuotations();
                    }
                }
                else
                {
                    // An inner cell lists the quotations counted for that document and tag pair,
                    // dropping any without a document, and captions with both entities.
                    quotations = CurrentCalculation.Counts.GetQuotations(SelectedCellValue.DocumentOrGroup, SelectedCellValue.TagOrGroup)
                                         .Where(quot => quot.Document != null);
                    caption = SelectedCellValue.DocumentOrGroup;
                    caption2 = SelectedCellValue.TagOrGroup;
                }
            }
            
            // When nothing matched, null quotations give an empty list and null captions.
            UpdateQuotationList(quotations);
            ResultListViewModel.SetCaption(caption, caption2);
        }

        /// <summary>
        /// Maps the row/column relative-frequency toggles onto tag/document parameters according to
        /// orientation. With codes as rows, the row toggle controls tag relative frequency. After
        /// rotating, the same row toggle controls document relative frequency.
        /// </summary>
        private void UpdateRelativeParameters()
        {
            if (CodesAsRows)
            {
                CurrentParameters.IsTagRelativeFrequencyEnabled = IsRowRelativeFrequenciesSelected;
                CurrentParameters.IsDocumentRelativeFrequencyEnabled = IsColumnRelativeFrequenciesSelected;
            }
            else
            {
                CurrentParameters.IsDocumentRelativeFrequencyEnabled = IsRowRelativeFrequenciesSelected;
                CurrentParameters.IsTagRelativeFrequencyEnabled = IsColumnRelativeFrequenciesSelected;
            }
        }

        /// <summary>
        /// Tags and folders return their query elements directly, and a document returns its active
        /// layer's quotations. Tag groups and document groups merge their members' quotations,
        /// dropping duplicates and keeping first-seen order. Any other entity type gives an empty
        /// list. List.Contains makes the duplicate check linear per quotation, so large groups cost
        /// quadratic time.
        /// </summary>
        private static IEnumerable<Quotation> DetermineQuotationsForEntity(Entity entity)
        {
            if (entity is Tag tag)
            {
                IQueryContext<Quotation> tagContext = tag;
                return tagContext != null ? tagContext.AllQueryElements : new List<Quotation>();
            }

            if (entity is TagGroup tagGroup)
            {
                var quots = new List<Quotation>();

                foreach (IQueryContext<Quotation> queryContext in tagGroup.AllEntries)
                {
                    if (queryContext != null)
                    {
                        foreach (Quotation quotation in queryContext.AllQueryElements)
                        {
                            if (!quots.Contains(quotation))
                            {
                                quots.Add(quotation);
                            }
                        }
                    }
                }

                return quots;
            }

            if (entity is Document document)
            {
                // A document without an active layer contributes no quotations.
                var activeLayer = document.ActiveLayer();
                if (activeLayer == null)
                {
                    return new List<Quotation>();
                }

                return activeLayer.Quotations;
            }

            if (entity is DocumentGroup documentGroup)
            {
                var quots = new List<Quotation>();

                foreach (Document doc in documentGroup.AllEntries)
                {
                    // Documents in a group without an active layer are skipped rather than ending
                    // the merge.
                    var layer = doc.ActiveLayer();
                    if (layer != null)
                    {
                        foreach (Quotation quotation in layer.Quotations)
                        {
                            if (!quots.Contains(quotation))
                            {
                                quots.Add(quotation);
                            }
                        }
                    }
                }

                return quots;
            }

            if (entity is Folder folder)
            {
                IQueryContext<Quotation> folderContext = folder;
                return folderContext != null ? folderContext.AllQueryElements : new List<Quotation>();
            }

            return new List<Quotation>();
        }
        
        /// <summary>
        /// The three export commands are built by CreatePropertyObserverCommand with the Results
        /// property selected. The others are plain GenericCommand instances, several of which get
        /// their can-execute state re-queried through TriggerCanExecuteChanged. Call this before
        /// anything that raises OnCanExecuteChanged on these properties.
        /// </summary>
        private void CreateCommands()
        {
            RefreshCommand = new GenericCommand(RefreshCommand_Excecute);

            ExportToExcelCommand = this.CreatePropertyObserverCommand(ExportCommand_CanExecute, ExportToExcelCommand_Execute, subject => subject.Results);

            ExportToImageCommand = this.CreatePropertyObserverCommand(ExportToImageCommand_CanExecute, ExportToImageCommand_Execute, subject => subject.Results);

            SaveToPDFCommand = this.CreatePropertyObserverCommand(SaveToPDFCommand_CanExecute, SaveToPDFCommand_Execute, subject => subject.Results);

            ToggleAbsoluteFrequenciesCommand = new GenericCommand(ToggleAbsoluteFrequenciesCommand_CanExcecute, ToggleAbsoluteFrequenciesCommand_Excecute);

            ToggleRowRelativeFrequenciesCommand = new GenericCommand(ToggleRowRelativeFrequenciesCommand_CanExecute, ToggleRowRelativeFrequenciesCommand_Execute);

            ToggleColumnRelativeFrequenciesCommand = new GenericCommand(ToggleColumnRelativeFrequenciesCommand_CanExecute , ToggleColumnRelativeFrequenciesCommand_Execute);

            ToggleTableRelativeFrequenciesCommand = new GenericCommand(ToggleTableRelativeFrequenciesCommand_CanExcecute, ToggleTableRelativeFrequenciesCommand_Excecute);

            NormalizeCommand = new GenericCommand(NormalizeCommand_CanExecute, NormalizeCommand_Execute);
            
            BinarizeCommand = new GenericCommand(BinarizeCommand_CanExecute, BinarizeCommand_Execute);
            
            ShowCodesAsColumnsCommand = new GenericCommand(ShowCodesAsColumnsCommand_CanExecute, ShowCodesAsColumnsCommand_Execute);

            ShowCodesAsRowsCommand = new GenericCommand(ShowCodesAsRowsCommand_CanExecute, ShowCodesAsRowsCommand_Execute);

            ShowRowTotalsCommand = new GenericCommand(ShowRowTotalsCommand_CanExecute, ShowRowTotalsCommand_Execute);

            ShowColumnTotalsCommand = new GenericCommand(ShowColumnTotalsCommand_CanExecute, ShowColumnTotalsCommand_Execute);

            CountCodingsCommand = new GenericCommand(CountCodingsCommand_CanExecute, CountCodingsCommand_Execute);

            CountWordsCommand = new GenericCommand(CountWordsCommand_CanExecute, CountWordsCommand_Execute);

            SwitchQuotationViewToPreviewStyle = new GenericCommand(SwitchQuotationViewToPreviewStyle_Execute);

            SwitchQuotationViewToSimpleStyle = new GenericCommand(SwitchQuotationViewToSimpleStyle_Execute);

            UseQuotationExportAsExcelCommand = new GenericCommand(UseQuotationExportAsExcelCommand_CanExecute, UseQuotationExportAsExcelCommand_Execute);

            HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);

            RotateTableCommand = new GenericCommand(RotateTableCommand_Execute);
        }

        /// <summary>
        /// Returns false both before the first list update, when CachedEntities is null, and when
        /// the filtered list is empty.
        /// </summary>
        private bool UseQuotationExportAsExcelCommand_CanExecute()
        {
            if (CachedEntities != null && CachedEntities.Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hands the exporter all, selected and advanced-filtered items, and, when a cell is
        /// selected, header labels describing that cell's row and column.
        /// </summary>
        private void UseQuotationExportAsExcelCommand_Execute()
        {
            var exporter = new QuotationExcelExporter()
            {
                Session = Session,
                AdvancedFilter = AdvancedFilterModel,
                UiService = UiService,
                AllItems = GetAllItems(),
                SelectedItems = GetSelectedItems(),
                FilteredItems = GetAdvancedFilteredItems(),
                ReportTitle = Global__Code_Document_Quotation_Report.UiString(),
                InfoTitle = Global__Code_Document_Quotation_Report.UiString()
            };

            // The selected cell value gives info about the row/column data of the table.
            if (SelectedCellValue != null)
            {
                // A null TagOrGroup on the selected cell means a totals row or column, so the
                // export labels it with the totals string instead of a name.
                if (SelectedCellValue.TagOrGroup == null)
                {
                    exporter.InfoTagNameHeader = TagDocumentTableViewModel__Code_or_Group〳Colon〵.UiString();
                    exporter.InfoTagName = Global__Totals.UiString();
                }
                else
                {
                    // The group label is chosen only when the entity's type is Group; every other
                    // type gets the plain code label.
                    if (SelectedCellValue.TagOrGroup.EntityType == EntityType.Group)
                    {
                        exporter.InfoTagNameHeader = TagDocumentTableViewModel__Code_Group〳Colon〵.UiString();
                    }
                    else
                    {
                        exporter.InfoTagNameHeader = Global__Code〳Colon〵.UiString();
                    }

                    exporter.InfoTagName = SelectedCellValue.TagOrGroup.Name;
                }

                // Same totals-or-name rule as the tag side, applied to the document axis.
                if (SelectedCellValue.DocumentOrGroup == null)
                {
                    exporter.InfoDocumentNameHeader = TagDocumentTableViewModel__Document_or_Group〳Colon〵.UiString();
                    exporter.InfoDocumentName = Global__Totals.UiString();
                }
                else
                {
                    if (SelectedCellValue.DocumentOrGroup.EntityType  == EntityType.Group)
                    {
                        exporter.InfoDocumentNameHeader = TagDocumentTableViewModel__Document_Group〳Colon〵.UiString();
                    }
                    else
                    {
                        exporter.InfoDocumentNameHeader = Global__Document〳Colon〵.UiString();
                    }

                    exporter.InfoDocumentName = SelectedCellValue.DocumentOrGroup.Name;
                }
            }
            exporter.UseExportAsExcel_Execute();
        }

        /// <summary>
        /// Changes the list style and rebuilds the list from the current selection so the view
        /// shows the same quotations in the new style.
        /// </summary>
        protected void SwitchQuotationViewToSimpleStyle_Execute()
        {
            UsePreviewList = false;
            UpdateQuotationList();
        }

        protected void SwitchQuotationViewToPreviewStyle_Execute()
        {
            UsePreviewList = true;
            UpdateQuotationList();
        }

        /// <summary>
        /// Flips the flag, mirrors it into CurrentParameters, and recomputes frequencies.
        /// CurrentParameters must be non-null here, although the matching CanExecute always returns
        /// true.
        /// </summary>
        protected override void ShowExtendedHeadersCommand_Execute()
        {
            IsExtendedHeadersEnabled = !IsExtendedHeadersEnabled;
            CurrentParameters.IsExtendedHeadersEnabled = IsExtendedHeadersEnabled;
            UpdateFrequencies();
        }

        protected override bool ShowExtendedHeadersCommand_CanExecute()
        {
            return true;
        }

        #endregion
        #endregion

        #region Fields

        /// <summary>
        /// Stored through GetValue/SetValue with SelectedColorChannelProperty rather than a backing
        /// field.
        /// </summary>
        public ColorChannel SelectedColorChannel
        {
            get => (ColorChannel) GetValue(SelectedColorChannelProperty);
            set => SetValue(SelectedColorChannelProperty, value);
        }


        #endregion

        #region Handling

        /// <summary>
        /// Re-queries the can-execute state of the display toggles after any of them changes
        /// parameters. The count, export and style commands are not refreshed here.
        /// </summary>
        private void TriggerCanExecuteChanged()
        {
            ToggleAbsoluteFrequenciesCommand.OnCanExecuteChanged();
            ToggleRowRelativeFrequenciesCommand.OnCanExecuteChanged();
            ToggleColumnRelativeFrequenciesCommand.OnCanExecuteChanged();
            ToggleTableRelativeFrequenciesCommand.OnCanExecuteChanged();
            NormalizeCommand.OnCanExecuteChanged();
            ShowCodesAsColumnsCommand.OnCanExecuteChanged();
            ShowCodesAsRowsCommand.OnCanExecuteChanged();
            ShowRowTotalsCommand.OnCanExecuteChanged();
            ShowColumnTotalsCommand.OnCanExecuteChanged();
            BinarizeCommand.OnCanExecuteChanged();
        }

        #endregion

        #region Normalize Commands

        /// <summary>
        /// Like the other properties in these regions, raises PropertyChanged only when the value
        /// actually changes; assigning the same value is silent.
        /// </summary>
        public bool IsNormalizedSelected
        {
            get => _IsNormalizedSelected;
            set
            {
                bool raise = _IsNormalizedSelected != value;
                _IsNormalizedSelected = value;
                if (raise)
                    OnPropertyChanged("IsNormalizedSelected");
            }
        }

        public bool IsNormalizedEnabled
        {
            get => _IsNormalizedEnabled;
            set
            {
                bool raise = _IsNormalizedEnabled != value;
                _IsNormalizedEnabled = value;
                if (raise)
                    OnPropertyChanged("IsNormalizedEnabled");
            }
        }

        public GenericCommand NormalizeCommand
        {
            get => _NormalizeCommand;
            set
            {
                bool raise = _NormalizeCommand != value;
                _NormalizeCommand = value;
                if (raise)
                    OnPropertyChanged("NormalizeCommand");
            }
        }

        /// <summary>
        /// Requires CurrentParameters because Execute writes into it.
        /// </summary>
        private bool NormalizeCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        /// <summary>
        /// Normalize and binarize are mutually exclusive. Turning normalize on forces binarize off
        /// and disables it, and turning normalize off re-enables binarize without turning it back
        /// on.
        /// </summary>
        private void NormalizeCommand_Execute()
        {
            IsNormalizedSelected = !IsNormalizedSelected;
            // Parameters are updated even without a calculation, so a later calculation starts
            // with the chosen mode.
            CurrentParameters.IsRelativeNormalizedFrequencyEnabled = IsNormalizedSelected;
            IsBinarized = false;
            CurrentParameters.IsBinarized = false;
            IsBinarizeEnabled = !IsNormalizedSelected;

            // Frequencies and the diagram are recomputed only when a calculation exists.
            if (CurrentCalculation != null)
            {
                UpdateFrequencies();
                UpdateDiagram();
            }

            TriggerCanExecuteChanged();
        }

        #endregion
        #region Binarize Commands

        public bool IsBinarized
        {
            get => _IsBinarized;
            set
            {
                bool raise = _IsBinarized != value;
                _IsBinarized = value;
                if (raise)
                    OnPropertyChanged("IsBinarized");
            }
        }

        public bool IsBinarizeEnabled
        {
            get => _IsBinarizeEnabled;
            set
            {
                bool raise = _IsBinarizeEnabled != value;
                _IsBinarizeEnabled = value;
                if (raise)
                    OnPropertyChanged("IsBinarizeEnabled");
            }
        }

        /// <summary>
        /// Assigned in CreateCommands; unlike NormalizeCommand, its setter raises no
        /// PropertyChanged.
        /// </summary>
        public GenericCommand BinarizeCommand { get; private set; }

        /// <summary>
        /// Mirrors NormalizeCommand_Execute. Switching binarize on clears and disables normalize,
        /// and switching it off re-enables normalize without selecting it, so the two modes are
        /// never on together.
        /// </summary>
        private void BinarizeCommand_Execute()
        {
            IsBinarized = !IsBinarized;
            CurrentParameters.IsBinarized = IsBinarized;

            IsNormalizedSelected = false;
            CurrentParameters.IsRelativeNormalizedFrequencyEnabled = false;
            IsNormalizedEnabled = !IsBinarized;

            if (CurrentCalculation != null)
            {
                UpdateFrequencies();
                UpdateDiagram();
            }

            TriggerCanExecuteChanged();
        }

        /// <summary>
        /// Requires CurrentParameters because Execute writes both the binarize and normalize flags
        /// into it.
        /// </summary>
        private bool BinarizeCommand_CanExecute()
        {
            return CurrentParameters != null;
        }

        #endregion
    }
}
