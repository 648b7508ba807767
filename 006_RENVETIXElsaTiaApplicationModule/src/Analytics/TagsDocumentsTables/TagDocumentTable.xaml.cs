/*
 * Code-behind for a table that crosses tags with documents. It builds a TagDocumentTableViewModel
 * when the hosting primary item initializes. It sends grid selection, header clicks and header
 * context menus to that view model, and maps the view model's SelectedCellValue back onto the
 * grid. A TableMetaData wrapping ResultDataGrid, created in the session constructor, generates the
 * columns and keeps templates, header widths and grid selection. Explicit interface members let
 * the view model drive selection, column widths, Excel export and image or PDF export of the chart
 * and Sankey controls. Closing the primary item unhooks the handlers, disposes the view model,
 * clears the metadata and saves settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using Fluent;

using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using WindowOpenOption = RENVETIX.ElsaTia.UI.WindowOpenOption;

using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;
using RENVETIX.ElsaTia.UI.Controls.EmptyStates;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Services.TextEditing;

using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views;

using for_Fluent = System.Windows.Media;

using Colors = System.Windows.Media.Colors;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
    public partial class TagDocumentTable : PrimaryContentUserControl, IRemembersLastWindowPosition, IUserInterfaceAbstraction, IQuotationReaderUserInterface,
        IItemWithHelp, IPublicCommandProvider
    {
        #region Constants

        /// <summary>
        /// Application-wide integer setting for how the window opens; GetWindowOpenOption casts it
        /// to WindowOpenOption and uses ShowInDocumentPane when the setting is absent.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting =
            new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{B43BA7B4-D20B-4CEA-9ECD-2B68F4FE9108}")));

        #endregion

        #region Static Fields

        /// <summary>
        /// Storage for the last window position, exposed only through
        /// IRemembersLastWindowPosition.Setting below.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{6CB90696-9F6D-48E3-9F6D-BF1399D03B79}")));

        /// <summary>
        /// The list layout settings that follow (tag, tag group, document, document group and
        /// quotation lists) are typed as ProjectSetting but constructed as UserProjectSetting, each
        /// with its own definition id.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> TagListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{BB263E10-8877-43EB-8998-C55B609AA7B7}")));

        public static readonly ProjectSetting<SimpleValueDictionary> TagListHierarchicalViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{4E306C30-A06D-443E-B8A5-2AA91C401653}")));

        public static readonly ProjectSetting<SimpleValueDictionary> TagGroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{22470416-F07F-4029-9FC6-E99EA6EEB435}")));

        public static readonly ProjectSetting<SimpleValueDictionary> DocumentListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{E2D7ADF1-1A67-4349-A66D-F3B581A363D7}")));

        public static readonly ProjectSetting<SimpleValueDictionary> DocumentGroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{E9C221FD-03FF-4531-A2E5-4445E4038396}")));

        public static readonly ProjectSetting<SimpleValueDictionary> QuotationSimpleListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{C54425A7-C7E7-4568-B96A-6713D8F27796}")));

        #endregion // Static Fields

        #region Instance Fields

        /// <summary>
        /// Set only by the session constructor; the parameterless constructor leaves it null, so
        /// every member that calls MetaData depends on the session constructor having been used.
        /// </summary>
        private readonly TableMetaData MetaData;

        /// <summary>
        /// Kept until OnPrimaryClientInitialize, where it is passed to the view model constructor,
        /// because the view model does not exist before then.
        /// </summary>
        private bool HandleDefaultExpandedState;

        #endregion // Instance Fields

        #region Properties

        /// <summary>
        /// Reading returns null whenever DataContext holds anything other than this view model
        /// type, so handlers that run before OnPrimaryClientInitialize see null.
        /// </summary>
        public TagDocumentTableViewModel ViewModel
        {
            get => DataContext as TagDocumentTableViewModel;
            set => DataContext = value;
        }

        #endregion // Properties

        #region Constructor

        /// <summary>
        /// Only loads the XAML; MetaData and HandleDefaultExpandedState keep their defaults.
        /// </summary>
        public TagDocumentTable()
        {
            InitializeComponent();
        }

        public TagDocumentTable(ProjectUiSession session, bool handleDefaultExpandedState)
            : base(session)
        {
            ITelemetry.TrackEvent("Feature.Analysis.CodeDocumentTable");
            HandleDefaultExpandedState = handleDefaultExpandedState;
            // InitializeComponent must run before TableMetaData is built, because ResultDataGrid
            // is created by it and would otherwise be passed as null.
            InitializeComponent();
            MetaData = new TableMetaData(ResultDataGrid)
            {
                DefaultColumnWidth = Properties.Settings.Default.CDTableColumnWidth
            };
         }
        #endregion // Constructor

        #region Event Handling

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Mirrors a view-model selection into the grid by scanning every row and every
            // item-array position, so a 20 x 10 table makes 200 comparisons. A null value returns
            // early and leaves the current grid selection as it is. Total cells are skipped even
            // when they match.
            if (e.PropertyName == nameof(ViewModel.SelectedCellValue))
            {
                if (ViewModel.SelectedCellValue == null)
                {
                    return;
                }

                for (int i = 0; i < ResultDataGrid.Items.Count; i++)
                {
                    DataRowView row = ResultDataGrid.Items[i] as DataRowView;
                    for (int j = 0; j < row.Row.ItemArray.Length; j++)
                    {
                        TagDocumentTableCellViewModel cell = row.Row.ItemArray[j] as TagDocumentTableCellViewModel;
                        if (cell != null && !cell.IsTotal && cell == ViewModel.SelectedCellValue)
                        {
                            // The item-array position j is used directly as the index into
                            // Columns, so cell order in each DataRow has to line up with the
                            // grid's column order.
                            ResultDataGrid.CurrentCell = new DataGridCellInfo(ResultDataGrid.Items[i], ResultDataGrid.Columns[j]);
                            if (!ResultDataGrid.SelectedCells.Contains(ResultDataGrid.CurrentCell))
                            {
                                ResultDataGrid.SelectedCells.Add(ResultDataGrid.CurrentCell);
                            }
                        }
                    }
                }
            }
        }

        private void DataGridAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // update width of datagridcolumns
            DataTable results = ViewModel.Results;
            String columnName = e.Column.Header.ToString();
            DataColumn column = results.Columns[columnName];

            e.Column = MetaData.GenerateColumn(column, e.PropertyType, ViewModel.AutoSizeColumns);
        }

        /// <summary>
        /// Only the first selected cell counts. A cell view model is passed to CellValueSelected. A
        /// HeaderViewModel stored in the row, such as a row header, clears the grid selection and
        /// calls HeaderSelected. Any other value clears the selection and reports null.
        /// </summary>
        private void DataGrid_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            DataGrid gridView = sender as DataGrid;
            if (gridView == null)
            {
                return;
            }

            DataGridCellInfo info = gridView.SelectedCells.FirstOrDefault();

            if (!info.IsValid)
            {
                ViewModel.CellValueSelected(null);
            }

            DataRowView row = info.Item as DataRowView;
            if (row != null)
            {
                // The row is indexed by the column's DisplayIndex, the position it currently shows
                // at, not by the item-array position used in ViewModel_PropertyChanged.
                int columnIndex = info.Column.DisplayIndex;
                TagDocumentTableCellViewModel cell = row[columnIndex] as TagDocumentTableCellViewModel;
                if (cell == null)
                {
                    ResultDataGrid.SelectedCells.Clear();
                    HeaderViewModel cell2 = row[columnIndex] as HeaderViewModel;
                    if (cell2 != null)
                    {
                        ViewModel.HeaderSelected(cell2);
                    }
                    else
                    {
                        ViewModel.CellValueSelected(null);
                    }
                }
                else
                {
                    ViewModel.CellValueSelected(cell);
                }
            }
        }

        /// <summary>
        /// Sets a fixed width only on columns whose header is a HeaderViewModel, so other columns
        /// keep their width; a spinner value of 80 gives each such column a width of 80.
        /// </summary>
        private void Spinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            foreach (DataGridColumn col in ResultDataGrid.Columns)
            {
                if (col.Header is HeaderViewModel)
                {
                    col.Width = new DataGridLength(e.NewValue);
                }
            }
        }

        /// <summary>
        /// A click on a column header selects the whole column through the view model. Sources that
        /// are not a DataGridColumnHeader holding a HeaderViewModel are ignored, and cell selection
        /// is cleared first so grid cells and header selection do not mix.
        /// </summary>
        private void SelectColumn_OnClick(object sender, RoutedEventArgs e)
        {
            DataGridColumnHeader header = e.OriginalSource as DataGridColumnHeader;
            if (header == null)
            {
                return;
            }

            HeaderViewModel model = header.Content as HeaderViewModel;
            if (model == null)
            {
                return;
            }

            ResultDataGrid.SelectedCells.Clear();
            ViewModel.HeaderSelected(model);
        }

        /// <summary>
        /// Builds the header menu on demand for a single-entity list and opens it by hand on the
        /// clicked element. Handled is set even when no menu comes back, which also suppresses the
        /// grid's default context menu for headers.
        /// </summary>
        private void DataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement element = e.OriginalSource as FrameworkElement;
            if (element != null)
            {
                HeaderViewModel model = element.DataContext as HeaderViewModel;
                if (model != null)
                {
                    ResultDataGrid.SelectedCells.Clear();
                    ViewModel.HeaderSelected(model);
                    ContextMenu menu = ViewModel.CreateHeaderContextMenu(new List<Entity> { model.Entity });
                    if (menu != null)
                    {
                        element.ContextMenu = menu;
                        menu.IsOpen = true;
                    }

                    e.Handled = true;
                }
            }
        }

        #endregion // Event Handling

        #region IUserInterfaceAbstraction Members

        /// <summary>
        /// The selection held by the view model is pushed to the grid through MetaData.
        /// </summary>
        void IUserInterfaceAbstraction.SetSelection(AnalyticsViewModelBase viewModel)
        {
            MetaData.SetSelection(viewModel);
        }

        void IUserInterfaceAbstraction.SetSelection(Entity rowEntity, Entity columnEntity)
        {
            // Looks up the cell for the row and column entity pair; when there is none, neither
            // the view model nor the grid changes. Otherwise the view model is updated before the
            // grid selection.
            TagDocumentTableCellViewModel cell = MetaData.GetCodeDocumentViewModel(rowEntity, columnEntity);
            if (cell != null)
            {
                ViewModel.SetCellValue(cell);
                MetaData.SetSelection(cell);
            }
        }

        /// <summary>
        /// Same width rule as Spinner_ValueChanged, taking an integer width from the view model
        /// instead of the spinner.
        /// </summary>
        void IUserInterfaceAbstraction.SetColumnWidth(int width)
        {
            foreach (DataGridColumn col in ResultDataGrid.Columns)
            {
                if (col.Header is HeaderViewModel)
                {
                    col.Width = new DataGridLength(width);
                }
            }
        }

        void IUserInterfaceAbstraction.ClearSelection()
        {
            // Clears the grid-side selection in MetaData first, then the view model's selection.
            MetaData.ClearSelection();
            ViewModel.ClearSelection();
        }

        void IUserInterfaceAbstraction.InvalidateUserInterface()
        {
        }

        void IUserInterfaceAbstraction.AutoSizeDataColumns(bool enable)
        {
            MetaData.AutoSizeDataColumns(enable);
        }

        void IUserInterfaceAbstraction.SaveVolatileInformation()
        {
            // Header widths are saved through MetaData so they can be restored.
            MetaData.SaveHeaderWidthInformation();
        }

        /// <summary>
        /// Builds ExcelExportMetaData from the session, fixed UI strings and the header
        /// information, then runs ExcelExporter. Any exception goes to
        /// UiService.HandleIOExceptions; when that returns false, a generic export error dialog is
        /// shown.
        /// </summary>
        void IUserInterfaceAbstraction.ExportToExcel(DataTable table, HeaderInformation headerInfo, bool showHeader)
        {
            ExcelExporter exporter = null;

            try
            {
                CodeDocumentHeaderInformation info = headerInfo as CodeDocumentHeaderInformation;

                var metaData = new ExcelExportMetaData
                {
                    ApplicationType = ApplicationType.CodeDocumentTable,
                    Project = Session.Project,
                    Title = UiStrings.TagDocumentTable__Code_Document_Report,
                    Creator = Session.CurrentUser,
                    CreationDate = DateTime.Now,
                    GroundednessText = UiStrings.TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a,
                    GroupSizeText = UiStrings.TagDocumentTable__Number_of_documents_in_a_document_group_or_number
                };
                // add filters
                if ((headerInfo.GloablFilters != null) && headerInfo.GloablFilters.Any())
                {
                    // Global filters are stored under the single key "global", and only when the
                    // list exists and has at least one entry.
                    Dictionary<string, List<string>> filterDescriptions = new Dictionary<string, List<string>>
                    {
                         { "global", headerInfo.GloablFilters }
                    };

                    metaData.FilterDescriptions = filterDescriptions;
                }

                // Values starts as the header info's export term; in the binary case it is
                // replaced by the binary label, while the normalized case only adds a note.
                metaData.Values = info.GetExportValueTerm();
                metaData.ElementType = info.GetFrequencyCountTerm();
                if (info.IsNormalized)
                {
                    metaData.Normalized = UiStrings.TagDocumentTable__Table_values_are_normalized;
                }

                if (info.IsBinarized)
                {
                    metaData.Binarized = UiStrings.TagDocumentTable__Table_values_are_binary;
                    metaData.Values = UiStrings.TagDocumentTable__Binary;
                }

                exporter = new ExcelExporter(table, metaData, showHeader, info, UiService);
                // When CanExport is false nothing is written and nothing is reported; errors
                // recorded in Result after the export go to ExcelHelper.
                if (exporter.CanExport)
                {
                    exporter.ExportToExcel(TableTypeEnum.CodeDocumentTable);
                    if (exporter.Result.HasError)
                    {
                        ExcelHelper.ReportExportError(exporter.Result, UiService);
                    }
                }
            }
            catch (Exception e)
            {
                var title = UiStrings.Global__Export_Failed.UiString();
                var exceptionInformation = new ExceptionInformation
                {
                    IsForFile = true,
                    DialogTitle = title,
                    AccessType = AccessType.Write
                };
                // The exporter is still null if the failure happened before or during its
                // construction; in that case no file name is given to the error handler.
                if (exporter != null)
                {
                    exceptionInformation.DesiredFileOrDirectoryName = exporter.ExportFileName;
                }

                if (!UiService.HandleIOExceptions(e, exceptionInformation))
                {
                    var message = UiStrings.TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel〳Period〵.UiString();
                    UiService.Error(message, title);
                }
            }
        }

        /// <summary>
        /// Asks for a PNG file name, starting in the last used reporting folder; a null or empty
        /// name is treated as cancel and nothing is exported.
        /// </summary>
        void IUserInterfaceAbstraction.ExportBarchartToImage()
        {
            IUiService uiService = UiService;

            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(
                Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            var fileNameParameters = new SaveFilenNameParameters
            {
                DesiredFileName = UiStrings.TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart,
                DefaultExtension = "png",
                FileTypeFilter =
                    UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png,
                DialogTitle = UiStrings.Global__Save_Bar_Chart,
                DefaultDirectory = lastUsedFolder
            };

            string fileName = uiService.AskForSaveFileName(fileNameParameters);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            ChartControl.ExportToImage(fileName, uiService);
        }

        /// <summary>
        /// Same flow as the bar chart export, but it writes the Sankey control SControl.
        /// </summary>
        void IUserInterfaceAbstraction.ExportSankeyToImage()
        {

            IUiService uiService = UiService;

            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(
                Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            var fileNameParameters = new SaveFilenNameParameters
            {
                DesiredFileName = UiStrings.TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram,
                DefaultExtension = "png",
                FileTypeFilter =
                    UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png,
                DialogTitle = UiStrings.Global__Save_Sankey_Diagram,
                DefaultDirectory = lastUsedFolder
            };

            string fileName = uiService.AskForSaveFileName(fileNameParameters);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            SControl.ExportToImage(fileName, uiService);
        }

        /// <summary>
        /// Exports the Sankey diagram to PDF inside a work unit, after the same save dialog and
        /// cancel check.
        /// </summary>
        void IUserInterfaceAbstraction.ExportSankeyToPDF()
        {
            IUiService uiService = UiService;

            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(
                Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            var fileNameParameters = new SaveFilenNameParameters
            {
                DesiredFileName = UiStrings.TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram,
                DefaultExtension = "pdf",
                FileTypeFilter =
                    UiStrings.MergeConflictResultControl__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf,
                DialogTitle = UiStrings.Global__Save_Sankey_Diagram,
                DefaultDirectory = lastUsedFolder
            };

            string saveFileName = uiService.AskForSaveFileName(fileNameParameters);
            if (string.IsNullOrEmpty(saveFileName))
            {
                return;
            }

            uiService.ExecuteWorkTransactionless(false, UiStrings.Global__Export_Graph_to_PDF.UiString(), wu =>
            {
                // Dispatcher.Invoke runs the export on this control's dispatcher thread, whichever
                // thread runs the work delegate, because SControl is a UI element.
                Dispatcher.Invoke(() =>
                {
                    SControl.ExportToPDF(saveFileName, GetBackgroundBrush(), uiService);
                });

                // The work unit reports success once Invoke returns.
                return WorkUnit.WorkOutcome.Succeeded;
            });
        }

        /// <summary>
        /// Looks up DefaultBackgroundBrush in the resource chain. FindResource throws when the key
        /// is missing; the fallback is a fixed dark colour under a dark theme and white otherwise.
        /// </summary>
        private for_Fluent.SolidColorBrush GetBackgroundBrush()
        {
            try
            {
                return (for_Fluent.SolidColorBrush)FindResource("DefaultBackgroundBrush");
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                if (ColorThemeManager.Current.IsDarkTheme)
                {
                    return new for_Fluent.SolidColorBrush("#272727".ToColor());
                }

                return new for_Fluent.SolidColorBrush(Colors.White);
            }
        }

        void IUserInterfaceAbstraction.RequestHelp(string helpTopic, string subTopic)
        {
            Session.RequestHelp(helpTopic, subTopic);
        }

        void IUserInterfaceAbstraction.ExportForceDirectedGraph(string filePath)
        {
        }

        /// <summary>
        /// Expands every ancestor of each checked tag, and the tag itself, then refreshes the list
        /// view so the expansion shows. The refresh happens only when ItemsSource is a
        /// HierarchicalListCollectionView, and listType is not used.
        /// </summary>
        void IUserInterfaceAbstraction.ExpandSelection(Tag[] checkedTags, ExpandSelectionListType listType)
        {
            foreach (Tag t in checkedTags)
            {
                ExpandParent(t);
            }

            (TagList.ItemsSource as HierarchicalListCollectionView)?.Refresh();
        }


        void IUserInterfaceAbstraction.RefreshListLayout()
        {
        }

        /// <summary>
        /// Recurses to the root first, so for a tag under parent P under root R the order is R, P,
        /// then the tag. Tags with no matching TagViewModel are skipped, and recursion depth equals
        /// hierarchy depth.
        /// </summary>
        private void ExpandParent(Tag tag)
        {
            if (tag.Parent != null)
            {
                ExpandParent(tag.Parent);
            }

            TagViewModel vm = ViewModel.TagModels.FirstOrDefault(vm => vm.Tag == tag);
            if (vm != null)
            {
                IHierarchicalItem item = vm;
                TagList.ExpandCollapseItem(item, true, false);
            }
        }

        void IUserInterfaceAbstraction.ShowForceDirectedGraphContextMenu(List<Entity> entities)
        {
        }

        #endregion // IUserInterfaceAbstraction Members

        #region IQuotationReaderUserInterface Members

        void IQuotationReaderUserInterface.EditComment(Entity entity)
        {
            // The comment editor opens floating with a collapsed ribbon, set through the
            // parameters callback.
            CommentaryControl.EditComment(entity, Session, UiService, true,
                (ref EditTextService.Parameters parameters) => { parameters.OpenFloatingWithCollapsedRibbon = true; });
        }

        void IQuotationReaderUserInterface.Close()
        {
            PrimaryItem.Close();
        }
        #endregion // IQuotationReaderUserInterface Members

        #region Overrides

        /// <summary>
        /// Adds the Sankey control's commands to the ribbon, then Delete and Rename key bindings
        /// for each of the four lists, each tied to that list's selected-items property. It reads
        /// ViewModel, so DataContext must already hold the view model.
        /// </summary>
        protected override void OnRibbonCreated(Ribbon ribbon)
        {
            base.OnRibbonCreated(ribbon);
            ribbon.CommandBindings.AddRange(SControl.CommandBindings);

            TagList.InputBindings.Add(ViewModel.GetDeleteKeyBinding(TagDocumentTableViewModel.SelectedTagViewModelsProperty));
            TagList.InputBindings.Add(ViewModel.GetRenameKeyBinding(TagDocumentTableViewModel.SelectedTagViewModelsProperty));
            TagGroupList.InputBindings.Add(ViewModel.GetDeleteKeyBinding(TagDocumentTableViewModel.SelectedTagsGroupViewModelsProperty));
            TagGroupList.InputBindings.Add(ViewModel.GetRenameKeyBinding(TagDocumentTableViewModel.SelectedTagsGroupViewModelsProperty));

            DocumentList.InputBindings.Add(ViewModel.GetDeleteKeyBinding(TagDocumentTableViewModel.SelectedDocumentViewModelsProperty));
            DocumentList.InputBindings.Add(ViewModel.GetRenameKeyBinding(TagDocumentTableViewModel.SelectedDocumentViewModelsProperty));
            DocumentGroupList.InputBindings.Add(ViewModel.GetDeleteKeyBinding(TagDocumentTableViewModel.SelectedDocumentGroupsViewModelsProperty));
            DocumentGroupList.InputBindings.Add(ViewModel.GetRenameKeyBinding(TagDocumentTableViewModel.SelectedDocumentGroupsViewModelsProperty));
        }

        /// <summary>
        /// Returns a new array copied from SControl's bindings, so changing the array does not
        /// change the control's collection.
        /// </summary>
        public IEnumerable<CommandBinding> PublicCommandBindings
        {
            get
            {
                CommandBinding[] bindings = new CommandBinding[SControl.CommandBindings.Count];
                SControl.CommandBindings.CopyTo(bindings, 0);
                return bindings;
            }
        }

        /// <summary>
        /// Creates the view model and its quotation reader, whose margin, comment and item-size
        /// values are mapped to the named application settings. The view model reuses SControl's
        /// own view model as DiagramViewModel. The view model is assigned before the event handlers
        /// are hooked, and the templates come from this control's XAML resources.
        /// </summary>
        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            base.OnPrimaryClientInitialize(primaryItem);

            //ViewModel
            var viewModel = new TagDocumentTableViewModel(Session, this, HandleDefaultExpandedState);
            var settings = new QuotationReaderSettingsMapper(Properties.Settings.Default,
                 "CDTableQuotationReaderMargin",
                 "CDTableQuotationReaderComment",
                 "CDTableQuotationReaderItemSize"
            );

            viewModel.ResultListViewModel = new QuotationReaderViewModel(this, Session, UiService, settings, true, true, false, false);
            viewModel.DiagramViewModel = SControl.ViewModel;

            ViewModel = viewModel;

            Loaded += TagDocumentTable_Loaded;
            primaryItem.Closed += PrimaryItem_Closed;
            primaryItem.PropertyChanged += PrimaryItem_PropertyChanged;

            MetaData.HeaderTemplateSelector = (ColumnHeaderTemplateSelector)Resources["HeaderTemplateSelector"];
            MetaData.CellTemplate = (DataTemplate)Resources["CellTemplateX"];
            MetaData.EntityHeaderCellTemplate = (DataTemplate)Resources["EntityHeaderCellTemplate"];
            MetaData.TotalsCellTemplate = (DataTemplate)Resources["TotalsHeaderCellTemplate"];
            MetaData.QuotationImagePath = "UI/Entities/Quotation_Gray";
            MetaData.CodeMemberImagePath = "UI/Entities/Code_Gray";
            MetaData.DocumentMemberImagePath = "UI/Entities/Document-Gray";
            MetaData.FolderMemberImagePath = FolderIconConverter.DefaultIconPath;
        }

        /// <summary>
        /// Updates in the view model are suspended while the primary item is hidden and re-enabled
        /// when it becomes visible again.
        /// </summary>
        private void PrimaryItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PrimaryItem.IsVisible))
            {
                if (sender is PrimaryItem primaryItem)
                {
                    if (primaryItem.IsVisible)
                    {
                        ViewModel.EnableUpdates();
                    }
                    else
                    {
                        ViewModel.SuspendUpdates();
                    }
                }
            }
        }

        /// <summary>
        /// Unhooks the Loaded and primary item handlers so they no longer run after close. Then it
        /// disposes the view model, clears the table metadata and saves application settings
        /// without prompting.
        /// </summary>
        private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
        {
            Loaded -= TagDocumentTable_Loaded;

            if (sender is PrimaryItem primaryItem)
            {
                primaryItem.Closed -= PrimaryItem_Closed;
                primaryItem.PropertyChanged -= PrimaryItem_PropertyChanged;
            }

            ViewModel?.Dispose();
            MetaData.Clear();
            global::RENVETIX.ElsaTia.Common.Settings.SettingsExtensions.SilentSave(Properties.Settings.Default);
        }

        /// <summary>
        /// Falls back to the document pane when no open option has been stored.
        /// </summary>
        public WindowOpenOption GetWindowOpenOption()
        {
            return Session.ApplicationSession.HasSetting<int>(OpenOptionSetting)
                ? (WindowOpenOption) Session.ApplicationSession.GetSetting(OpenOptionSetting)
                : WindowOpenOption.ShowInDocumentPane;
        }

        #endregion // Overrides

        #region Event Handling

        /// <summary>
        /// The four checked-items handlers forward to the view model and do nothing while
        /// DataContext is not the view model.
        /// </summary>
        private void TagModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            if (DataContext is TagDocumentTableViewModel viewModel)
            {
                viewModel.CheckedTagItemsChanged();
            }
        }

        private void TagGroupModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            if (DataContext is TagDocumentTableViewModel viewModel)
            {
                viewModel.CheckedTagGroupItemsChanged();
            }
        }

        private void DocumentModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            if (DataContext is TagDocumentTableViewModel viewModel)
            {
                viewModel.CheckedDocumentItemsChanged();
            }
        }

        private void DocumentGroupModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            if (DataContext is TagDocumentTableViewModel viewModel)
            {
                viewModel.CheckedDocumentGroupItemsChanged();
            }
        }

        /// <summary>
        /// Loaded can fire more than once in WPF, for example after the control is re-parented, so
        /// the view model receives the current UiService each time.
        /// </summary>
        private void TagDocumentTable_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.UpdateUiService(UiService);
        }

        #endregion // Event Handling

        #region IRemembersLastWindowPosition Members

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion

        #region Status Bar

        /// <summary>
        /// The status bar binds to the same view model as the table.
        /// </summary>
        protected override object StatusBarDataContext => ViewModel;

        #endregion

        #region InstallQuickAccess

        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();

            // After the base installs quick access, the templates are replaced with the standard
            // set for this session.
            StandardQuickAccessTemplates = new StandardQuickAccessTemplates(Session);
        }
        #endregion InstallQuickAccess

        #region IItemWithHelp Members

        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.CodeDocumentTableId;
        }
        #endregion IItemWithHelp Members

        /// <summary>
        /// A mouse-up whose source is the ScrollViewer itself, meaning empty grid space, clears the
        /// cell selection and marks the event handled.
        /// </summary>
        private void DataGrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is ScrollViewer)
            {
                DataGrid grid = sender as DataGrid;
                if (grid != null)
                {
                    grid.SelectedCells.Clear();
                }

                e.Handled = true;
            }
        }
    }
}
