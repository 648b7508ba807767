/*
 * Hosts the code co-occurrence analysis view, which shows a results grid, tag lists for rows and
 * columns, a Sankey diagram, a bar chart and a force-directed graph. It also implements the
 * callbacks that its view model calls back into: export, selection, column widths and list
 * expansion. The two-argument constructor wraps ResultDataGrid in MetaData.
 * OnPrimaryClientInitialize then builds the view model as DataContext, so handlers that use
 * ViewModel only work after it has run. User actions in the grid, graph and tag lists are turned
 * into calls on the view model, and MetaData keeps the grid's columns, templates and cell
 * selection in step with them. When the primary item closes, the handlers are removed, settings
 * are saved and the view model is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Properties;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Settings;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;
using RENVETIX.ElsaTia.UI.Controls.ForceDirectedGraph;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using WpfApplication = System.Windows.Application;
using WindowOpenOption = RENVETIX.ElsaTia.UI.WindowOpenOption;
using CommentaryControl = RENVETIX.ElsaTia.UI.Controls.CommentaryControl;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
	/// <summary>
	/// Interaction logic for CodeCooccurrenceTable.xaml
	/// </summary>
	public partial class CodeCooccurrenceTable : PrimaryContentUserControl, IRemembersLastWindowPosition, IUserInterfaceAbstraction, IQuotationReaderUserInterface, IItemWithHelp, IPublicCommandProvider
	{
		/// <summary>
		/// Gets a global setting for open document option.
		/// </summary>
		public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{DF6912DD-5E95-4574-9CB5-32AD29994C58}")));

		/// <summary>
		/// Per-user project setting keyed by a fixed Guid; it is handed to the window-position
		/// logic through the explicit IRemembersLastWindowPosition.Setting property below.
		/// </summary>
		private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{A88CB9A5-2B91-49D9-B5C4-96174A10D3E9}")));

		/// <summary>
		/// These six settings are typed as ProjectSetting but built as UserProjectSetting, each
		/// keyed by its own fixed Guid; none of them is read in this class.
		/// </summary>
		public static readonly ProjectSetting<SimpleValueDictionary> TagsInColumnListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{9E5AC702-64FE-40B0-8EB6-88DC942F94CC}")));

		public static readonly ProjectSetting<SimpleValueDictionary> TagsInColumnHierarchicalViewColumnsSetting = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{B8E00737-D11D-4B5B-8EA9-CFFD848C81E9}")));

		public static readonly ProjectSetting<SimpleValueDictionary> TagsInRowListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{EEF3099C-ADAB-427A-B6F4-BBA016992C58}")));

		public static readonly ProjectSetting<SimpleValueDictionary> TagsInRowHierarchicalViewColumnsSetting = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{889DB389-B451-4344-A030-C3F3F73499FC}")));

		public static readonly ProjectSetting<SimpleValueDictionary> ColumnSimpleQuotationListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{9CEED9AC-2206-4F90-95CD-4C97C9286C94}")));

		public static readonly ProjectSetting<SimpleValueDictionary> RowQuotationSimpleListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{410B75D5-54FF-4525-8D7E-79FEAF3A4C27}")));

		/// <summary>
		/// Set only by the two-argument constructor and passed unchanged into the view model in
		/// CreateViewModel.
		/// </summary>
		private readonly bool RestoreTagListExpandedState;

		/// <summary>
		/// Remembers which tag list last changed its checked items, so SetFocus can return focus to
		/// that list once the table has been rebuilt.
		/// </summary>
		private ExpandSelectionListType LastCheckedList;

		ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

		/// <summary>
		/// Created only by the two-argument constructor, around ResultDataGrid; column generation,
		/// selection and width handling all go through it, so the control needs that constructor
		/// before those handlers run.
		/// </summary>
		internal TableMetaData MetaData { get; }

		public ColumnHeaderTemplateSelector HeaderTemplateSelector { get; private set; }

		public DataTemplate CellTemplate { get; private set; }

		public DataTemplate EntityHeaderCellTemplate { get; private set; }

		public BitmapImage QuotationImage { get; private set; }

		public BitmapImage CodeMemberImage { get; private set; }

		public BitmapImage DocumentMemberImage { get; private set; }

		/// <summary>
		/// A cast of DataContext, so it is null until OnPrimaryClientInitialize assigns the view
		/// model; most handlers below use it without a null check.
		/// </summary>
		public CodeCooccurrenceTableViewModel ViewModel => DataContext as CodeCooccurrenceTableViewModel;

		public CodeCooccurrenceTable(ProjectUiSession session) : base(session)
		{
			// Must run before anything touches the named XAML elements; the other constructor
			// chains here first for that reason.
			InitializeComponent();
		}

		public CodeCooccurrenceTable(ProjectUiSession session, bool restoreTagListExpandedState) : this(session)
		{
			ITelemetry.TrackEvent("Feature.Analysis.CodeCodeTable");
			RestoreTagListExpandedState = restoreTagListExpandedState;
			// ResultDataGrid exists only because the chained constructor has already called
			// InitializeComponent; the starting column width comes from the stored user settings.
			MetaData = new TableMetaData(ResultDataGrid)
			{
				DefaultColumnWidth = Settings.Default.CoocTableColumnWidth
			};
		}

		/// <summary>
		/// Forwards the UI service's request to the graph's embedded browser; the null-conditional
		/// skips the call when GraphControl is not available.
		/// </summary>
		private void GraphControl_DisableWebviewBrowser(object sender, EventArgs e)
		{
			GraphControl?.DisableWebViewBrowser();
		}

		private void GraphControl_EnableWebviewBrowser(object sender, EventArgs e)
		{
			GraphControl?.EnableWebViewBrowser();
		}

		/// <summary>
		/// Adds the Sankey diagram's command bindings to the ribbon and the delete and rename key bindings to the code lists.
		/// </summary>
		/// <param name="ribbon">The application ribbon.</param>
		protected override void OnRibbonCreated(Ribbon ribbon)
		{
			base.OnRibbonCreated(ribbon);


			// The ribbon takes over the Sankey control's command bindings, so ribbon commands
			// route to the diagram even when focus is elsewhere.
			ribbon.CommandBindings.AddRange(SControl.CommandBindings);

			//add keybindings for applying delete and rename actions to selected Tag entities.
			ColumnCodeList.InputBindings.Add(ViewModel.GetDeleteKeyBinding(CodeCooccurrenceTableViewModel.SelectedTagViewModelsInColumnProperty));
			ColumnCodeList.InputBindings.Add(ViewModel.GetRenameKeyBinding(CodeCooccurrenceTableViewModel.SelectedTagViewModelsInColumnProperty));
			// The row list gets the same delete and rename pair, but bound to the row selection
			// property, so each key acts on the selection of the list it was pressed in.
			RowCodeList.InputBindings.Add(ViewModel.GetDeleteKeyBinding(CodeCooccurrenceTableViewModel.SelectedTagViewModelsInRowProperty));
			RowCodeList.InputBindings.Add(ViewModel.GetRenameKeyBinding(CodeCooccurrenceTableViewModel.SelectedTagViewModelsInRowProperty));
		}

		/// <summary>
		/// Gets the public command bindings of this primary item.
		/// </summary>
		/// <value>
		/// The public command bindings.
		/// </value>
		public IEnumerable<CommandBinding> PublicCommandBindings
		{
			get
			{
				// Copies the bindings into a new array, so callers get a snapshot rather than the
				// live collection.
				var commandBindings = new CommandBinding[SControl.CommandBindings.Count];
				SControl.CommandBindings.CopyTo(commandBindings, 0);
				return commandBindings;
			}
		}

		private void GraphControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Maps the graph selection to the table. No IDs clears both selections. One ID clears
			// them and shows that item's header. Two IDs show the co-occurrence value of the pair
			// without clearing first. Three or more IDs are ignored; for example, selecting nodes
			// 5 and 9 calls SetCoocurrenceValue with [5, 9].
			if (e.PropertyName == nameof(GraphControl.SelectedItemIDs))
			{
				// Taken as an array once, so the length checks and the index all read the same
				// snapshot.
				var selectedItemIDs = GraphControl.SelectedItemIDs.ToArray();
				if (selectedItemIDs.Length == 0)
				{
					MetaData.ClearSelection();
					ViewModel.ClearSelection();
					return;
				}
				if (selectedItemIDs.Length == 1)
				{
					MetaData.ClearSelection();
					ViewModel.ClearSelection();
					ViewModel.SetHeader(selectedItemIDs[0]);
					return;
				}
				if (selectedItemIDs.Length == 2)
				{
					ViewModel.SetCoocurrenceValue(selectedItemIDs);
				}
			}
		}

		private CodeCooccurrenceTableViewModel CreateViewModel()
		{
			// The control passes itself as the view model's user-interface callback target,
			// together with the restore flag from construction.
			CodeCooccurrenceTableViewModel viewModel =
				new CodeCooccurrenceTableViewModel(Session, this, RestoreTagListExpandedState);


			// The column quotation reader reads its margin, comment and item-size options from
			// these three named keys of the application settings.
			var readerSettings = new QuotationReaderSettingsMapper(Settings.Default, "CoocTableColumnQuotationReaderMargin",
				"CoocTableColumnQuotationReaderComment", "CoocTableColumnQuotationReaderItemSize");
			viewModel.ColumnQuotationsReaderViewModel = new QuotationReaderViewModel(this, Session, UiService,
				readerSettings, true, true, false, false)
			{
				IsResultList = true,
				ShowAnnotationTitle = true,
			};
			// The table view model shares the Sankey control's own view model, so data the table
			// produces reaches the diagram that is on screen.
			viewModel.DiagramViewModel = SControl.ViewModel;


			return viewModel;
		}

		/// <inheritdoc />
		protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
		{
			base.OnPrimaryClientInitialize(primaryItem);
			// From this point ViewModel is non-null; the subscriptions below rely on that order.
			DataContext = CreateViewModel();

			// Both subscriptions are removed again in CodeCooccurrenceTable_Closed.
			primaryItem.Closed += CodeCooccurrenceTable_Closed;
			primaryItem.PropertyChanged += PrimaryItem_PropertyChanged;
			// The templates come from this control's resources by key; each cast throws if the
			// resource stored under that key has a different type.
			MetaData.HeaderTemplateSelector = (ColumnHeaderTemplateSelector)Resources["HeaderTemplateSelector"];
			MetaData.CellTemplate = (DataTemplate)Resources["CellTemplate"];
			MetaData.EntityHeaderCellTemplate = (DataTemplate)Resources["EntityHeaderCellTemplate"];
			MetaData.QuotationImagePath = @"UI/Entities/Quotation_Gray";
			MetaData.CodeMemberImagePath = @"UI/Entities/Code_Gray";
			MetaData.DocumentMemberImagePath = @"UI/Entities/Document-Gray";
			MetaData.FolderMemberImagePath = FolderIconConverter.DefaultIconPath;

			// The graph needs the session before it can load entities for display.
			GraphControl.Session = Session;

			UiService.DisableWebviewBrowserHandler += GraphControl_DisableWebviewBrowser;
			UiService.EnableWebviewBrowserHandler += GraphControl_EnableWebviewBrowser;

			// Subscribed last, after DataContext is set, because the handler calls into ViewModel.
			GraphControl.PropertyChanged += GraphControl_PropertyChanged;
		}

		private void PrimaryItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// A visibility or floating change re-reads IsVisible: a visible item resumes view
			// model updates and a hidden one suspends them.
			if (e.PropertyName == nameof(PrimaryItem.IsVisible) ||
			    e.PropertyName == nameof(PrimaryItem.IsFloating))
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

		/// <inheritdoc />
		public WindowOpenOption GetWindowOpenOption()
		{
			// Uses the globally stored open option if one exists and otherwise falls back to
			// WindowPosition; the stored int is cast directly to the enum.
			return Session.ApplicationSession.HasSetting<int>(OpenOptionSetting)
				? (WindowOpenOption)Session.ApplicationSession.GetSetting<int>(OpenOptionSetting)
				: WindowOpenOption.WindowPosition;
		}

		/// <summary>
		/// Cleans up when the item closes: unsubscribes, lets the view model store its settings
		/// before it is disposed, then saves the application settings without prompting.
		/// </summary>
		private void CodeCooccurrenceTable_Closed(object sender, FloatableItem.CloseEventArgs e)
		{
			if (sender is PrimaryItem primaryItem)
			{
				primaryItem.Closed -= CodeCooccurrenceTable_Closed;
				primaryItem.PropertyChanged -= PrimaryItem_PropertyChanged;
			}

			if (this != null)
			{
				ViewModel?.RememberSettings();
			}

			ViewModel?.Dispose();
			Settings.Default.SilentSave();
		}

		private void DataGridAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			if (ViewModel == null)
			{
				return;
			}

			var dataTable = ViewModel.Results;
			// The auto column's header text is the DataTable column name, which locates the
			// DataColumn; MetaData then builds the replacement column from it.
			var columnHeader = e.Column.Header.ToString();
			var dataColumn = dataTable.Columns[columnHeader];

			e.Column = MetaData.GenerateColumn(dataColumn, e.PropertyType, ViewModel.AutoSizeColumns);
		}

		private void DataGrid_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
		{
			if (!(sender is DataGrid dataGrid))
			{
				return;
			}

			// FirstOrDefault on the cell struct returns a default DataGridCellInfo whose IsValid
			// is false, so an empty selection goes to the else branch and clears the shown value.
			var dataGridCell = dataGrid.SelectedCells.FirstOrDefault();
			if (dataGridCell.IsValid)
			{
				if (dataGridCell.Item is DataRowView dataRowView)
				{
					// The cell's DisplayIndex is used as the DataRowView column index, so the
					// grid's display order has to match the DataTable column order.
					var columnIndex = dataGridCell.Column.DisplayIndex;
					// A co-occurrence cell selects its value; a header cell clears the grid
					// selection and selects the header; any other content clears the selected
					// value.
					if (!(dataRowView[columnIndex] is CooccurrenceValueViewModel cooccurrenceValueViewModel))
					{
						if (dataRowView[columnIndex] is HeaderViewModel headerViewModel)
						{
							this.ResultDataGrid.SelectedCells.Clear();
							ViewModel.HeaderSelected(headerViewModel);
						}
						else
						{
							ViewModel.CooccurrenceValueSelected(null);
						}
					}
					else
					{
						ViewModel.CooccurrenceValueSelected(cooccurrenceValueViewModel);
					}
				}
			}
			else
			{
				ViewModel.CooccurrenceValueSelected(null);
			}
		}

		private void SelectColumn_OnClick(object sender, RoutedEventArgs e)
		{
			// Only entity columns have a HeaderViewModel as header content; clicks on other
			// headers do nothing.
			if (e.OriginalSource is DataGridColumnHeader columnHeader)
			{
				var headerViewModel = columnHeader.Content as HeaderViewModel;
				if (headerViewModel != null)
				{
					this.ResultDataGrid.SelectedCells.Clear();
					ViewModel.HeaderSelected(headerViewModel);
				}
			}
		}

		private void Spinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Only entity columns, whose header is a HeaderViewModel, take the spinner's width;
			// other columns keep their width.
			foreach (var columns in ResultDataGrid.Columns)
			{
				if (columns.Header is HeaderViewModel)
				{
					columns.Width = new DataGridLength(e.NewValue);
				}
			}
		}

		private void ResultDataGrid_OnCopyingRowClipboardContent(object sender, DataGridRowClipboardEventArgs e)
		{
			//RowNames can be clipped, therefore we need this workaround...
			var de = sender as DataGrid;
			// Switches the grid to include headers and replaces each copied row with one cell,
			// built from the first column and a fixed literal text, instead of the grid's own cell
			// contents.
			de.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
			e.ClipboardRowContent.Clear();
			e.ClipboardRowContent.Add(new DataGridClipboardCellContent(e.Item, de.Columns[0], "ATLAS.ti"));
		}

		private void DataGrid_MouseUp(object sender, MouseButtonEventArgs e)
		{
			//This is a workaround. Otherwise CooccurrenceValue is displayed even after the user clicks on a Header.
			if (e.OriginalSource is ScrollViewer)
			{
				// A click that lands on the scroll viewer itself, not on a cell, clears the cell
				// selection and is marked handled.
				var dataGrid = sender as DataGrid;
				dataGrid?.SelectedCells.Clear();
				e.Handled = true;
			}
		}

		private void DataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			// A right-click on a header selects that header and opens a menu built for its entity;
			// the event is marked handled even when no menu is built, which stops the grid's
			// default context menu.
			if (e.OriginalSource is FrameworkElement frameworkElement)
			{
				var headerViewModel = frameworkElement.DataContext as HeaderViewModel;
				if (headerViewModel != null)
				{
					this.ResultDataGrid.SelectedCells.Clear();
					ViewModel.HeaderSelected(headerViewModel);
					var menu = ViewModel.CreateHeaderContextMenu(new List<Entity> { headerViewModel.Entity });
					if (menu != null)
					{
						frameworkElement.ContextMenu = menu;
						menu.IsOpen = true;
					}

					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Does nothing in this control.
		/// </summary>
		void IUserInterfaceAbstraction.InvalidateUserInterface()
		{
		}

		/// <summary>
		/// Column auto-sizing and header width saving are both passed on to MetaData.
		/// </summary>
		void IUserInterfaceAbstraction.AutoSizeDataColumns(bool enable)
		{
			MetaData.AutoSizeDataColumns(enable);
		}

		void IUserInterfaceAbstraction.SaveVolatileInformation()
		{
			MetaData.SaveHeaderWidthInformation();
		}

		void IUserInterfaceAbstraction.ExportToExcel(DataTable table, HeaderInformation headerInfo, bool showHeader)
		{
			ExcelExporter excelExporter = null;
			try
			{

				// The code below dereferences this cast result, so callers must pass a
				// CoocHeaderInformation; otherwise the exception lands in the catch block as an
				// export failure.
				var codeCoocHeaderInfo = headerInfo as CoocHeaderInformation;

				ExcelExportMetaData metaData = new()
				{
					ApplicationType = ApplicationType.ElsaTiaApp,
					Project = Session.Project,
					Title = UiStrings.CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report,
					Creator = Session.CurrentUser,
					GroundednessText = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Groundedness_of_a_code_ParenOpen_number_of_quotations_coded_by,
					CreationDate = DateTime.Now,
				};

				// Global filter descriptions go into the export only when at least one exists,
				// stored under the single key "global".
				if (headerInfo.GloablFilters != null && headerInfo.GloablFilters.Any())
				{
					var filterDescriptions = new Dictionary<string, List<string>> { { "global", headerInfo.GloablFilters } };
					metaData.FilterDescriptions = filterDescriptions;
				}

				metaData.Values = codeCoocHeaderInfo.GetExportValueTerm();
				// The cluster text is copied only when it is non-empty, so the metadata's default
				// is kept otherwise.
				if (!string.IsNullOrEmpty(codeCoocHeaderInfo.Cluster))
				{
					metaData.Cluster = codeCoocHeaderInfo.Cluster;
				}

				excelExporter = new ExcelExporter(table, metaData, showHeader, headerInfo as CoocHeaderInformation, UiService);
				// Nothing is written unless the exporter reports CanExport; errors the exporter
				// records in Result are reported separately from thrown exceptions.
				if (excelExporter.CanExport)
				{
					excelExporter.ExportToExcel(TableTypeEnum.CodeCooccurrenceTable);
					if (excelExporter.Result.HasError)
					{
						ExcelHelper.ReportExportError(excelExporter.Result, UiService);
					}
				}
			}
			catch (Exception e)
			{
				// IO exceptions go to the UI service's handler, including the target file name
				// when the exporter was created; any other exception gets a generic export error
				// message with the same caption.
				var caption = UiStrings.Global__Export_Failed.UiString();
				var exceptionInformation = new ExceptionInformation { IsForFile = true, DialogTitle = caption, AccessType = AccessType.Write };
				if (excelExporter != null)
				{
					exceptionInformation.DesiredFileOrDirectoryName = excelExporter.ExportFileName;
				}

				if (!UiService.HandleIOExceptions(e, exceptionInformation))
				{
					UiString message = UiStrings.CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to.UiString();

					this.UiService.Error(message, caption);
				}
			}
		}

		void IUserInterfaceAbstraction.ExportBarchartToImage()
		{
			var service = UiService;

			// The save dialog starts in the last folder used for reporting; an empty result means
			// it was cancelled, and nothing is exported.
			var defaultDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING);

			var saveParameters = new SaveFilenNameParameters
			{
				DesiredFileName = UiStrings.CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart,
				DefaultExtension = "png",
				FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png,
				DialogTitle = UiStrings.Global__Save_Bar_Chart,
				DefaultDirectory = defaultDirectory
			};

			var saveFilename =
				service.AskForSaveFileName(saveParameters);
			if (string.IsNullOrEmpty(saveFilename))
			{
				return;
			}

			ChartControl.ExportToImage(saveFilename, service);
		}
		void IUserInterfaceAbstraction.ExportSankeyToImage()
		{
			var service = UiService;

			// Same dialog flow as the bar chart export, but it writes the Sankey control as a PNG.
			var defaultDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING);

			var saveParameters = new SaveFilenNameParameters
			{
				DesiredFileName = UiStrings.CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram,
				DefaultExtension = "png",
				FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png,
				DialogTitle = UiStrings.Global__Save_Sankey_Diagram,
				DefaultDirectory = defaultDirectory
			};

			var saveFilename =
				service.AskForSaveFileName(saveParameters);
			if (string.IsNullOrEmpty(saveFilename))
			{
				return;
			}

			SControl.ExportToImage(saveFilename, service);
		}

		void IUserInterfaceAbstraction.ExportSankeyToPDF()
		{
			var service = UiService;
			var defaultDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession,
				LastUsedFolderUtility.DOMAIN_REPORTING);
			// The file name and title match the PNG export; only the extension and file filter
			// change to PDF.
			var saveParameters = new SaveFilenNameParameters
			{
				DesiredFileName = UiStrings.CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram,
				DefaultExtension = "pdf",
				FileTypeFilter = UiStrings.MergeConflictResultControl__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf,
				DialogTitle = UiStrings.Global__Save_Sankey_Diagram,
				DefaultDirectory = defaultDirectory
			};

			var saveFileName =
				service.AskForSaveFileName(saveParameters);
			if (string.IsNullOrEmpty(saveFileName))
			{
				return;
			}

			// Runs as a work unit without a transaction; the PDF rendering is marshalled onto the
			// control's Dispatcher because it uses UI elements, and the work unit always reports
			// success.
			service.ExecuteWorkTransactionless(false, UiStrings.Global__Export_Graph_to_PDF.UiString(), wu =>
			{
				Dispatcher.Invoke(() => SControl.ExportToPDF(saveFileName, GetBackgroundBrush(), service));
				return WorkUnit.WorkOutcome.Success;
			});
		}

		private SolidColorBrush GetBackgroundBrush()
		{
			try
			{
				// FindResource throws ResourceReferenceKeyNotFoundException for a missing key; in
				// that case the fallback picks a fixed dark color for a dark theme and white
				// otherwise. A resource that is not a SolidColorBrush still throws.
				return (SolidColorBrush)FindResource("DefaultBackgroundBrush");
			}
			catch (ResourceReferenceKeyNotFoundException)
			{
				if (ColorThemeManager.Current.IsDarkTheme)
				{
					return new SolidColorBrush("#272727".ToColor());
				}
				else
				{
					return new SolidColorBrush(System.Windows.Media.Colors.White);
				}
			}
		}

		void IUserInterfaceAbstraction.RequestHelp(string helpTopic, string subTopic)
		{
			Session.RequestHelp(helpTopic, subTopic);
		}

		public void EditComment(Entity entity)
		{
			// Opens the comment editor for the entity; the explicit IQuotationReaderUserInterface
			// version below makes the same call.
			CommentaryControl.EditComment(entity,
				Session,
				UiService,
				true,
				null);
		}

		void IUserInterfaceAbstraction.SetSelection(Entity rowEntity, Entity columnEntity)
		{
			// Looks up the cell for the row and column entity pair; if the pair is not in the
			// current table, neither selection changes.
			var cooccurrenceViewModel = MetaData.GetCooccurencsViewModel(rowEntity, columnEntity);
			if (cooccurrenceViewModel != null)
			{
				ViewModel.SelectedValue = cooccurrenceViewModel;
				MetaData.SetSelection(cooccurrenceViewModel);
			}
		}

		void IUserInterfaceAbstraction.SetColumnWidth(int width)
		{
			// Applies the width only to entity columns, following the same rule as the spinner
			// handler.
			foreach (var columns in ResultDataGrid.Columns)
			{
				if (columns.Header is HeaderViewModel)
				{
					columns.Width = new DataGridLength(width);
				}
			}
		}

		void IUserInterfaceAbstraction.SetSelection(AnalyticsViewModelBase viewModel)
		{
			MetaData.SetSelection(viewModel);
		}

		void IUserInterfaceAbstraction.ClearSelection()
		{
			MetaData.ClearSelection();
			ViewModel.ClearSelection();
		}

		void IUserInterfaceAbstraction.ExportForceDirectedGraph(string filePath)
		{
			try
			{
				// Export errors are handled like the Excel export: IO problems go to the UI
				// service's handler with the target path, and anything else shows a generic graph
				// export error.
				GraphControl.ExportToImage(filePath);
			}
			catch (Exception e)
			{
				UiString caption = UiStrings.Global__Export_Failed.UiString();
				var exceptionInformation = new ExceptionInformation
				{
					DesiredFileOrDirectoryName = filePath,
					IsForFile = true,
					DialogTitle = caption,
					AccessType = AccessType.Write
				};
				if (!UiService.HandleIOExceptions(e, exceptionInformation))
				{
					this.UiService.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_graph.UiString(), caption);
				}
			}



		}

		void IUserInterfaceAbstraction.ShowForceDirectedGraphContextMenu(List<Entity> entities)
		{
			//Show context menu of HeaderViewModels
			var menu = ViewModel?.CreateHeaderContextMenu(entities);
			// The menu opens placed on the graph control, because it is not attached to any
			// element's ContextMenu property.
			if (menu != null)
			{
				menu.PlacementTarget = GraphControl;
				menu.IsOpen = true;
			}
		}

		protected override object StatusBarDataContext => ViewModel;

		void IUserInterfaceAbstraction.ExpandSelection(Tag[] checkedTags, ExpandSelectionListType listType)
		{
			//Expand the CheckedTags and RefreshTagList
			foreach (var tag in checkedTags)
			{
				// Expands each checked tag along with its ancestors; afterwards only the list
				// named by listType is refreshed.
				ExpandParent(tag, listType);
			}
			if (listType == ExpandSelectionListType.RowTagList)
			{
				RefreshTagRowList();
			}
			else
			{
				RefreshTagColumnList();
			}
		}

		void IUserInterfaceAbstraction.RefreshListLayout()
		{
			RefreshTagRowList();
			RefreshTagColumnList();
		}

		private void RefreshTagRowList()
		{
			((TagsInRowList.ItemsSource as HierarchicalListCollectionView))?.Refresh();
		}

		private void RefreshTagColumnList()
		{
			((TagsInColumnList.ItemsSource as HierarchicalListCollectionView))?.Refresh();
		}

		private void ExpandParent(Tag tag, ExpandSelectionListType listType)
		{
			// Recurses to the root first, so ancestors expand before descendants; for tag C under
			// B under A, the order is A, then B, then C, and the tag itself is expanded too.
			if (tag.Parent != null)
			{
				ExpandParent(tag.Parent, listType);
			}
			TagViewModel tagViewModel = null;
			if (listType == ExpandSelectionListType.RowTagList)
			{
				// A tag with no view model in the row list is skipped without error.
				tagViewModel = ViewModel.RowTagModels.FirstOrDefault((TagViewModel vm) => vm.Tag == tag);
				if (tagViewModel != null)
				{
					IHierarchicalItem hierarchicalItem = tagViewModel;
					if (hierarchicalItem != null)
					{
						TagsInRowList.ExpandCollapseItem(hierarchicalItem, true);
					}
				}
			}
			else
			{
				tagViewModel = ViewModel.ColumnTagModels.FirstOrDefault((TagViewModel vm) => vm.Tag == tag);
				if (tagViewModel != null)
				{
					IHierarchicalItem hierarchicalItem = tagViewModel;
					if (hierarchicalItem != null)
					{
						TagsInColumnList.ExpandCollapseItem(hierarchicalItem, true);
					}
				}
			}
		}

		private void TagsInRowList_CheckedItemsChanged(object sender, EventArgs e)
		{
			var viewModel = DataContext as CodeCooccurrenceTableViewModel;
			if (viewModel != null)
			{
				// Records the list and subscribes SetFocus before asking for the recalculation, so
				// the handler is in place even if the update finishes during the call.
				LastCheckedList = ExpandSelectionListType.RowTagList;
				viewModel.UpdateTableFinished += SetFocus;
				viewModel.CheckedRowTagItemsChanged();
			}
		}

		private void SetFocus(object sender, EventArgs e)
		{
			var viewModel = DataContext as CodeCooccurrenceTableViewModel;
			if (viewModel != null)
			{
				// Unsubscribes itself, so focus is restored once per check change rather than on
				// every later table update.
				viewModel.UpdateTableFinished -= SetFocus;
			}


			if(LastCheckedList == ExpandSelectionListType.RowTagList) 
			{ 
			TagsInRowList.SetFocus();
			}
			else
			{
				TagsInColumnList.SetFocus();
			}
		}

		private void TagsInColumnList_CheckedItemsChanged(object sender, EventArgs e)
		{
			var viewModel = DataContext as CodeCooccurrenceTableViewModel;
			if (viewModel != null)
			{
				LastCheckedList = ExpandSelectionListType.ColumnTagList;
				viewModel.UpdateTableFinished += SetFocus;
				// Same flow as the row list, with focus returning to the column list once the
				// table has been rebuilt.
				viewModel.CheckedColumnTagItemsChanged();

				
			}
		}

		void IQuotationReaderUserInterface.EditComment(Entity entity)
		{
			CommentaryControl.EditComment(entity,
				Session,
				UiService,
				true,
				null);
		}

		void IQuotationReaderUserInterface.Close()
		{
			// Closes the hosting primary item.
			this.PrimaryItem.Close();
		}

		protected override void InstallQuickAccess()
		{
			base.InstallQuickAccess();
			// The quick access templates are replaced after the base installation has run.
			StandardQuickAccessTemplates = new StandardQuickAccessTemplates(this.Session);
		}

		string IItemWithHelp.GetHelpTopic()
		{
			// Always returns the fixed help topic id for the co-occurrence table.
			return HelpIdHelper.CodeCooccurrenceTableId;
		}
	}
}
