/*
 * QueryTool is a WPF control that shows two graph editors side by side, one for query terms and
 * one for scope, both backed by a QueryToolEditorViewModel that it sets as its DataContext. The
 * session constructor builds that view model, creates the XAML parts, and gives each child view
 * model its graph, an interaction adapter, a selection and a back reference to this control. Once
 * the hosting PrimaryItem exists, OnPrimaryClientInitialize supplies the UI service, refreshes
 * both graphs, centres the views and subscribes to Closed. When the item closes, the view model is
 * disposed while the session is still open. The explicit interface members let view models open
 * dialogs, build document groups, produce reports and switch ribbon tabs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Drawing;
using CreateParameters = RENVETIX.ElsaTia.UI.Services.NewGroupService<RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup, RENVETIX.ElsaTia.Model.CoreModel.Document>.Parameters<RENVETIX.ElsaTia.Model.CoreModel.Document>;
using Point = System.Windows.Point;
using RENVETIX.ElsaTia.ApplicationModules.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    public partial class QueryTool: QueryEditorUserControl, IRemembersLastWindowPosition, IUserInterfaceAbstraction, IQuotationReaderUserInterface, IItemWithHelp
    {
        /// <summary>
        /// This constructor only builds the XAML parts and leaves DataContext unset, so ViewModel
        /// returns null and neither graph control is given a graph here.
        /// </summary>
        public QueryTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ribbon tab names are passed to PrimaryItem.SelectRibbonTabItem when either grid
        /// gains focus.
        /// </summary>
        private static string QueryTabName { get; } = "QueryTool_QueryTool".NlsNeutral();
        private static string ScopeTabName { get; } = "QueryTool_ScopeTool".NlsNeutral();
        /// <summary>
        /// The hard cast throws InvalidCastException if DataContext holds another type, and yields
        /// null when DataContext is null.
        /// </summary>
        public QueryToolEditorViewModel ViewModel => (QueryToolEditorViewModel)DataContext;
        
        /// <summary>
        /// A fixed GUID keys the per-user project setting that stores this window's position, and
        /// IRemembersLastWindowPosition.Setting exposes it.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{3E97CAFA-99BD-4652-830F-C4EB68AB3564}".NlsNeutral())));

        /// <summary>
        /// Each public list-view setting has its own GUID key, and none of them is read within this
        /// class.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> DocumentGroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{027E440E-8E1A-4E3B-9EBB-22BB196DAA42}".NlsNeutral())));

        public static readonly ProjectSetting<SimpleValueDictionary> TagGroupListDetailsViewSettings =
           new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{4E534E00-9AB4-47BA-9816-052E9317F760}".NlsNeutral())));
        public static readonly ProjectSetting<SimpleValueDictionary> DocumentListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{38D9D038-41AC-4653-98F4-D790A4F8CE95}".NlsNeutral())));
        public static readonly ProjectSetting<SimpleValueDictionary> TagListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{DFB6E72E-D02B-4EA3-A019-56B5B595B8F1}".NlsNeutral())));
        public static readonly ProjectSetting<SimpleValueDictionary> QuotationListDetailsViewSettings1 =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{8468579B-83D9-4DFE-B39B-9F7EAADD8320}".NlsNeutral())));
        public static readonly ProjectSetting<SimpleValueDictionary> QuotationListDetailsViewSettings2 =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{F721F02F-CDC6-46F1-8C13-6E8AFB88FE78}".NlsNeutral())));

        /// <summary>
        /// This compiles because QueryTool or its base type implements IPrimaryRibbonClient.
        /// </summary>
        private IPrimaryRibbonClient RibbonClient => this;

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        public QueryTool(ProjectUiSession session, QueryToolViewModel queryViewModel, ScopeToolViewModel scopeViewModel) : base(session)
        {
            // The editor view model receives this control as its last argument, so it can call
            // back into the view.
            var viewModel = new QueryToolEditorViewModel(session, queryViewModel, scopeViewModel, this);
            // DataContext must be set before InitializeFilters, which reads it through an as-cast
            // and would throw NullReferenceException on null, and before InitializeComponent, so
            // that bindings created there find the view model.
            DataContext = viewModel;
            InitializeFilters();
            InitializeComponent();
            // The graph controls exist only after InitializeComponent, so graphs can be attached
            // only from this point.
            TermGraphControl.Graph = queryViewModel.Graph;
            ScopeGraphControl.Graph = scopeViewModel.Graph;

            // CustomizeGraphControl reads control.Graph, so it has to run after both graphs are
            // assigned.
            CustomizeGraphControl(TermGraphControl);
            CustomizeGraphControl(ScopeGraphControl);

            var quotationReaderSettings = new QuotationReaderSettingsMapper(Properties.Settings.Default);

            // Both adapters share the same two node styles, so atomic and composite terms look the
            // same in the query and scope graphs.
            queryViewModel.InteractionAdapter =
                new GraphControlInteractionAdapter(TermGraphControl, AtomicTermNodeControlNodeStyle,
                    TermNodeControlNodeStyle);
            queryViewModel.UserInterfaceAbstraction = this;
            // Only the query side gets a result list, and it is built from this control, the
            // session's UI service and the mapped application settings.
            queryViewModel.ResultListViewModel = new QuotationReaderViewModel(this, session, UiService, quotationReaderSettings, true, true, false, false);
            scopeViewModel.InteractionAdapter =
                new GraphControlInteractionAdapter(ScopeGraphControl, AtomicTermNodeControlNodeStyle,
                    TermNodeControlNodeStyle);
            scopeViewModel.UserInterfaceAbstraction = this;
            // The view models receive the controls' own selection models, so they see exactly what
            // the user has selected in each graph.
            queryViewModel.GraphSelection = TermGraphControl.Selection;
            scopeViewModel.GraphSelection = ScopeGraphControl.Selection;
        }

        private void InitializeFilters()
        {
            (this.DataContext as QueryToolEditorViewModel).InitializeFilter();
        }

        /// <summary>
        /// The mouse wheel scrolls instead of zooming, zoom is kept between 0.5 and 4.0, and only
        /// single selection is allowed, with cut and paste turned off. Every node gets
        /// NodeStyleDecorationInstaller as its selection indicator.
        /// </summary>
        private void CustomizeGraphControl(GraphControl control)
        {
            control.MouseWheelBehavior = MouseWheelBehaviors.Scroll;
            control.MaximumZoom = 4.0;
            control.MinimumZoom = 0.5;
            var manager = new GraphInputManager(control);
            manager.EnableSingleSelection(true);
            manager.EnableCutAndPaste(false);
            control.Graph.Lookup<ILookupDecorator>().Add<INode, ISelectionIndicatorInstaller>(node => NodeStyleDecorationInstaller, true);
        }

        private void Current_ThemeChanged(ColorThemeOption option)
        {
            // Dispatcher.Invoke runs ColorThemeChanged synchronously on the control's own thread,
            // whichever thread raised the theme change.
            Dispatcher.Invoke(() =>
            {
                ColorThemeChanged();
            });
        }

        private void ColorThemeChanged()
        {

        }

        /// <summary>
        /// The status bar binds to the same editor view model as the rest of the control.
        /// </summary>
        protected override object StatusBarDataContext => ViewModel;

        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            // The base runs first, and a null item returns at once, which leaves the UI service
            // unset, the graphs unrefreshed and no Closed handler attached.
            base.OnPrimaryClientInitialize(primaryItem);

            if (primaryItem == null)
            {
                return;
            }

            // The service is passed as a lambda, so the view models read UiService when they use
            // it, not its value at this moment.
            ViewModel.QueryViewModel.SetUiService(() => UiService);
            ViewModel.ScopeViewModel.SetUiService(() => UiService);

            // The graphs are refreshed only after both view models can reach the UI service.
            ViewModel.QueryViewModel.UpdateGraph();
            ViewModel.ScopeViewModel.UpdateGraph();

            // Init zoom center
            TermGraphControl.ZoomTo(new yWorks.Geometry.PointD(
                            -5.0,
                            -10.0),
                            TermGraphControl.Zoom);

            // Init zoom center
            ScopeGraphControl.ZoomTo(new yWorks.Geometry.PointD(
                -5.0,
                -10.0),
                TermGraphControl.Zoom);

            // The Closed handler added here is what disposes the view model.
            primaryItem.Closed += PrimaryItem_Closed;
        }

        /// <summary>
        /// The view model is disposed only while a session exists and is not Closed. Otherwise it
        /// is left as it is.
        /// </summary>
        private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
        {
            if (Session != null && Session.State != SessionState.Closed)
            {
                ViewModel.Dispose();
            }
        }

        /// <summary>
        /// The wheel delta is halved first. With Ctrl held, only its sign matters: a positive delta
        /// multiplies Zoom by MouseWheelZoomFactor, and zero or a negative delta divides by it.
        /// Without Ctrl the view scrolls vertically, so DeltaX 120 gives delta 60 and lowers
        /// ViewPoint.Y by 60.
        /// </summary>
        private void TermGraphControl_Mouse2DWheelTurned(object sender, Mouse2DEventArgs me)
        {
            var delta = me.DeltaX / 2;
            var graphControl = (GraphControl)sender;
            var viewX = graphControl.ViewPoint.X;
            var viewY = graphControl.ViewPoint.Y;

            if ((me.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control)
            {
                if (delta > 0)
                {
                    ((GraphControl)sender).Zoom *= ((GraphControl)sender).MouseWheelZoomFactor;
                }
                else
                {
                    ((GraphControl)sender).Zoom /= ((GraphControl)sender).MouseWheelZoomFactor;
                }
            }
            else
            {
                ((GraphControl)sender).ViewPoint = new PointD(
                    viewX, 
                    viewY - delta
                    );
            }
        }

        public bool CreateSmartCode(CreateSmartCodeDialogClient client) => OpenCreateDialog(client);

        /// <summary>
        /// The new modifier hides the base GenerateOutput, and callers typed as QueryTool send
        /// their report parameters to CreateAndOpenReport.
        /// </summary>
        public new void GenerateOutput(ReportGetSettingsServiceResult reportParameters) => CreateAndOpenReport(reportParameters);

        /// <summary>
        /// The result is a nullable bool. The client executes only when the dialog returns true and
        /// the client is valid, yet true is still returned for a confirmed but invalid client that
        /// did nothing.
        /// </summary>
        public bool OpenCreateDialog(CreateDialogClient client)
        {
            var result = CreateDialog.Create(UiService, client);

            if (result == true && client.IsValid)
            {
                client.Execute(UiService);
            }

            return result == true;
        }
        
        public DocumentGroup CreateDocumentGroup(IEnumerable<Quotation> quotations)
        {
            // Null quotations are dropped and the rest map to their documents, which are
            // de-duplicated. Null documents are dropped after Distinct, so quotations without a
            // document add nothing.
            var documents = quotations.ExceptNulls().Select(each => each.Document).Distinct().ExceptNulls();

            var merit = NewGroupService<DocumentGroup, Document>.Execute(Session, new CreateParameters(documents, UiService));

            // A result the service reports as not capable is returned as null, not as a partial
            // group.
            if (!merit.Merit.IsCapable)
            {
                return null;
            }

            return merit.Result;
        }

        public void CreateAndOpenReport(ReportGetSettingsServiceResult reportParameters)
        {
            // A null result, such as from a cancelled settings step, produces no report.
            if (reportParameters == null)
            {
                return;
            }

            // The report opens in the main window's active region and does not overwrite the
            // stored default report settings.
            ReportCreateAndOpenService.Execute(Session, new ReportCreateAndOpenService.Parameters
            {
                Settings = reportParameters.Settings,
                SkipUpdateOfDefaultSettings = true,
                ScopeItemsFilter = reportParameters.ScopeItemsFilter,
                GlobalFilter = reportParameters.GlobalFilter,
                UiService = UiService,
                Region = Session.MainWindow.PrimaryContent.ActiveRegion
            });
        }

        public void SelectScopeRibbonTabItem() => PrimaryItem.SelectRibbonTabItem(ScopeTabName);

        public void SelectQueryRibbonTabItem() => PrimaryItem.SelectRibbonTabItem(QueryTabName);

        void IQuotationReaderUserInterface.EditComment(Entity entity) => CommentaryControl.EditComment(entity, Session, UiService, logEvent: true);

        /// <summary>
        /// This closes the hosting PrimaryItem, not just this control.
        /// </summary>
        void IQuotationReaderUserInterface.Close() => PrimaryItem.Close();

        /// <summary>
        /// Giving focus to the query grid switches the ribbon to the query tab, and the scope grid
        /// does the same for the scope tab.
        /// </summary>
        private void QueryGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            SelectQueryRibbonTabItem();

        }

        private void Scope_Grid_GotFocus(object sender, RoutedEventArgs e)
        {
            SelectScopeRibbonTabItem();
        }

        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.QueryToolId;
        }
    }

    /// <summary>
    /// This bridge adds nothing and only passes the session and service host to its base.
    /// </summary>
    [ Obsolete ]
    public class QueryToolUserInterfaceBridge : UserInterfaceAbstractionLayer
    {
        public QueryToolUserInterfaceBridge(ProjectUiSession session, IUiServiceHost serviceProvider): base(session, serviceProvider)
        { 
        }
    }
}
