/*
 * Entity-distribution bar chart built on the chart base. The constructor takes its
 * EntityDistributionViewModel from the control's resources. Loaded binds that view model's events,
 * hands it the dispatcher and computes its data series, and Unloaded unbinds them. When the view
 * model reports an ArgumentRange change, or the grid's width changes, the visible argument range
 * is recalculated for the current width and the X-axis scroll bar is shown or hidden.
 * Double-clicking a stacked bar raises EntityDoubleClicked with the entity and quotations under
 * the cursor. Zooming is cancelled and the cursor stays an arrow.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    /// <summary>
    /// Interaction logic for DocumentCodeDistributionBarChart.xaml
    /// </summary>
    public partial class DocumentCodeDistributionBarChart
    {
        public DocumentCodeDistributionBarChart()
        {
            InitializeComponent();

            ViewModel = (EntityDistributionViewModel)Resources[StringExtensions.NlsNeutral("VM")];
        }

        /// <summary>
        /// Pairs with Control_Loaded, so a control loaded and unloaded several times holds at most
        /// one PropertyChanged subscription at a time.
        /// </summary>
        private void Control_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.ReleaseEvents();
            if (ViewModel != null) ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.BindEvents();
            ViewModel.UserInterfaceDispatcher = Dispatcher;
            if (ViewModel != null) ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            ViewModel?.CalculateDataSeries();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringExtensions.NlsNeutral("ArgumentRange"))
            {
                // Recalculates from the view model's first visible argument using the grid's
                // current rendered width, with the same constant 60 that the size handler passes.
                ViewModel.CalculateArgumentRange(ViewModel.FirstVisibleArgument, PART_Grid.ActualWidth, 60);
                UpdateScrollBarVisibility();
            }
        }

        private void PART_ChartControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var pt = e.GetPosition(PART_ChartControl);
            var hitTestInfo = PART_ChartControl.CalcHitInfo(pt);
            // Only clicks on a series point go on. The original source must also be a
            // StackedBarControl, so the data can be looked up from the Y position inside that bar.
            if (hitTestInfo.InSeriesPoint)
            {
                if (e.OriginalSource is StackedBarControl sbc)
                {
                    var locationPt = e.GetPosition(sbc);
                    var data = sbc.GetData(locationPt.Y);

                    // Data whose Entity is not an Entity is ignored, and no event is raised.
                    if (!(data.Entity is Entity entity))
                        return;

                    var eventArgs = new EntityDoubleClickedEventArgs(EntityDoubleClickedEvent, entity, data.Quotations);
                    RaiseEvent(eventArgs);
                }
            }
        }

        private void PART_Diagram_BeforeZoom(object sender, DevExpress.Xpf.Charts.XYDiagram2DBeforeZoomEventArgs e)
        {
            // Every zoom request is cancelled, so the visible range follows CalculateArgumentRange
            // rather than user zoom.
            e.Cancel = true;
        }

        private void PART_Grid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
            {
                // Recalculation runs only when the axis's actual minimum is a string. Otherwise a
                // width change does nothing.
                if (PART_Diagram.AxisX?.VisualRange?.ActualMinValue is string spt)
                {
                    ViewModel.CalculateArgumentRange(spt, e.NewSize.Width, 60);
                    UpdateScrollBarVisibility();
                }
            }
        }

        private void PART_ChartControl_QueryChartCursor(object sender, DevExpress.Xpf.Charts.QueryChartCursorEventArgs e)
        {
            e.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        protected override void UpdateScrollBarVisibility()
        {
            var diagram = PART_ChartControl.Diagram as DevExpress.Xpf.Charts.XYDiagram2D;

            var min = diagram.AxisX.VisualRange.MinValue as string;
            var max = diagram.AxisX.VisualRange.MaxValue as string;
            // Example: a range of null to null hides the scroll bar. A range whose min and max
            // equal FirstArgument and LastArgument shows every argument, so it is hidden too. Any
            // other range, including a null min with a non-null max, shows it.
            if (min == null && max == null)
            {
                diagram.DefaultPane.AxisXScrollBarOptions.Visible = false;
            }
            else if (min != null && min == ViewModel.FirstArgument && max == ViewModel.LastArgument)
            {
                diagram.DefaultPane.AxisXScrollBarOptions.Visible = false;
            }
            else
                diagram.DefaultPane.AxisXScrollBarOptions.Visible = true;
        }
    }
}
