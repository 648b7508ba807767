/*
 * Code-behind for a distribution chart whose EntityDistributionViewModel comes from the control's
 * resources. On load it binds view model events, hands over the UI dispatcher, subscribes to
 * PropertyChanged and computes the data series; on unload it releases the view model events.
 * Argument range notifications and grid width changes recompute the visible window with a bar
 * width of 60, then decide whether the horizontal scroll bar is needed. Double-clicking a bar
 * raises the routed EntityDoubleClickedEvent.
 */
using System.ComponentModel;
using System.Windows.Input;

using DevExpress.Xpf.Charts;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    /// <summary>
    /// Interaction logic for TagDistributionDiagram.xaml
    /// </summary>
    public partial class TagDistributionDiagram
    {
        public TagDistributionDiagram()
        {
            InitializeComponent();
            ViewModel = (EntityDistributionViewModel) Resources["VM".NlsNeutral()];
        }

        void Control_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel?.ReleaseEvents();
        }

        void Control_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel?.BindEvents();
            ViewModel.UserInterfaceDispatcher = Dispatcher;
            (ViewModel as INotifyPropertyChanged).PropertyChanged += ViewModel_PropertyChanged;
            ViewModel?.CalculateDataSeries();
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ArgumentRange".NlsNeutral())
            {
                // 60 is the per-bar width for this chart, also used in PART_Grid_SizeChanged.
                ViewModel.CalculateArgumentRange(ViewModel.FirstVisibleArgument, PART_Grid.ActualWidth, 60);
                UpdateScrollBarVisibility();
            }
        }

        /// <summary>
        /// Hit-tests the click position. Only a hit on a series point raises the event, carrying
        /// the entity and quotations of the DataPoint stored in that point's Tag.
        /// </summary>
        void PART_ChartControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point point = e.GetPosition(PART_ChartControl);
            ChartHitInfo hitInfo = PART_ChartControl.CalcHitInfo(point);
            if (hitInfo.InSeriesPoint)
            {
                DataPoint dataPoint = hitInfo.SeriesPoint.Tag as DataPoint;
                var entity = dataPoint.Entity;
                var routedEventArgs = new EntityDoubleClickedEventArgs(EntityDoubleClickedEvent, entity, dataPoint.Quotations);
                RaiseEvent(routedEventArgs);
            }
        }

        void PART_Diagram_Zoom(object sender, XYDiagram2DZoomEventArgs e)
        {
            string firstArgument = (string) e.NewXRange.MinValue;
            string lastArgument = (string) e.NewXRange.MaxValue;

            XYDiagram2D xyd = PART_ChartControl.Diagram as XYDiagram2D;

            if (xyd == null)
            {
                return;
            }

            // The scroll bar is hidden only when the new range spans exactly
            // FirstArgument..LastArgument.
            if (firstArgument == ViewModel.FirstArgument && lastArgument == ViewModel.LastArgument)
            {
                xyd.DefaultPane.AxisXScrollBarOptions.Visible = false;
            }
            else
            {
                xyd.DefaultPane.AxisXScrollBarOptions.Visible = true;
            }
        }

        /// <summary>
        /// Hides the scroll bar when the range has no bounds or spans all arguments, and shows it
        /// otherwise. For example, range B..D of A..F shows it. Unlike the table chart, the X axis
        /// itself stays visible.
        /// </summary>
        protected override void UpdateScrollBarVisibility()
        {
            XYDiagram2D xyDiagram = PART_ChartControl.Diagram as XYDiagram2D;
            string firstRangeArgument = xyDiagram.AxisX.VisualRange.MinValue as string;
            string lastRangeArgument = xyDiagram.AxisX.VisualRange.MaxValue as string;
            if (firstRangeArgument == null && lastRangeArgument == null)
            {
                xyDiagram.DefaultPane.AxisXScrollBarOptions.Visible = false;
            }
            else if (firstRangeArgument != null && (firstRangeArgument == ViewModel.FirstArgument && lastRangeArgument == ViewModel.LastArgument))
            {
                xyDiagram.DefaultPane.AxisXScrollBarOptions.Visible = false;
            }
            else
            {
                xyDiagram.DefaultPane.AxisXScrollBarOptions.Visible = true;
            }
        }

        void PART_Diagram_BeforeZoom(object sender, XYDiagram2DBeforeZoomEventArgs e)
        {
            // disable zooming
            e.Cancel = true;
        }

        void PART_Grid_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // The string test skips recalculation while the axis minimum is not an argument
            // string.
            if (e.WidthChanged && PART_Diagram.AxisX.VisualRange.ActualMinValue is string)
            {
                ViewModel.CalculateArgumentRange((string) PART_Diagram.AxisX.VisualRange.ActualMinValue, e.NewSize.Width, 60);
                UpdateScrollBarVisibility();
            }
        }

        void PART_ChartControl_QueryChartCursor(object sender, QueryChartCursorEventArgs e)
        {
            e.Cursor = Cursors.Arrow;
        }
    }
}
