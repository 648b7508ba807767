/*
 * Hosts an editor for a single network view as primary content. The constructor builds the
 * EditorVM and an input manager over the graph control. OnPrimaryClientInitialize, which runs once
 * a primary item hosts the control, sets up styles, decorations, constraints, the zoom client,
 * colors and the grid, and then hands the NetworkView to the view model. Handlers on the project's
 * NetworkViews collection and on the undo-redo manager keep the editor consistent: they move the
 * view model in and out of an undo-redo state and close the window when its network view is
 * deleted or removed. Zoom is synced both ways between the graph control and the zoom client, and
 * the Closed handler unhooks events and unbinds the model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using NLog;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.EmptyStates;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.StatusBars;
using RENVETIX.ElsaTia.UI.ToolBars;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    public partial class NetworkViewEditor : PrimaryContentUserControl,
        IRemembersLastWindowPosition, IItemWithHelp, IHandleCreateFreeCodes
    {
        /// <summary>
        /// Backing dependency property for ViewModel, registered in the static constructor so WPF
        /// bindings can observe changes to the view model.
        /// </summary>
        private static readonly DependencyProperty ViewModelProperty;
        /// <summary>
        /// Background dot grid. InitializeGrid creates it, and EnableGrid switches its visibility
        /// and node snapping together.
        /// </summary>
        private GridVisualCreator GridVisual;
        /// <summary>
        /// Static, so one setting definition is shared by every editor instance. It is handed out
        /// through IRemembersLastWindowPosition.Setting.
        /// </summary>
        private static readonly RENVETIX.ElsaTia.Model.Settings.UserProjectSetting<SimpleValueDictionary> LastWindowPosition;

        #region Construction

        /// <summary>
        /// Loaded once from an embedded .cur resource. Stays null if loading failed with an
        /// IOException in the static constructor.
        /// </summary>
        public static Cursor CutLinkCursor { get; private set; }

        /// <summary>
        /// Runs once per type, before first use. The IOException is swallowed because an exception
        /// escaping a static constructor would make the whole type unusable through
        /// TypeInitializationException.
        /// </summary>
        static NetworkViewEditor()
        {
            ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(EditorVM),
                typeof(NetworkViewEditor));
            LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{5F8E58FB-4532-4247-ACE2-4315AD157EEB}")));

            try
            {
                InitializeCursors();
            }
            catch (IOException)
            {
                // The exception is ignored to not crash the application.
            }
        }

        /// <summary>
        /// Idempotent: once the cursor is set, later calls return at once, so the resource stream
        /// is opened at most once after a successful load.
        /// </summary>
        internal static void InitializeCursors()
        {
            if (CutLinkCursor != null)
            {
                return;
            }
            // The pack URI points at a file inside this module's assembly resources. A missing
            // resource surfaces as the IOException caught by the static constructor.
            CutLinkCursor = new Cursor(Application.GetResourceStream(new Uri("pack://application:,,,/RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor;component/Images/Cursors/cutlinkcursor.cur", UriKind.Absolute)).Stream);
        }

        /// <summary>
        /// Order matters. ViewModel and DataContext are set before InitializeComponent so XAML
        /// bindings resolve against the view model as elements are created. The input manager comes
        /// last because GraphControl exists only after InitializeComponent.
        /// </summary>
        public NetworkViewEditor(ProjectUiSession session, NetworkView networkView) : base(session)
        {
            Contract.RequiresNotNull(networkView, "networkView");
            // Kept here until OnPrimaryClientInitialize assigns it to ViewModel.NetworkView; the
            // view model does not see it before then.
            SourceModel = networkView;

            ViewModel = new EditorVM(session);
            DataContext = ViewModel;

            InitializeComponent();

            // Needs the GraphControl built from XAML and this control's Resources dictionary.
            InputManager = new EditorInputManager(GraphControl, ViewModel, Resources);
        }

        #endregion

        private NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Measures how long the editor stays open. ReportTelemetry starts it, and the primary
        /// item's Closed handler stops and reports it.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch Duration = new System.Diagnostics.Stopwatch();
        public EditorInputManager InputManager { get; }

        /// <summary>
        /// Reads and writes through the dependency property so bindings on this control see the
        /// value.
        /// </summary>
        internal EditorVM ViewModel
        {
            get { return (EditorVM)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        private ColorThemeManager CurrentColorThemeManager { get; }
        private NetworkView SourceModel { get; }

        #region Initialization

        /// <summary>
        /// Runs once the control is attached to a primary item. The steps follow a required order:
        /// style policies come before InputManager.DefaultEdgeStyle is read; the graph is assigned
        /// to GraphControl before the decorators, which reach it through GraphControl.Graph; colors
        /// are set before InitializeGrid, whose pen reads StyleRepository.GridLine; and the network
        /// view and its routing are applied only after all the wiring is in place.
        /// </summary>
        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            base.OnPrimaryClientInitialize(primaryItem);

            ((ProjectSession)primaryItem.Session).Project.NetworkViews.CollectionChanged += NetworkViews_CollectionChanged;
            primaryItem.Session.UndoRedoManager.Undoing += UndoRedoManager_Undoing;
            primaryItem.Session.UndoRedoManager.Undone += UndoRedoManager_Undone;
            primaryItem.Session.UndoRedoManager.Redoing += UndoRedoManager_Redoing;
            primaryItem.Session.UndoRedoManager.Redone += UndoRedoManager_Redone;

            if (primaryItem != null)
            {
                primaryItem.Activated += PrimaryItem_Activated;
                primaryItem.RequestSave += PrimaryItem_RequestSave;
                primaryItem.Closed += PrimaryItem_Closed;

                if (ViewModel != null)
                {
                    // The same highlight brush is set again by UpdateColors below. Setting it here
                    // makes it available before the style policy is assigned.
                    ViewModel.StyleRepository.HighlightBrush = (SolidColorBrush)FindResource("NetworkView.NodeResizeHandlePenBrush");

                    var defaultStylePolicy = (StylePolicy)Resources["DefaultStylePolicy"];
                    ViewModel.StyleRepository.DefaultStylePolicy = defaultStylePolicy;
                    ViewModel.StylePolicies =
                        new System.Collections.ObjectModel.ObservableCollection<StylePolicy> { defaultStylePolicy };
                    ViewModel.CurrentStylePolicy = defaultStylePolicy;

                    InputManager.DefaultEdgeStyle = ViewModel.StyleRepository.DefaultEdgeStyle;

                    // Layering: edges draw above nodes but below node labels, so labels stay
                    // readable where edges cross them.
                    GraphControl.GraphModelManager.HierarchicNestingPolicy = HierarchicNestingPolicy.Nodes;
                    GraphControl.GraphModelManager.EdgeGroup.Above(GraphControl.GraphModelManager.NodeGroup);
                    GraphControl.GraphModelManager.EdgeGroup.Below(GraphControl.GraphModelManager.NodeLabelGroup);
                    GraphControl.Graph = ViewModel.Graph;
                    // A plain wheel turn scrolls the view by default. Zooming goes through the
                    // wheel handlers further down, which change the zoom client's factor.
                    GraphControl.MouseWheelBehavior = MouseWheelBehaviors.Scroll;
                    GraphControl.ZoomChanged += GraphControl_ZoomChanged;
                    GraphControl.BackgroundGroup.AddChild(GridVisual, CanvasObjectDescriptors.Visual);
                    InitializeSelectionDecoration();
                    InitializeFocusDecoration();
                    InitializeEdgeSelectionDecoration();
                    // Interactive node resizing is clamped between 100×49 and 10000×10000 world
                    // units.
                    InitializeNodeSizeContraints(new SizeD(100, 49), new SizeD(10000, 10000));
                    InitializeNodePositionConstraint();
                    ViewModel.Selection = GraphControl.Selection;
                    ViewModel.RenderContext = GraphControl.CreateRenderContext();
                    InitializeZoomClient();
                    // Passes a getter rather than the service itself, so the view model reads
                    // UiService at the moment it needs it.
                    ViewModel.SetUiServiceAction(() => UiService);
                    ViewModel.InteractionProvider = new UserInterfaceInteractionProvider(Session, this);

                    // Started only after the graph, decorators and selection are wired, so the
                    // first interaction sees the final setup.
                    InputManager.StartSelectionInteraction();

                    GraphEmptyState.DropExecuteEvent += GraphEmptyState_DropExecuteEvent;

                    UpdateColors();
                    InitializeGrid();

                    ViewModel.NetworkView = SourceModel;


                    // Restores the routing and layout stored on the network view.
                    // ApplyLastUsedRouting then applies the routing to the loaded graph.
                    ViewModel.LastUsedRouting = SourceModel.Routing;
                    ViewModel.LastUsedLayout = SourceModel.LastUsedLayout;
                    ViewModel.ApplyLastUsedRouting();
                }
            }
            // Starts the open-duration stopwatch and sends a feature event; see ReportTelemetry.
            ReportTelemetry();
        }

        /// <summary>
        /// Toggles the export overlay named PART_ExportMessage in XAML. Collapsed also removes the
        /// overlay from layout.
        /// </summary>
        internal void ShowExportMessage()
        {
            PART_ExportMessage.Visibility = Visibility.Visible;
        }

        internal void HideExportMessage()
        {
            PART_ExportMessage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The zoom client backs the zoom UI. Its ZoomFactor and GraphControl.Zoom are kept in step
        /// by ZoomClient_PropertyChanged and GraphControl_ZoomChanged.
        /// </summary>
        private void InitializeZoomClient()
        {
            ViewModel.ZoomClient = new ZoomClient();
            ViewModel.ZoomClient.ExtraZoomMenu = (ContextMenu)Resources["ExtraZoomMenu"];
            ViewModel.ZoomClient.PropertyChanged += ZoomClient_PropertyChanged;
            // Returns the zoom after fitting so the zoom client can record the new factor.
            ViewModel.ZoomClient.FitToWindowAction = delegate
            {
                GraphControl.FitContent(false); //need to do this first, otherwise the superfluous space cannot be trimmed away
                GraphControl.FitGraphBounds(null, false);
                return GraphControl.Zoom;
            };
            // Centers the viewport on the given bounds. ViewPoint is the world point at the
            // viewport's top-left corner, so half the viewport is subtracted from the bounds'
            // center. Example: bounds X=100, Width=200 give center 200; with a viewport 400 wide,
            // x=0.
            ViewModel.ZoomClient.ScrollToNodesAction = delegate(Rect bounds)
            {
                RectD viewport = GraphControl.Viewport;
                double x = bounds.X + bounds.Width / 2 - viewport.Width / 2;
                double y = bounds.Y + bounds.Height / 2 - viewport.Height / 2;
                GraphControl.ViewPoint = new PointD(x, y);
            };
        }

        /// <summary>
        /// Selected nodes get an extra NodeControlNodeStyle using the "SelectionStyle" template
        /// drawn over them. A single style instance is shared by every node's installer.
        /// </summary>
        private void InitializeSelectionDecoration()
        {
            var borderDecorator = GraphControl.Graph.GetDecorator().NodeDecorator;
            var nodeStyle = new NodeControlNodeStyle("SelectionStyle");
            borderDecorator.SelectionDecorator.SetFactory(node =>
            { 
                return new NodeStyleDecorationInstaller()
                {
                    NodeStyle = nodeStyle, 
                    ZoomPolicy = StyleDecorationZoomPolicy.Mixed
                };
            });
        }

        /// <summary>
        /// The focus indicator is a rectangle with no pen and no brush, so a focused node shows no
        /// visible focus mark.
        /// </summary>
        private void InitializeFocusDecoration()
        {
            var focusDecoration = new NodeStyleDecorationInstaller()
            {
                NodeStyle = new ShapeNodeStyle { Shape = ShapeNodeShape.Rectangle, Pen = null, Brush = null }
            };
            GraphControl.Graph.GetDecorator().NodeDecorator.FocusIndicatorDecorator.SetImplementation(focusDecoration);
        }

        /// <summary>
        /// Hides edge handles. A selected edge is drawn with the selected style for its relation
        /// type when its tag is a LinkVM with a RelationTypeVM; otherwise the installer carries no
        /// edge style. A selected label keeps its own style, wrapped with the highlight brush. That
        /// brush is captured once, when this method runs.
        /// </summary>
        public void InitializeEdgeSelectionDecoration()
        {
            var borderDecorator = GraphControl.Graph.GetDecorator().EdgeDecorator;
            var brush = (SolidColorBrush)FindResource("NetworkView.NodeResizeHandlePenBrush");
            borderDecorator.HandleProviderDecorator.HideImplementation();
            borderDecorator.SelectionDecorator.SetFactory(edge =>
            {
                var installer = new EdgeStyleDecorationInstaller
                {
                    ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates
                };
                if (edge.Tag is LinkVM link && link.RelationTypeVM != null)
                {
                    installer.EdgeStyle = ViewModel.StyleRepository.SelectedEdgeStyles[link.RelationTypeVM];
                }
                return installer;
            });
            GraphControl.Graph.GetDecorator().LabelDecorator.SelectionDecorator.SetFactory(label =>
                 {
                     return new LabelStyleDecorationInstaller
                     {
                         Margins = new InsetsD(0),
                         ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates,
                         LabelStyle = new SelectionLabelStyle(label.Style, brush)
                     };
                 });
        }

        /// <summary>
        /// The null-conditional chain makes this a no-op when the control, graph or decorator is
        /// missing.
        /// </summary>
        private void InitializeNodeSizeContraints(SizeD minimum, SizeD maximum)
        {
            GraphControl?.Graph?.GetDecorator()?.NodeDecorator.SizeConstraintProviderDecorator.SetImplementation(new NodeSizeConstraintProvider(minimum, maximum, null));
        }

        /// <summary>
        /// Wraps each node's default position handler in a ConstrainedPositionHandler, which then
        /// governs every interactive node move.
        /// </summary>
        private void InitializeNodePositionConstraint()
        {
            GraphControl?.Graph?.GetDecorator()?.NodeDecorator.PositionHandlerDecorator.SetImplementationWrapper((node, handler) =>
                new ConstrainedPositionHandler(handler));
        }

        #endregion

        #region Undo Redo Handling

        /// <summary>
        /// Ends the undo-redo state entered in UndoRedoManager_Redoing once the redo has finished.
        /// </summary>
        private void UndoRedoManager_Redone(object sender, RENVETIX.ElsaTia.Model.Core.UndoRedoManager.UndoRedoEventArgs<RedoGroup> e)
        {
            ViewModel?.LeaveUndoRedoState();
        }

        /// <summary>
        /// Ends the undo-redo state entered in UndoRedoManager_Undoing once the undo has finished.
        /// </summary>
        private void UndoRedoManager_Undone(object sender, RENVETIX.ElsaTia.Model.Core.UndoRedoManager.UndoRedoEventArgs<UndoGroup> e)
        {
            ViewModel?.LeaveUndoRedoState();
        }

        /// <summary>
        /// When the redo deletes this editor's network view from the database, the window closes
        /// instead of entering the undo-redo state. This differs from Undoing, which enters the
        /// state first and then may close.
        /// </summary>
        private void UndoRedoManager_Redoing(object sender, RENVETIX.ElsaTia.Model.Core.UndoRedoManager.UndoRedoEventArgs<RedoGroup> e)
        {
            if (ViewModel == null || ViewModel.NetworkView == null)
            {
                return;
            }

            // close window on Delete Network Redo to avoid changes in a deleted object
            if (e.IsObjectToBeDeletedFromDatabase(ViewModel.NetworkView))
            {
                PrimaryItem.Close();
            }
            else
            {
                ViewModel.EnterUndoRedoState();
            }
        }

        /// <summary>
        /// Enters the undo-redo state before the undo runs, which makes PrimaryItem_RequestSave
        /// skip its prompt during the undo. It then closes the window if the undo deletes this
        /// network view.
        /// </summary>
        private void UndoRedoManager_Undoing(object sender, RENVETIX.ElsaTia.Model.Core.UndoRedoManager.UndoRedoEventArgs<UndoGroup> e)
        {
            if (ViewModel == null || ViewModel.NetworkView == null)
            {
                return;
            }

            ViewModel.EnterUndoRedoState();

            // close window on Delete Network Undo to avoid changes in a deleted object
            if (e.IsObjectToBeDeletedFromDatabase(ViewModel.NetworkView))
            {
                PrimaryItem.Close();
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Asks about unsaved changes only when all of these hold: the close can be cancelled, is
        /// not a silent project save and has not been cancelled already; the network is ad hoc and
        /// dirty; and no undo or redo is in progress. Yes runs the save command and cancels the
        /// close if WantToSave still returns true afterwards. Cancel or None cancel the close; No
        /// lets it proceed without saving.
        /// </summary>
        private void PrimaryItem_RequestSave(object sender, FloatableItem.RequestSaveEventArgs e)
        {
            if (e.Reason == RequestSaveReason.ProjectSaveSilent || !e.CanCancel || e.IsCancelled)
            {
                return;
            }

            var viewModel = ViewModel;
            if (viewModel == null)
            {
                Log.Warn("ViewModel is null");
                return;
            }

            if (viewModel.IsAdhoc == false)
            {
                return;
            }

            if (viewModel.NetworkView == null)
            {
                Log.Warn("NetworkView is null");
                return;
            }

            if (viewModel.NetworkView.IsDirty == false || viewModel.IsInUndoRedoState)
            {
                return;
            }

            if (UiService == null)
            {
                Log.Warn("UiService is null");
                return;
            }

            var mr = UiService.Ask(
                UiStrings.NetworkViewEditor_constructor_should_is_as__This_network_has_not_been_saved〳Period〵_Do_you_want.UiString(),
                UiStrings.NetworkViewEditor_constructor_should_is_as__Closing_Network.UiString());

            if (mr == MessageResult.Yes)
            {
                ((System.Windows.Input.ICommand)viewModel.SaveCommand).Execute(null);
                if (viewModel.WantToSave())
                {
                    e.Cancel();
                }
            }
            else if (mr == MessageResult.Cancel || mr == MessageResult.None)
            {
                e.Cancel();
            }
        }

        /// <summary>
        /// Binds the tab title one-way to the network view's Name, so renames appear in the title.
        /// The binding is rebuilt on every activation.
        /// </summary>
        private void PrimaryItem_Activated(object sender, EventArgs e)
        {
            var binding = new Binding("Name") { Mode = BindingMode.OneWay, Source = ViewModel.NetworkView };
            BindingOperations.SetBinding((PrimaryItem)sender, FloatableItem.TitleProperty, binding);
        }

        /// <summary>
        /// Unhooks project and undo-redo handlers only while the session is still open. It then
        /// detaches the zoom handler, unbinds the model and clears NetworkView so the view model
        /// drops its reference.
        /// </summary>
        private void PrimaryItem_Closed(object sender, EventArgs e)
        {
            if (Session != null && Session.State != SessionState.Closed)
            {
                Session.Project.NetworkViews.CollectionChanged -= NetworkViews_CollectionChanged;
                Session.UndoRedoManager.Undoing -= UndoRedoManager_Undoing;
                Session.UndoRedoManager.Undone -= UndoRedoManager_Undone;
                Session.UndoRedoManager.Redoing -= UndoRedoManager_Redoing;
                Session.UndoRedoManager.Redone -= UndoRedoManager_Redone;
            }

            if (ViewModel != null)
            {
                ViewModel.ZoomClient.PropertyChanged -= ZoomClient_PropertyChanged;
                ViewModel.UnbindModel();

                ViewModel.NetworkView = null;
            }
        }

        #endregion

        #region PrimaryContentUserControl implementation

        /// <summary>
        /// F2 on the ribbon runs the view model's rename command.
        /// </summary>
        protected override void OnRibbonCreated(Fluent.Ribbon ribbon)
        {
            base.OnRibbonCreated(ribbon);
            var vm = ViewModel;
            ribbon.InputBindings.Add(
                new KeyBinding(vm.RenameCommand, Key.F2, ModifierKeys.None));
        }
        #endregion

        /// <summary>
        /// Gets the context menu used for link relations.
        /// </summary>
        public ContextMenu LinkRelationContextMenu { get; }

        #region Grid

        /// <summary>
        /// Grid visibility and snapping to the grid switch together. When enabled, a
        /// GridConstraintProvider over the same grid makes nodes snap to its 26-unit points; when
        /// disabled, the provider is removed. Invalidate forces a redraw.
        /// </summary>
        private void EnableGrid(bool enable)
        {
            this.GridVisual.Visible = enable;

            // Assumes the input mode is a GraphEditorInputMode whose snap context is a
            // GraphSnapContext; otherwise these casts throw InvalidCastException.
            var snapContext = (GraphSnapContext)((GraphEditorInputMode)GraphControl.InputMode).SnapContext;
            if (enable)
            {
                snapContext.NodeGridConstraintProvider = new GridConstraintProvider<INode>(this.GridVisual.Grid);
            }
            else
            {
                snapContext.NodeGridConstraintProvider = null;
            }
            GraphControl.Invalidate();
        }

        internal void InitializeGrid()
        {
            // Grid points lie 26 world units apart in both directions, starting at the origin.
            var grid = new GridInfo(26.0, 26.0, PointD.Origin);
            var gridPen = new System.Windows.Media.Pen(ViewModel.StyleRepository.GridLine, 1);
            // The grid is not drawn when its points would appear closer than the threshold on
            // screen. Example: at zoom 0.25 the spacing is 26×0.25=6.5, below 8, so the grid is
            // hidden.
            this.GridVisual = new GridVisualCreator(grid)
            {
                GridStyle = GridStyle.Dots, 
                VisibilityThreshold = 8, 
                Visible = false, 
                Pen = gridPen
            };
            // AlwaysDirtyInstance makes the grid repaint on every frame, so pen and visibility
            // changes show at once.
            GraphControl.BackgroundGroup.AddChild(this.GridVisual, CanvasObjectDescriptors.AlwaysDirtyInstance);
            // The grid is created hidden and then set to the stored IsGridEnabled value.
            EnableGrid(ViewModel.IsGridEnabled);
        }

        /// <summary>
        /// Builds a new 1-wide pen from the current StyleRepository.GridLine brush.
        /// </summary>
        private void UpdateGrid()
        {
            var gridPen = new System.Windows.Media.Pen(ViewModel.StyleRepository.GridLine, 1);
            GridVisual.Pen = gridPen;
        }

        #endregion

        private void GridButton_Click(object sender, RoutedEventArgs e)
        {

            // Flips the stored flag first, then applies it, so the view model and the grid always
            // agree.
            ViewModel.IsGridEnabled = !ViewModel.IsGridEnabled;
            EnableGrid(ViewModel.IsGridEnabled);
        }

        private void SnapButton_Click(object sender, RoutedEventArgs e)
        {
            // The input manager flips snapping and returns the new state, which is mirrored to
            // IsSnapActivated for the UI.
            ViewModel.IsSnapActivated = InputManager.ToggleSnapContext();
        }

        #region Debug

        /// <summary>
        /// Shows the message as a medium-duration notification in the main window.
        /// </summary>
        internal void DevLog(string message)
        {
            Session.MainWindow.UiService.Notify(message.UiString(), NotificationDuration.Medium);
        }

        internal void DevLog(string message, bool useConsole)
        {
            // Forwards to the single-argument overload.
            DevLog(message);
        }
        #endregion

        /// <summary>
        /// Copies the client's factor to the control only when they differ by more than 0.01. This
        /// tolerance stops the feedback loop with GraphControl_ZoomChanged. Example: client 1.0 and
        /// control 1.005 cause no update.
        /// </summary>
        private void ZoomClient_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (MathExtensions.Abs(GraphControl.Zoom - ViewModel.ZoomClient.ZoomFactor) > 0.01)
            {
                GraphControl.Zoom = ViewModel.ZoomClient.ZoomFactor;
            }
        }

        /// <summary>
        /// Applies the same 0.01 tolerance in the other direction. ApplyZoomFactor still gets the
        /// control's zoom on every change.
        /// </summary>
        internal void GraphControl_ZoomChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (MathExtensions.Abs(ViewModel.ZoomClient.ZoomFactor - GraphControl.Zoom) > 0.01)
            {
                ViewModel.ZoomClient.ZoomFactor = GraphControl.Zoom;
            }
            ViewModel.ApplyZoomFactor(GraphControl.Zoom);
        }

        protected override IPrimaryZoomClient GetZoomClient()
        {
            return ViewModel.ZoomClient;
        } 

        /// <summary>
        /// Every wheel step zooms, in or out by one small step depending on the sign of Delta,
        /// whatever modifiers are held. Marking the event handled keeps the control's own wheel
        /// handling from running, and the new factor is pushed to the control directly.
        /// </summary>
        private void CanvasControl_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var graphControl = (GraphControl)sender;
            if (e.Delta > 0)
            {
                ViewModel.ZoomClient.ZoomInSmall();
            }
            else
            {
                ViewModel.ZoomClient.ZoomOutSmall();
            }

            e.Handled = true;

            graphControl.Zoom = ViewModel.ZoomClient.ZoomFactor;
        }

        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();
            // Built from the session after the base class has installed its quick access.
            StandardQuickAccessTemplates = new StandardQuickAccessTemplates(Session);
        }

        /// <summary>
        /// With runLayouter, forces the Squiggling layout, runs it and stores the resulting model
        /// bounds. The view is centered in both cases.
        /// </summary>
        internal void PostLoad(bool runLayouter)
        {
            var viewModel = ViewModel;
            if (viewModel != null)
            {
                if (runLayouter)
                {
                    viewModel.LastUsedLayout = LayoutType.Squiggling;
                    viewModel.LayoutCore(viewModel.LastUsedLayout);
                    viewModel.SaveModelBounds();
                }

                viewModel.CenterToWindow();
            }
        }

        #region Update Colors

        /// <summary>
        /// Copies theme brushes and colors from resources into the style repository. FindResource
        /// throws when a key is missing, so every key used here must exist in the theme. Relation
        /// colors use TryFindResource and change only when the resource exists and is a
        /// SolidColorBrush; otherwise they keep their previous value. ViewModel.UpdateColors then
        /// applies all of them.
        /// </summary>
        private void UpdateColors()
        {
            ViewModel.StyleRepository.HighlightBrush = (SolidColorBrush)FindResource("NetworkView.NodeResizeHandlePenBrush");
            ViewModel.StyleRepository.Foreground = (SolidColorBrush)FindResource("DefaultForegroundBrush");
            ViewModel.StyleRepository.Background = (SolidColorBrush)FindResource("DefaultBackgroundBrush");
            ViewModel.StyleRepository.TextBrush = (SolidColorBrush)FindResource("NetworkView.TextBrush");
            ViewModel.StyleRepository.DefaultStylePolicy.ParentChildRelationColor = (Color)FindResource("NetworkView.ParentChildRelationColor");
            ViewModel.StyleRepository.DefaultStylePolicy.FolderCodeRelationColor = (Color)FindResource("NetworkView.FolderCodeRelationColor");
            ViewModel.StyleRepository.DocumentForeground = (SolidColorBrush)FindResource("Network.DocumentBorderBrush");
            ViewModel.StyleRepository.DocumentBackground = (SolidColorBrush)FindResource("Network.DocumentBackgroundBrush");
            ViewModel.StyleRepository.MemoForeground = (SolidColorBrush)FindResource("Network.MemoBorderBrush");
            ViewModel.StyleRepository.MemoBackground = (SolidColorBrush)FindResource("Network.MemoBackgroundBrush");
            ViewModel.StyleRepository.NetworkForeground = (SolidColorBrush)FindResource("Network.NetworkBorderBrush");
            ViewModel.StyleRepository.NetworkBackground = (SolidColorBrush)FindResource("Network.NetworkBackgroundBrush");
            ViewModel.StyleRepository.QuotationForeground = (SolidColorBrush)FindResource("Network.QuotationBorderBrush");
            ViewModel.StyleRepository.QuotationBackground = (SolidColorBrush)FindResource("Network.QuotationBackgroundBrush");
            ViewModel.StyleRepository.GroupForeground = (SolidColorBrush)FindResource("Network.GroupBorderBrush");
            ViewModel.StyleRepository.GroupBackground = (SolidColorBrush)FindResource("Network.GroupBackgroundBrush");
            ViewModel.StyleRepository.FrequencyIconForeground = (SolidColorBrush)FindResource("Network.FrequencyIconForegroundBrush");
            ViewModel.StyleRepository.FrequencyBarBackground = (SolidColorBrush)FindResource("Network.BarBackgroundBrush");
            ViewModel.StyleRepository.CommentForeground = (SolidColorBrush)FindResource("Network.CommentTextBrush");
            ViewModel.StyleRepository.GridLine = (SolidColorBrush)FindResource("Network.GridLineBrush");
            ViewModel.StyleRepository.NetworkViewEditorBackground =
                (SolidColorBrush)FindResource("DefaultBackgroundBrush");

            if (TryFindResource("Network.ParentChildRelationBrush") is SolidColorBrush parentChildBrush)
            {
                ViewModel.ParentChildRelationColor = parentChildBrush.Color;
            }
            if (TryFindResource("Network.GroupMembershipRelationBrush") is SolidColorBrush groupMembershipBrush)
            {
                ViewModel.GroupMembershipRelationColor = groupMembershipBrush.Color;
            }
            if (TryFindResource("Network.FolderCodeRelationBrush") is SolidColorBrush folderCodeBrush)
            {
                ViewModel.FolderCodeRelationColor = folderCodeBrush.Color;
            }
            if (TryFindResource("Network.DocumentCodeRelationBrush") is SolidColorBrush documentCodeBrush)
            {
                ViewModel.DocumentCodeRelationColor = documentCodeBrush.Color;
            }
            if (TryFindResource("Network.MemoCodeRelationBrush") is SolidColorBrush memoCodeBrush)
            {
                ViewModel.MemoCodeRelationColor = memoCodeBrush.Color;
            }
            if (TryFindResource("Network.DocumentGroupCodeRelationBrush") is SolidColorBrush documentGroupCodeBrush)
            {
                ViewModel.DocumentGroupCodeRelationColor = documentGroupCodeBrush.Color;
            }
            if (TryFindResource("Network.DocumentQuotationRelationBrush") is SolidColorBrush documentQuotationBrush)
            {
                ViewModel.DocumentQuotationRelationColor = documentQuotationBrush.Color;
            }
            if (TryFindResource("Network.MemoQuotationRelationBrush") is SolidColorBrush memoQuotationBrush)
            {
                ViewModel.MemoQuotationRelationColor = memoQuotationBrush.Color;
            }

            ViewModel.UpdateColors();
        }
        internal void SaveModelBounds()
        {
            // Does nothing when no view model is set.
            ViewModel?.SaveModelBounds();
        }
        #endregion

        /// <summary>
        /// Hands the drop position from the empty-state overlay to the view model.
        /// </summary>
        private void GraphEmptyState_DropExecuteEvent()
        {
            if (ViewModel == null || GraphEmptyState == null)
            {
                return;
            }

            ViewModel.EmptyStateDropPosition = GraphEmptyState.DropPosition;
        }

        /// <summary>
        /// Ignores senders that are not a NetworkView sequence. On the UI thread it checks
        /// directly; from another thread it queues the check on the dispatcher at Normal priority
        /// without waiting.
        /// </summary>
        private void NetworkViews_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (sender is IEnumerable<NetworkView> networkViews == false)
            {
                return;
            }

            if (Dispatcher.CheckAccess())
            {
                CheckDeletedNetworkView(networkViews);
            }
            else
            {
                Dispatcher.InvokeAsync(() =>
                {
                    CheckDeletedNetworkView(networkViews);
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Closes the editor when its network view is no longer in the project's collection, but
        /// only if the primary item allows closing.
        /// </summary>
        private void CheckDeletedNetworkView(IEnumerable<NetworkView> networkViews)
        {
            if (ViewModel.IsAdhoc)
            {
                return; //we don't care about adhoc networks
            }
            if (!networkViews.Contains(ViewModel.NetworkView)  && PrimaryItem.CanClose())
            {
                PrimaryItem.Close();
            }
        }

        private void LinkLauncher_Click(object sender, RoutedEventArgs e)
        {
            // Only shows an informational dialog; no link options are opened here.
            UiService.Inform(UiStrings.NetworkViewEditor_constructor_should_is_as__View_and_edit_advanced_link_options〳Period〵.UiString(), UiStrings.NetworkViewEditor_constructor_should_is_as__Link_Options.UiString());
        }

        #region Add Missing Links Menu

        /// <summary>
        /// The menu is rebuilt every time it opens and cleared first, so entries never pile up.
        /// With no selected nodes it stays empty.
        /// </summary>
        private void AddNeighborsMenu_Opened(object sender, RoutedEventArgs e)
        {
            if (sender is ContextMenu menu == false || ViewModel == null)
            {
                return;
            }

            menu.Items.Clear();

            var selectedNodeVMs = ViewModel.GetSelectedNodeViewModels();
            if (selectedNodeVMs.Length == 0)
            {
                return;
            }

            // Adds one entry set per neighbor kind of the selected nodes, each bound to
            // ImportSpecificNeighborsCommand.
            InputManager.PopulateNeighborsMenuItems(menu.Items, selectedNodeVMs,
                ViewModel.ImportSpecificNeighborsCommand);

            // if any of the selected nodes is a code add the cooccurring codes command
            if (selectedNodeVMs.Any(each => each is CodeVM))
            {
                menu.Items.Add(new Separator());
                menu.Items.Add(new MenuItem
                {
                    Header = UiStrings.Global__Add_Co〳Hyphen〵Occurring_Codes.UiString(),
                    Command = ViewModel.ImportCooccurringCodesCommand,
                    Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Size16, "UI/Commands/Analysis/ImportCooccurringCodes".NlsNeutral())
                });
            }
        }

        #endregion

        /// <summary>
        /// Allows zooming with mouse wheel
        /// </summary>
        private void GraphControl_Mouse2DWheelTurned(object sender, Mouse2DEventArgs me)
        {
            // ScrollValue is halved. With exactly Control held (the comparison is equality, so
            // Ctrl+Shift does not match), the sign picks one small zoom step in or out. Otherwise
            // the view scrolls vertically by the halved value in world units. Example: ScrollValue
            // 3 moves ViewPoint.Y up by 1.5.
            var scroll = me.ScrollValue / 2.0;
            var gc = (GraphControl)sender;
            var x = gc.ViewPoint.X;
            var y = gc.ViewPoint.Y;
            if (me.Modifiers == ModifierKeys.Control)
            {
                if (scroll > 0)
                {
                    ViewModel.ZoomClient.ZoomInSmall();
                }
                else
                {
                    ViewModel.ZoomClient.ZoomOutSmall();
                }
            }
            else
            {
                gc.ViewPoint = new PointD(x, y - scroll);
            }
        }
        #region Implementation of IRemembersLastWindowPosition

        /// <summary>
        /// Exposes the static per-project setting through the interface.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
        #endregion

        #region Add Nodes side panel

        /// <summary>
        /// Three cases. With no content yet, it attaches the Shown and Hidden handlers, initializes
        /// AddNodeVM once with the control's ScopeList and shows it. With content that is hidden,
        /// it detaches the handlers and shows it again. With visible content, it re-attaches the
        /// handlers, deinitializes AddNodeVM and drops the content. The clicked button is
        /// remembered so the Shown and Hidden handlers can update its checked state.
        /// </summary>
        private  void ToggleAddNodes_Click(object sender, RoutedEventArgs e)
        {
            SidePanelToggleButton = sender as ToolbarToggleButton;

            var content = PrimaryItem.LeftSideContent;
            content.Title = UiStrings.Global__Add_Nodes.UiString();
            content.TooltipCloseButton = UiStrings.NetworkViewEditor_constructor_should_is_as__Close_〳QuotOpen〵Add_Nodes〳QuotClose〵.UiString();
            content.ShowCloseButton = true;

            if (content.Content == null)
            {
                AttachLeftSideContent_Events(content);
                var control = new AddNodesControl();
                var viewModel = ViewModel.AddNodeVM;
                if (!viewModel.Initialized)
                {
                    viewModel.Initialize(control.ScopeList);
                }
                control.DataContext = viewModel;
                content.Content = control;
                content.Show();
            }
            else
            {
                if (!PrimaryItem.LeftSideContent.IsVisible)
                {
                    DetachLeftSideContent_Events(content);
                    var viewModel = ViewModel.AddNodeVM;
                    content.Show();
                }
                else
                {
                    AttachLeftSideContent_Events(content);
                    ViewModel.AddNodeVM.Deinitialize();
                    content.Content = null;
                }
            }
        }

        /// <summary>
        /// The toolbar button whose IsChecked follows the side panel. Set by ToggleAddNodes_Click.
        /// </summary>
        public ToolbarToggleButton SidePanelToggleButton { get; set; }

        /// <summary>
        /// Unsubscribes before subscribing, so repeated calls leave exactly one handler for each
        /// event.
        /// </summary>
        private void AttachLeftSideContent_Events(PrimaryItemSideContent content)
        {
            content.PrimaryItem.LeftSideContent.Shown -= LeftSideContent_Shown;
            content.PrimaryItem.LeftSideContent.Shown += LeftSideContent_Shown;

            content.PrimaryItem.LeftSideContent.Hidden -= LeftSideContent_Hidden;
            content.PrimaryItem.LeftSideContent.Hidden += LeftSideContent_Hidden;
        }

        private void DetachLeftSideContent_Events(PrimaryItemSideContent content)
        {
            content.PrimaryItem.LeftSideContent.Shown -= LeftSideContent_Shown;
            content.PrimaryItem.LeftSideContent.Hidden -= LeftSideContent_Hidden;
        }

        /// <summary>
        /// Keeps the toggle button checked while the side panel is shown.
        /// </summary>
        private void LeftSideContent_Shown(object sender, EventArgs e)
        {
            if (SidePanelToggleButton != null)
            {
                SidePanelToggleButton.IsChecked = true;
            }
        }

        /// <summary>
        /// Unchecks the toggle button when the side panel is hidden.
        /// </summary>
        private void LeftSideContent_Hidden(object sender, EventArgs e)
        {
            if (SidePanelToggleButton != null)
            {
                SidePanelToggleButton.IsChecked = false;
            }
        }

        #endregion

        /// <summary>
        /// Forwards the routed Copy command, with its parameter, to the view model's clipboard
        /// command.
        /// </summary>
        private void CopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ((System.Windows.Input.ICommand)ViewModel.CopyToClipboardCommand).Execute(e.Parameter);
        }

        private void CopyCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute comes from the view model's command, so Copy is enabled only when that
            // command allows it.
            var copyCommand = ViewModel.CopyToClipboardCommand;
            e.CanExecute = ((System.Windows.Input.ICommand)copyCommand).CanExecute(e.Parameter);
        }

        string IItemWithHelp.GetHelpTopic()
        {
            // Help topic id used by the help system for this editor.
            return HelpIdHelper.NetworkEditorId;
        }

        /// <summary>
        /// Starts the stopwatch and sends the feature event on the thread pool so the UI thread
        /// does not wait. On close, it reports the open time in minutes as milliseconds/1000/60;
        /// for example, 90000 ms gives 1.5.
        /// </summary>
        private void ReportTelemetry()
        {
            Duration.Start();
            Task.Run(() =>
            {
                ITelemetry.TrackEvent("Feature.Analysis.CodeDocumentTable");
            });

            var primaryItem = PrimaryItem;
            if (primaryItem != null)
            {
                primaryItem.Closed += (_, __) =>
                {
                    Duration.Stop();
                    ITelemetry.TrackMetric(
                        "Duration.NetworkView",
                        Duration.ElapsedMilliseconds / 1000.0 / 60.0);
                };
            }
        }
    }
}
