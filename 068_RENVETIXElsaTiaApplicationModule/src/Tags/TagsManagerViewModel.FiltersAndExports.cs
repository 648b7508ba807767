/*
 * Backs the tag manager's diagram filtering, quotation preview, global tag and quotation filter
 * commands, code-list report, Excel export and chart image export. The diagram filter model's
 * Refresh event is moved to each new model; on refresh, the document and memo predicates are
 * combined into one filter on the bar chart. The global filter commands wrap their actions in
 * transactionless work units run through the UI service. Excel export gathers every tag by walking
 * the tag folder tree into _AllTagsSorted, which is rebuilt on each GetAllItems call. Image export
 * is chosen by the current list mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Diagrams;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// ViewModel for the tag manager.
    /// </summary>
    public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, TagGroupViewModel>
    {
        /// <summary>
        /// Moves the Refresh subscription from the previous filter model to the new one, so only
        /// the current model drives DiagramFilterModel_Refresh and a replaced model no longer calls
        /// it. Either argument may be null, for example when a model is first assigned or is
        /// cleared.
        /// </summary>
        private void DiagramFilterModel_Changed(FilterViewModel oldFilter, FilterViewModel newFilter)
        {
            if (oldFilter != null)
            {
                oldFilter.Refresh -= DiagramFilterModel_Refresh;
            }

            if (newFilter != null)
            {
                newFilter.Refresh += DiagramFilterModel_Refresh;
            }
        }

        /// <summary>
        /// Starts a fresh filter model whose global criteria are the project's document filter and
        /// memo filter. The refresh handler later asks this model for one predicate per type.
        /// </summary>
        protected override void InitailizeGlobalDiagramFilter()
        {
            DiagramFilterModel = new FilterViewModel();
            DiagramFilterModel.AddGlobalFilterCriteria(Session.Project.DocumentFilter);
            DiagramFilterModel.AddGlobalFilterCriteria(Session.Project.MemoFilter);
        }

        /// <summary>
        /// Rebuilds the diagram's filter from the current filter model. It does nothing when the
        /// interaction service returns no diagram.
        /// </summary>
        private void DiagramFilterModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            var barchart = InteractionService.GetDiagram();
            if (barchart != null)
            {
                // Because of the null-conditional calls, a null filter model yields two null
                // predicates, and that leads to a reset.
                var documentFilter = DiagramFilterModel?.GetPredicateForType(typeof(Document));
                var memoFilter = DiagramFilterModel?.GetPredicateForType(typeof(Memo));

                if (documentFilter == null && memoFilter == null)
                {
                    barchart.ResetFilter();
                }
                else
                {
                    // The bar chart is reset only when both predicates are absent; otherwise a memo
                    // is tested by the memo predicate and any other item by the document predicate,
                    // and a missing predicate admits every item of its kind.
                    barchart.InstallFilter(item => item is Memo ? memoFilter == null || memoFilter(item) : documentFilter == null || documentFilter(item));
                }
            }
        }

        /// <summary>
        /// Posts the list refresh at Background priority, so it runs after pending higher-priority
        /// dispatcher work. The null-conditional skips the refresh when no interaction service
        /// exists when it runs.
        /// </summary>
        private void FolderCache_FoldersChanged(object sender, EventArgs e)
        {
            Dispatcher.InvokeAsync(() => InteractionService?.RefreshList(), DispatcherPriority.Background);
        }

        #region QuotationList

        /// <summary>
        /// The setter always stores the value but raises PropertyChanged only when the reference
        /// actually changes.
        /// </summary>
        public QuotationReader.ViewModels.QuotationReaderViewModel QuotationList
        {
            get { return _QuotationList; }
            set
            {
                var different = !ReferenceEquals(_QuotationList, value);
                _QuotationList = value;
                if (different)
                {
                    OnPropertyChanged(nameof(QuotationList));
                }
            }
        }

        #endregion

        #region Preview UI state control

        /// <summary>
        /// After the base preview update, hands the selected entity to the quotation list so it
        /// shows that entity's quotations.
        /// </summary>
        protected override void UpdatePreview()
        {
            base.UpdatePreview();

            //only show quotation preview if details are shown, no need to do otherwise
            if (ShowDetailsState != DetailsState.Visible)
            {
                return;
            }

            // An earlier update that is still queued is aborted, so a burst of selection changes
            // leaves only the latest one to run.
            if (CurrentOperation?.Status is DispatcherOperationStatus.Pending)
            {
                CurrentOperation.Abort();
            }
            // The selection is read when the queued delegate runs, not when it is queued. The
            // entity set as SourceEntity, which may be null when nothing or a non-entity is
            // selected, also becomes the operation's result.
            CurrentOperation = Dispatcher.InvokeAsync(() =>
            {
                var qrs = QuotationList;
                var currentEntity = (SingleSelectedItem as IEntityViewModel)?.Entity;
                var res = currentEntity;
                qrs.SourceEntity = currentEntity;
                return res;
            }, DispatcherPriority.Background);
        }
        #endregion


        /// <summary>
        /// Sets a global tag filter made from the groups of all selected group view models.
        /// </summary>
        private void SetGlobalTagFilter_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            List<TagGroup> selectedTagGroups = [];
            selectedTagGroups.AddRange(SelectedGroups.Select(vm => vm.Group));

            GlobalFilterAction.SimpleOperator filterOP;
            // And maps to And; Or and any other value of FilterSetOperation fall back to Or.
            switch (FilterSetOperation)
            {
                case FilterSetOperation.And:
                    filterOP = GlobalFilterAction.SimpleOperator.And;
                    break;
                case FilterSetOperation.Or:
                    filterOP = GlobalFilterAction.SimpleOperator.Or;
                    break;
                default:
                    filterOP = GlobalFilterAction.SimpleOperator.Or;
                    break;
            }

            var action = new SetTagFilterAction(Session, selectedTagGroups, filterOP);
            // The action runs through the UI service without a transaction. The delegate reports
            // Success once Execute returns, and the last string is the message used when the work
            // fails.
            InteractionService.UiService.ExecuteWorkTransactionless(false,
                UiStrings.Global__Global_Code_Filter.UiString(), UiString.Null, UiString.Null,
                UiStrings.Global__Global_Code_Filter_Not_Possible.UiString(),
                wu =>
                {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });

            // The local group filter is cleared after the work call returns.
            ClearGroupFilter();
        }

        /// <summary>
        /// Enabled only when at least one group is selected; a null collection also disables the
        /// command.
        /// </summary>
        private void SetGlobalTagFilter_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {

            e.CanExecute = SelectedGroups != null && SelectedGroups.Count > 0;
        }

        /// <summary>
        /// Works like SetGlobalTagFilter_Execute, but it uses the selected tags with a quotation
        /// filter action and maps the operator the same way.
        /// </summary>
        private void SetGlobalQuotationFilter_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var selectedTags = SelectedTags;

            GlobalFilterAction.SimpleOperator filterOP;
            switch (FilterSetOperation)
            {
                case FilterSetOperation.And:
                    filterOP = GlobalFilterAction.SimpleOperator.And;
                    break;
                case FilterSetOperation.Or:
                    filterOP = GlobalFilterAction.SimpleOperator.Or;
                    break;
                default:
                    filterOP = GlobalFilterAction.SimpleOperator.Or;
                    break;
            }

            var action = new SetQuotationFilterAction(Session, selectedTags, filterOP);
            InteractionService.UiService.ExecuteWorkTransactionless(false,
                UiStrings.Global__Global_Quotation_Filter.UiString(), UiString.Null, UiString.Null,
                UiStrings.Global__Global_Quotation_Filter_Not_Possible.UiString(),
                wu =>
                {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });
            ClearGroupFilter();
        }

        /// <summary>
        /// Enabled whenever HasSelection reports a selection.
        /// </summary>
        private void SetGlobalQuotationFilter_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = HasSelection();
        }

        #region Compound Filter Command

        /// <summary>
        /// Stores every value but raises PropertyChanged only for a different reference.
        /// </summary>
        public CompoundCommand SetGlobalGroupsOrItemsFilterCommand
        {
            get { return _SetGlobalGroupsOrItemsFilterCommand; }
            set
            {
                var different = !ReferenceEquals(_SetGlobalGroupsOrItemsFilterCommand, value);
                _SetGlobalGroupsOrItemsFilterCommand = value;
                if (different)
                {
                    OnPropertyChanged(nameof(SetGlobalGroupsOrItemsFilterCommand));
                }
            }
        }

        /// <summary>
        /// Unlike the other setters here, the assignment itself is skipped when the same reference
        /// is passed.
        /// </summary>
        public GenericCommand ClearGlobalGroupsOrItemsFilterCommand
        {
            get { return _ClearGlobalGroupsOrItemsFilterCommand; }
            set
            {
                if (!ReferenceEquals(_ClearGlobalGroupsOrItemsFilterCommand, value))
                {
                    _ClearGlobalGroupsOrItemsFilterCommand = value;
                    OnPropertyChanged(nameof(ClearGlobalGroupsOrItemsFilterCommand));
                }
            }
        }
        /// <summary>
        /// Clears the global quotation filter and then the global tag filter inside one work unit.
        /// Unlike the set commands, it leaves the local group filter untouched.
        /// </summary>
        private void ClearGlobalGroupsOrItemsFilterCommand_Execute()
        {
            var qfAction = new ClearQuotationFilterAction(Session);
            var tfAction = new ClearTagFilterAction(Session);

            InteractionService.UiService.ExecuteWorkTransactionless(false,
                UiStrings.Global__Clear_Global_Filter.UiString(), UiString.Null, UiString.Null,
                UiStrings.TagsManagerViewModel__Failed_to_Clear_Global_Filter.UiString(),
                wu =>
                {
                    qfAction.Execute(wu);
                    tfAction.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        #endregion

        #region Code List


        /// <summary>
        /// Re-queries the enabled state of the code-list command whenever the items collection
        /// changes.
        /// </summary>
        protected override void OnItemsCollectionChanged()
        {
            base.OnItemsCollectionChanged();
            OutputListOfCodesCommand?.OnCanExecuteChanged();
        }

        #region OutputListOfCodesCommand

        /// <summary>
        /// Backed by a dependency property rather than a field.
        /// </summary>
        public GenericCommand<object> OutputListOfCodesCommand
        {
            get { return (GenericCommand<object>)GetValue(OutputListOfCodesCommandProperty); }
            set { SetValue(OutputListOfCodesCommandProperty, value); }
        }

        /// <summary>
        /// Enabled whenever the project has at least one tag, whatever the list currently shows.
        /// </summary>
        private bool OutputListOfCodes_CanExecute(object obj)
        {
            return Session.Project.Tags.Any();
        }
        /// <summary>
        /// The command parameter is ignored; the report always covers the code list.
        /// </summary>
        private void OutputListOfCodes_Execute(object na)
        {
            InteractionService.CreateAndOpenReport(ReportType.CodeList);
        }
        #endregion

        #endregion

        #region ExcelExport für Codes

        /// <summary>
        /// Same condition as the code-list command: the project must contain at least one tag.
        /// </summary>
        protected override bool ExcelExport_CanExecute()
        {
            return Session.Project.Tags.Count > 0;
        }

        /// <summary>
        /// Uses the base parameters and also passes the project's tag folder to the tag-specific
        /// report.
        /// </summary>
        protected override EntityExcelReport GetReportGenerator( IReadOnlyCollection<Entity> entities,  ExcelExportMetaData meta, List<ExcelExportColumnDefinition> export, UiString reportTitle, string excelFilename)
        {
            return new TagExcelReport(entities, meta, export, reportTitle, excelFilename, Session.Project.TagFolder);
        }

        /// <summary>
        /// Rebuilds _AllTagsSorted from scratch on every call and repopulates the folder cache for
        /// tags first. With no session, project or tag folder, the result is an empty array.
        /// ToArray returns a new array, so a later rebuild does not change a collection already
        /// returned.
        /// </summary>
        protected override IReadOnlyCollection<Entity> GetAllItems()
        {
            _AllTagsSorted = [];
            _folderCache?.Clear();
            _folderCache?.Populate(EntityType.Tag);

            var folder = Session?.Project?.TagFolder;
            if (folder != null)
            {
                BuildFolderTreeRecursive(folder);
            }
            return _AllTagsSorted.ToArray();
        }

        /// <summary>
        /// Depth-first walk of the folder tree. Subfolders, ordered by name, are visited
        /// recursively before the folder's own tags. Tags are ordered by Order and then by Name,
        /// and each is followed at once by its descendants. Example: a folder with subfolder B
        /// holding tag X, plus tags T1 (Order 2) and T2 (Order 1), yields X, T2, T1.
        /// </summary>
        private void BuildFolderTreeRecursive(Folder folder)
        {

            foreach (var f in folder.Entries.OfType<Folder>().OrderBy(f => f.Name))
            {
                BuildFolderTreeRecursive(f);
            }

            foreach (var tag in folder.Entries.OfType<Tag>().OrderBy(t => t.Order).ThenBy(t => t.Name))
            {
                _AllTagsSorted.Add(tag);
                AddChildren(tag);
            }
        }

        /// <summary>
        /// Keeps only Tag items, in the order the interaction service sorted the selection.
        /// </summary>
        protected override IReadOnlyCollection<Entity> GetSelectedItems()
        {
            return InteractionService.GetSelectedItemsSorted().OfType<Tag>().ToArray();
        }

        /// <summary>
        /// Keeps only Tag items from the filtered list, in the service's sort order.
        /// </summary>
        protected override IReadOnlyCollection<Entity> GetFilteredItems()
        {
            return InteractionService.GetFilteredItemsSorted().OfType<Tag>().ToArray();
        }

        /// <summary>
        /// Adds the descendants in pre-order: each child, then its whole subtree. Children keep the
        /// order of the Children collection and are not re-sorted.
        /// </summary>
        private void AddChildren(Tag tag)
        {
            foreach (var child in tag.Children)
            {
                _AllTagsSorted.Add(child);
                AddChildren(child);
            }
        }

        /// <summary>
        /// Default columns are used unless a column choice was cached in the session settings.
        /// After a successful export, the chosen columns are stored so the next export preselects
        /// them.
        /// </summary>
        protected override void ExcelExport_Execute()
        {
            var columnNames = new[] { "Name".NlsNeutral(), "Comment".NlsNeutral(), "Groups".NlsNeutral(),"Owner".NlsNeutral()};
            if (Session.HasSetting(CachedDefaults))
            {
                columnNames = Session.GetSetting(CachedDefaults);
            }

            UiString fileName = UiStrings.TagsManagerViewModel__Codes_Excel_Export.UiString();
            UiString reportTitle = UiStrings.Global__Code_Manager.UiString();
            var res = ExportExcel(columnNames, reportTitle, fileName);
            if (res.Success)
            {
                Session.SetSetting(CachedDefaults, res.Columns);
            }
        }

        /// <summary>
        /// Column order is name (with a tag color function), comment, grounding, density, groups,
        /// then the common columns from the base class.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var export = new List<ExcelExportColumnDefinition>();
            var exportItem = GetNameDefinition(UiStrings.Global__Code.UiString());
            exportItem.GetColorFunction = CreateColorFunction();
            export.Add(exportItem);
            export.Add(GetCommentDefinition());


            // Grounding and density are numeric columns aligned to the right.
            var item = new Func<Entity, object>(e => (e as Tag).Grounding);
            exportItem = new ExcelExportColumnDefinition("Grounding".NlsNeutral(), UiStrings.Global__Grounded.UiString(), item, DataFormat.Numeric,
                HorizontalOrientation:HorizontalOrientation.Right);
            export.Add(exportItem);

            item = new Func<Entity, object>(e => (e as Tag).Density);
            exportItem = new ExcelExportColumnDefinition("Density".NlsNeutral(), UiStrings.Global__Density.UiString(), item, DataFormat.Numeric,HorizontalOrientation:HorizontalOrientation.Right);
            export.Add(exportItem);

            // Lists the tag's groups one name per line. Trim removes the final line break, so
            // groups A and B give "A", a line break, "B". A non-tag entity or a tag with no groups
            // gives an empty string.
            item = e =>
            {
                if (!(e is Tag tag))
                {
                    return string.Empty;
                }

                var res = string.Empty;
                using (var stringWriter = new System.IO.StringWriter())
                {
                    foreach (var group in tag.Groups())
                    {
                        stringWriter.WriteLine(group.Name);
                    }

                    res = stringWriter.ToString().Trim();
                }

                return res;
            };
            exportItem = new ExcelExportColumnDefinition("Groups".NlsNeutral(), UiStrings.Global__Code_Groups.UiString(), item, DataFormat.String, 40);
            export.Add(exportItem);
            export.AddRange(GetCommonExcelExportDefinitions());
            return export;
        }

        /// <summary>
        /// The creation date uses local time from DateTime.Now, and the current user is recorded as
        /// creator.
        /// </summary>
        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            return new ExcelExportMetaData()
            {
                Project = Session.Project,
                Title = UiStrings.Global__Code_Report.UiString(),
                Creator = Session.CurrentUser,
                CreationDate = DateTime.Now
            };
        }
        #endregion

        #region max groundedness
        public int FilteredMaxGrounding
        {
            get => (int)GetValue(FilteredMaxGroundingProperty);
            set => SetValue(FilteredMaxGroundingProperty, value);
        }
        #endregion

        #region Create Code Group

        public GenericCommand CreateCodeGroupCommand
        {
            get { return (GenericCommand)GetValue(CreateCodeGroupCommandProperty); }
            set { SetValue(CreateCodeGroupCommandProperty, value); }
        }
        /// <summary>
        /// Opens the new-group flow, passing the selected tags as initial members and the
        /// interaction service's UI service.
        /// </summary>
        private void CreateCodeGroup_Execute()
        {
            var ps = new NewGroupService<TagGroup, Tag>.Parameters<Tag>(SelectedTags, (IUiService)InteractionService.UiService);
            NewGroupService<TagGroup, Tag>.Execute(Session, ps);
        }

        #endregion

        #region Barchart Export

        public GenericCommand ExportToImageCommand
        {
            get { return (GenericCommand)GetValue(ExportToImageCommandProperty); }
            set { SetValue(ExportToImageCommandProperty, value); }
        }

        /// <summary>
        /// Does nothing when GetTags returns no tags. It then exports according to ItemsListMode;
        /// any mode other than bar chart, cloud or treemap exports nothing.
        /// </summary>
        private void ExportToImage_Execute()
        {
            var tags = GetTags().ToList();

            if (!tags.Any())
            {
                return;
            }

            if (ItemsListMode == ListMode.BarChart)
            {
                ExportBarchart(tags);
                return;
            }

            if (ItemsListMode == ListMode.Cloud)
            {
                ExportCloud(tags);
                return;
            }

            if (ItemsListMode == ListMode.Treemap)
            {
                // The treemap export is called without the tag list.
                ExportTreemap();
            }
        }

        /// <summary>
        /// Builds one export item per tag, with name, grounding and color, in the order of the
        /// list.
        /// </summary>
        private void ExportBarchart(List<Tag> tags)
        {
            var exportList = new List<BarchartExportItem>();
            foreach (var tag in tags)
            {
                exportList.Add(new BarchartExportItem(tag.Name, tag.Grounding, tag.ColorDefinition));
            }

            var export = new BarChartExport(exportList);
            // The dimensions must be computed before BitMapHeight is read.
            export.ComputeDimensions();

            // When the computed height exceeds 65500, an error is shown and the export stops
            // before any file is requested.
            if (export.BitMapHeight > 65500)
            {
                UiString message = UiStrings.TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an.UiString();
                UiString title = UiStrings.TagsManagerViewModel__Too_many_codes_for_export.UiString();
                InteractionService.UiService.Error(message, title);
                return;
            }

            // The suggested file name is built from the project name. A null or empty result, as
            // when the dialog is dismissed, ends the export.
            var exportFile = InteractionService.QueryImageExportFile(string.Format(UiStrings.TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵, ((Project)Session.Project).Name));
            if (string.IsNullOrEmpty(exportFile))
            {
                return;
            }

            var uiService = InteractionService.UiService;
            // The image is written inside a work unit that has completion, cancellation and
            // failure messages. The delegate reports Success once Export returns.
            uiService.ExecuteWorkTransactionless(false,
                UiStrings.Global__Codes_Export.UiString(),
                UiStrings.Global__Codes_Export_Completed.UiString(),
                UiStrings.Global__Codes_Export_Cancelled.UiString(),
                UiStrings.Global__Codes_Export_Failed.UiString(),
                workUnit =>
                {
                    export.Export(exportFile, uiService);
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        #endregion
    }
}
