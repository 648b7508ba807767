/*
 * A WPF templated control that hosts a group editor built from set terms. A graph control shows
 * the term tree, and two list views show the arguments and the results. Dependency properties
 * carry the node styles, term templates, template selectors and the selection decoration supplied
 * by the control's style. The constructor binds a view model as DataContext. OnApplyTemplate then
 * fetches the graph control part, configures zoom, selection and wheel handling, builds the
 * interaction adapter and asks the view model to draw the graph. Dispatch lets derived editors run
 * work on the UI thread, and closing the primary item disposes the view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.QuickAccess;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Controls;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// Derived editors reuse its Dispatch helpers and its disposal-on-close wiring.
    /// </summary>
    public class SmartGroupEditor : PrimaryContentControl, IItemWithHelp
    {
        /// <summary>
        /// All dependency properties here are registered with a null default, so each stays null
        /// until the style or a caller sets it.
        /// </summary>
        public static readonly DependencyProperty ArgumentListProperty
            = DependencyProperty.Register(
                nameof(ArgumentList),
                typeof(GenericListView),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty ResultListProperty
            = DependencyProperty.Register(
                nameof(ResultList),
                typeof(GenericListView),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty GraphControlProperty
            = DependencyProperty.Register(
                nameof(GraphControl),
                typeof(GraphControl),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty InteractionAdapterProperty
            = DependencyProperty.Register(
                nameof(InteractionAdapter),
                typeof(GraphControlInteractionAdapter),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        /// <summary>
        /// Read only once, in OnApplyTemplate, where it is copied into the new interaction adapter.
        /// A value set after the template is applied does not reach that adapter.
        /// </summary>
        public static readonly DependencyProperty TermNodeControlNodeStyleProperty
            = DependencyProperty.Register(
                nameof(TermNodeControlNodeStyle),
                typeof(NodeControlNodeStyle),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty AtomicTermNodeControlNodeStyleProperty
            = DependencyProperty.Register(
                nameof(AtomicTermNodeControlNodeStyle),
                typeof(NodeControlNodeStyle),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty EmptyTermTemplateProperty = 
            DependencyProperty.Register(
                nameof(EmptyTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty AtomicTermTemplateProperty =
            DependencyProperty.Register(
                nameof(AtomicTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty UnionTermTemplateProperty =
            DependencyProperty.Register(
                nameof(UnionTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty IntersectionTermTemplateProperty =
            DependencyProperty.Register(
                nameof(IntersectionTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty SymmetricDifferenceTermTemplateProperty =
            DependencyProperty.Register(
                nameof(SymmetricDifferenceTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty DifferenceTermTemplateProperty =
            DependencyProperty.Register(
                nameof(DifferenceTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty ComplementTermTemplateProperty =
            DependencyProperty.Register(
                nameof(ComplementTermTemplate),
                typeof(DataTemplate),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty TermTemplateSelectorProperty =
            DependencyProperty.Register(
                nameof(TermTemplateSelector),
                typeof(TermTemplateSelector),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty AtomicTermTemplateSelectorProperty = 
            DependencyProperty.Register(
                nameof(AtomicTermTemplateSelector),
                typeof(AtomicTermTemplateSelector),
                typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        /// <summary>
        /// Returned for every node by the lookup decoration installed in InstallDecoration. The
        /// lambda reads this property each time it is queried, so later changes take effect.
        /// </summary>
        public static readonly DependencyProperty NodeStyleDecorationInstallerProperty = 
            DependencyProperty.Register(
                nameof(NodeStyleDecorationInstaller),
                typeof(NodeStyleDecorationInstaller), typeof(SmartGroupEditor),
                new PropertyMetadata(null));

        static SmartGroupEditor()
        {
            // Makes WPF look up the theme style keyed by this type. That style must supply the
            // template that contains PART_GraphControl.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SmartGroupEditor), new FrameworkPropertyMetadata(typeof(SmartGroupEditor)));
        }

        /// <summary>
        /// Runs the action at Normal priority when it has to be queued.
        /// </summary>
        protected void Dispatch(Action action) => Dispatch(action, DispatcherPriority.Normal);

        protected void Dispatch(Action action, DispatcherPriority priority)
        {
            // With no dispatcher the action is dropped silently.
            if (Dispatcher == null) return;

            // if the worker thread want to access the ui thread
            if (!Dispatcher.CheckAccess())
            {
                // Queued and not awaited, so the caller returns before the action runs. The
                // priority applies only on this path.
                Dispatcher.InvokeAsync(action, priority);
            }
            else
            {
                // Already on the UI thread, so the action runs at once and the priority is
                // ignored.
                action();
            }
        }

        /// <summary>
        /// Set only by the parameterized constructor, so it is null after the parameterless one.
        /// UpdateGraph checks for that case.
        /// </summary>
        public ISmartGroupEditorViewModel ViewModel { get; }

        /// <summary>
        /// Created in OnApplyTemplate for the templated graph control.
        /// </summary>
        protected GraphInputManager InputManager { get; set; }

        public GenericListView ArgumentList {
            get => (GenericListView) GetValue(ArgumentListProperty);
            set => SetValue(ArgumentListProperty, value);
        }

        public GenericListView ResultList {
            get => (GenericListView) GetValue(ResultListProperty);
            set => SetValue(ResultListProperty, value);
        }

        public GraphControl GraphControl
        {
            get => (GraphControl) GetValue(GraphControlProperty);
            // The private setter means the graph control can only come from the applied template.
            private set => SetValue(GraphControlProperty, value);
        }

        public GraphControlInteractionAdapter InteractionAdapter
        {
            get => (GraphControlInteractionAdapter)GetValue(InteractionAdapterProperty);
            set => SetValue(InteractionAdapterProperty, value);
        }

        public NodeControlNodeStyle TermNodeControlNodeStyle
        {
            get => (NodeControlNodeStyle)GetValue(TermNodeControlNodeStyleProperty);
            set => SetValue(TermNodeControlNodeStyleProperty, value);
        }

        public NodeControlNodeStyle AtomicTermNodeControlNodeStyle
        {
            get => (NodeControlNodeStyle)GetValue(AtomicTermNodeControlNodeStyleProperty);
            set => SetValue(AtomicTermNodeControlNodeStyleProperty, value);
        }

        public DataTemplate EmptyTermTemplate {
            get => (DataTemplate)GetValue(EmptyTermTemplateProperty);
            set => SetValue(EmptyTermTemplateProperty, value);
        }

        public DataTemplate AtomicTermTemplate {
            get => (DataTemplate)GetValue(AtomicTermTemplateProperty);
            set => SetValue(AtomicTermTemplateProperty, value);
        }

        public DataTemplate UnionTermTemplate {
            get => (DataTemplate)GetValue(UnionTermTemplateProperty);
            set => SetValue(UnionTermTemplateProperty, value);
        }

        public DataTemplate IntersectionTermTemplate {
            get => (DataTemplate)GetValue(IntersectionTermTemplateProperty);
            set => SetValue(IntersectionTermTemplateProperty, value);
        }

        public DataTemplate SymmetricDifferenceTermTemplate {
            get => (DataTemplate)GetValue(SymmetricDifferenceTermTemplateProperty);
            set => SetValue(SymmetricDifferenceTermTemplateProperty, value);
        }

        public DataTemplate DifferenceTermTemplate {
            get => (DataTemplate)GetValue(DifferenceTermTemplateProperty);
            set => SetValue(DifferenceTermTemplateProperty, value);
        }

        public DataTemplate ComplementTermTemplate {
            get => (DataTemplate)GetValue(ComplementTermTemplateProperty);
            set => SetValue(ComplementTermTemplateProperty, value);
        }

        public TermTemplateSelector TermTemplateSelector {
            get => (TermTemplateSelector)GetValue(TermTemplateSelectorProperty);
            set => SetValue(TermTemplateSelectorProperty, value);
        }

        public AtomicTermTemplateSelector AtomicTermTemplateSelector {
            get => (AtomicTermTemplateSelector)GetValue(AtomicTermTemplateSelectorProperty);
            set => SetValue(AtomicTermTemplateSelectorProperty, value);
        }

        public NodeStyleDecorationInstaller NodeStyleDecorationInstaller {
            get => (NodeStyleDecorationInstaller)GetValue(NodeStyleDecorationInstallerProperty);
            set => SetValue(NodeStyleDecorationInstallerProperty, value);
        }

        /// <summary>
        /// Leaves Group and ViewModel null.
        /// </summary>
        public SmartGroupEditor()
        {}

        public Group Group { get; }

        public SmartGroupEditor(ProjectUiSession session, Group group, ISmartGroupEditorViewModel viewModel) : base(session)
        {
            Group = group;
            ViewModel = viewModel;
            // Passed as a lambda, so the view model reads UiService whenever it calls it, not a
            // value captured at construction.
            ViewModel.SetUiService( () => UiService);
            // Makes the view model the binding source for the control template.
            DataContext = viewModel;
        }

        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            base.OnPrimaryClientInitialize(primaryItem);

            // The view model is disposed once the primary item closes. Without a primary item
            // nothing subscribes, and disposal never happens through this path.
            if (null != primaryItem)
                primaryItem.Closed += PrimaryItem_Closed;
        }

        private void PrimaryItem_Closed(object sender, EventArgs e)
        {
            ViewModel.Dispose();
        }

        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();
            // Replaces whatever quick-access templates the base installed with the session's
            // standard set.
            StandardQuickAccessTemplates = new Common.StandardQuickAccessTemplates(Session);
        }

        private void InstallDecoration()
        {
            // Registers a decorator on the graph's lookup that hands NodeStyleDecorationInstaller
            // to every node as its selection indicator installer. It needs GraphControl.Graph to
            // be set first.
            GraphControl.Graph.Lookup<ILookupDecorator>()
                .Add<INode, ISelectionIndicatorInstaller>(node => NodeStyleDecorationInstaller, true);
        }

        public virtual void UpdateGraph()
        {
            // Before OnApplyTemplate the adapter is null, so nothing is drawn. Population comes
            // before layout so the layout has nodes to arrange.
            if (ViewModel != null && ViewModel.InteractionAdapter != null)
            {
                ViewModel.PopulateGraph();
                ViewModel.AutoLayoutViewModels();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain this part. Otherwise the cast gives null and the next line
            // throws.
            GraphControl = (GraphControl) GetTemplateChild("PART_GraphControl".NlsNeutral());
            GraphControl.MouseWheelBehavior = MouseWheelBehaviors.Scroll;
            // Zoom is bounded to between half and four times the normal size.
            GraphControl.MaximumZoom = 4.0;
            GraphControl.MinimumZoom = 0.5;
            GraphControl.Mouse2DWheelTurned += GraphControl_Mouse2DWheelTurned;
            // The graph belongs to the view model; the control only displays it.
            GraphControl.Graph = ViewModel.Graph;
            InputManager = new GraphInputManager(GraphControl);
            InputManager.EnableSingleSelection(true);
            // Allows one selected item at a time and turns off cut and paste in the graph.
            InputManager.EnableCutAndPaste(false);

            GraphControlInteractionAdapter interactionAdapter = new GraphControlInteractionAdapter(GraphControl);
            // The node styles are copied now, so they must already be set by the style when the
            // template is applied.
            interactionAdapter.TermNodeStyle = TermNodeControlNodeStyle;
            interactionAdapter.AtomicTermNodeStyle = AtomicTermNodeControlNodeStyle;
            ViewModel.InteractionAdapter = interactionAdapter;

            // Runs after the graph is assigned, because it decorates that graph's lookup. The
            // selection is passed to the view model before it redraws.
            InstallDecoration();
            ViewModel.GraphSelection = GraphControl.Selection;
            ViewModel.UpdateGraph();
        }



        /// <summary>
        /// Ctrl plus wheel zooms by the control's wheel zoom factor. A plain wheel turn scrolls
        /// vertically by half the wheel delta.
        /// </summary>
        private void GraphControl_Mouse2DWheelTurned(object sender, yWorks.Controls.Input.Mouse2DEventArgs me)
        {
            //similar to DefaultMouseWheelBehavior.cs in yFilesWPF/Demos/FeatureDemo.Start/yFiles/Core/MouseWheelBehavior
            double amount = me.WheelDelta / 2.0;
            GraphControl gc = (GraphControl) sender;
            double x = gc.ViewPoint.X;
            double y = gc.ViewPoint.Y;

            if (me.ModifierState.HasFlag(ModifierKeys.Control))
            {
                // Example: a delta of 120 gives an amount of 60, so the zoom is multiplied by the
                // factor. A delta of -120 divides it. A zero delta also takes the zoom-out branch.
                if (amount > 0)
                {
                    //zoom in
                    gc.Zoom = gc.Zoom * gc.MouseWheelZoomFactor;
                }
                else
                {
                    //zoom out
                    gc.Zoom =gc.Zoom / gc.MouseWheelZoomFactor;
                }
            }
            else
            {
                //scroll vertically
                gc.ViewPoint = new yWorks.Geometry.PointD(x, y - amount);
            }
        }

        string IItemWithHelp.GetHelpTopic()
        {
            // Always the same help topic id, whatever group is being edited.
            return RENVETIX.ElsaTia.Common.HelpIdHelper.SmartGroupEditorId;
        }
    }
}
