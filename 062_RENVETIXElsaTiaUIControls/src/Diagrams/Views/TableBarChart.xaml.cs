/*
 * Hosts a DevExpress bar chart whose content comes from a TableViewModel taken from the control's
 * resources. Dependency properties pass the table model, selected cell, titles and legend flag
 * either into that view model or straight onto chart parts. A new Source reaches the view model
 * through a background-priority dispatcher operation. CurrentOperation records that operation, so
 * later Source and SelectedModelCell changes can tell whether a hand-over is still outstanding.
 * View model notifications flow back: a selected cell is pushed out through SelectedModelCell, and
 * an argument range change recomputes the visible window and the scroll bar. ExportToImage widens
 * the diagram to fit every argument, writes a PNG and then restores the previous range.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using DevExpress.Xpf.Charts;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;

public partial class TableBarChart
{
    /// <summary>
    /// Width in layout units given to each argument column. Export sizes the diagram as argument
    /// count times this value, and range calculations receive it as the per-bar width. For example,
    /// 10 arguments give a 280-wide export.
    /// </summary>
    public const int BarWidth = 28;

    /// <summary>
    /// Fetched from Resources in the constructor after InitializeComponent. Every property-changed
    /// callback below writes into it.
    /// </summary>
    readonly TableViewModel ViewModel;

    /// <summary>
    /// Latest dispatcher operation that assigns a new model to the view model, or null before the
    /// first Source change. SelectedModelCellChanged reads its status to decide whether to apply a
    /// selection now or defer it.
    /// </summary>
    System.Windows.Threading.DispatcherOperation CurrentOperation;

    public ColorCollection CustomColors { get; set; }

    public EntityTableModel Source
    {
        get { return (EntityTableModel) GetValue(SourceProperty); }
        set { SetValue(SourceProperty, value); }
    }

    public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(EntityTableModel), typeof(TableBarChart), new PropertyMetadata(null, SourceChanged));

    static void SourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).SourceChanged((EntityTableModel) e.OldValue, (EntityTableModel) e.NewValue);
    }

    /// <summary>
    /// Queues the model assignment at Background priority, so it runs after higher-priority
    /// dispatcher work. If the previous assignment has not started yet, it is aborted first, so
    /// rapid Source changes deliver only the newest model.
    /// </summary>
    void SourceChanged(EntityTableModel oldValue, EntityTableModel newValue)
    {
        if (CurrentOperation == null)
        {
            CurrentOperation = Dispatcher.InvokeAsync(() => ViewModel.Model = newValue, System.Windows.Threading.DispatcherPriority.Background);
            return;
        }

        // Only a still-pending operation is aborted; one that is executing or completed is left
        // alone.
        if (CurrentOperation.Status == System.Windows.Threading.DispatcherOperationStatus.Pending)
        {
            CurrentOperation.Abort();
        }

        CurrentOperation = Dispatcher.InvokeAsync(() => ViewModel.Model = newValue, System.Windows.Threading.DispatcherPriority.Background);
    }

    /// <summary>
    /// Property is only used to set selected cell!
    /// </summary>
    public EntityTableModel.Cell SelectedModelCell
    {
        get { return (EntityTableModel.Cell) GetValue(SelectedModelCellProperty); }
        set { SetValue(SelectedModelCellProperty, value); }
    }

    public static readonly DependencyProperty SelectedModelCellProperty = DependencyProperty.Register("SelectedModelCell", typeof(EntityTableModel.Cell), typeof(TableBarChart), new PropertyMetadata(null, SelectedModelCellChanged));

    static void SelectedModelCellChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).SelectedModelCellChanged((EntityTableModel.Cell) e.OldValue, (EntityTableModel.Cell) e.NewValue);
    }

    void SelectedModelCellChanged(EntityTableModel.Cell oldValue, EntityTableModel.Cell newValue)
    {
        // The selection is applied at once when no model hand-over is under way. While a hand-over
        // is waiting or running, the cell is parked in _ResetSelection instead, so
        // the view model can apply it after the new model is in place.
        if (CurrentOperation == null || CurrentOperation.Status == System.Windows.Threading.DispatcherOperationStatus.Completed)
        {
            ViewModel.SetItemSelection(newValue);
        }
        else
        {
            ViewModel._ResetSelection = newValue;
        }
    }

    public bool ShowSeriesLegend
    {
        get { return (bool) GetValue(ShowSeriesLegendProperty); }
        set { SetValue(ShowSeriesLegendProperty, value); }
    }

    public static readonly DependencyProperty ShowSeriesLegendProperty = DependencyProperty.Register("ShowSeriesLegend", typeof(bool), typeof(TableBarChart), new PropertyMetadata(false, ShowSeriesLegendChanged));

    static void ShowSeriesLegendChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).ShowSeriesLegendChanged((bool)e.OldValue, (bool) e.NewValue);
    }

    /// <summary>
    /// The legend flag is stored on the view model only; the chart picks it up from there.
    /// </summary>
    void ShowSeriesLegendChanged(bool oldValue, bool newValue)
    {
        ViewModel.ShowSeriesLegend = newValue;
    }

    public string SeriesTitle
    {
        get { return (string) GetValue(SeriesTitleProperty); }
        set { SetValue(SeriesTitleProperty, value); }
    }

    public static readonly DependencyProperty SeriesTitleProperty = DependencyProperty.Register("SeriesTitle", typeof(string), typeof(TableBarChart), new PropertyMetadata(null, SeriesTitleChanged));

    static void SeriesTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).SeriesTitleChanged((string)e.NewValue);
    }

    void SeriesTitleChanged(string newValue)
    {
        ViewModel.SeriesTitle = newValue;
    }

    public string XAxisTitle
    {
        get { return (string) GetValue(XAxisTitleProperty); }
        set { SetValue(XAxisTitleProperty, value); }
    }

    public static readonly DependencyProperty XAxisTitleProperty = DependencyProperty.Register("XAxisTitle", typeof(string), typeof(TableBarChart), new PropertyMetadata(null, XAxisTitleChanged));

    static void XAxisTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).XAxisTitleChanged((string)e.NewValue);
    }

    void XAxisTitleChanged(string newValue)
    {
        ViewModel.XAxisTitle = newValue;
    }

    public bool IsXAxixTitleVisible
    {
        get { return (bool) GetValue(IsXAxixTitleVisibleProperty); }
        set { SetValue(IsXAxixTitleVisibleProperty, value); }
    }

    public static readonly DependencyProperty IsXAxixTitleVisibleProperty = DependencyProperty.Register("IsXAxixTitleVisible", typeof(bool), typeof(TableBarChart), new PropertyMetadata(false, IsXAxixTitleVisibleChanged));

    static void IsXAxixTitleVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).IsXAxixTitleVisibleChanged((bool) e.OldValue, (bool) e.NewValue);
    }

    /// <summary>
    /// Shows or hides the X axis title by attaching or removing an AxisTitle defined in the
    /// control's resources. The title text itself travels separately through XAxisTitle to the view
    /// model.
    /// </summary>
    void IsXAxixTitleVisibleChanged(bool oldValue, bool newValue)
    {
        if (newValue)
        {
            object axisTitleX = Resources["xAxisTitle".NlsNeutral()];
            // If the resource is not an AxisTitle, the cast yields null and no title is shown.
            PART_Xaxis.Title = axisTitleX as AxisTitle;
        }
        else
        {
            PART_Xaxis.Title = null;
        }
    }

    public string YAxisTitle
    {
        get { return (string) GetValue(YAxisTitleProperty); }
        set { SetValue(YAxisTitleProperty, value); }
    }

    public static readonly DependencyProperty YAxisTitleProperty = DependencyProperty.Register("YAxisTitle", typeof(string), typeof(TableBarChart), new PropertyMetadata(null, YAxisTitleChanged));

    static void YAxisTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).YAxisTitleChanged((string)e.NewValue);
    }

    void YAxisTitleChanged(string newValue)
    {
        ViewModel.YAxisTitle = newValue;
    }

    public bool IsYAxixTitleVisible
    {
        get { return (bool) GetValue(IsYAxixTitleVisibleProperty); }
        set { SetValue(IsYAxixTitleVisibleProperty, value); }
    }

    public static readonly DependencyProperty IsYAxixTitleVisibleProperty = DependencyProperty.Register("IsYAxixTitleVisible", typeof(bool), typeof(TableBarChart), new PropertyMetadata(false, IsYAxixTitleVisibleChanged));

    static void IsYAxixTitleVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).IsYAxixTitleVisibleChanged((bool) e.OldValue, (bool) e.NewValue);
    }

    /// <summary>
    /// Same pattern as the X axis: attaches the Y axis AxisTitle from the resources, or removes it
    /// with null.
    /// </summary>
    void IsYAxixTitleVisibleChanged(bool oldValue, bool newValue)
    {
        if (newValue)
        {
            object axisTitleY = Resources["yAxixTitle".NlsNeutral()];
            PART_Yaxis.Title = axisTitleY as AxisTitle;
        }
        else
        {
            PART_Yaxis.Title = null;
        }
    }

    public bool ShowTitle
    {
        get { return (bool) GetValue(ShowTitleProperty); }
        set { SetValue(ShowTitleProperty, value); }
    }

    public static readonly DependencyProperty ShowTitleProperty = DependencyProperty.Register("ShowTitle", typeof(bool), typeof(TableBarChart), new PropertyMetadata(false, ShowTitleChanged));

    static void ShowTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TableBarChart) d).ShowTitleChanged((bool) e.NewValue);
    }

    /// <summary>
    /// Turning the flag on appends the resource Title. Turning it off clears the whole Titles
    /// collection, including any titles added some other way.
    /// </summary>
    void ShowTitleChanged(bool newValue)
    {
        if (newValue)
        {
            object title = Resources["title".NlsNeutral()];
            PART_ChartControl.Titles.Add(title as Title);
        }
        else
        {
            PART_ChartControl.Titles.Clear();
        }
    }

    /// <summary>
    /// Renders the whole chart, not just the visible window, into a PNG at filename, then opens the
    /// file. It makes every argument visible and sizes the diagram to Arguments.Count * BarWidth.
    /// It then paints one rectangle per data point, in that point's background colour, and renders
    /// the pane on top. Failures go to the uiService IO handler, with a generic error message as
    /// fallback.
    /// </summary>
    public void ExportToImage(string filename, IBasicUiService uiService)
    {
        ChartControl chart = PART_ChartControl;

        // Height of the horizontal scroll bar: 16 when shown, otherwise 0. It is later subtracted
        // from the chart height so the bitmap leaves it out. For example, ActualHeight 300.4 with
        // the bar shown gives 300 - 16 = 284.
        int height = ((XYDiagram2D) chart.Diagram).DefaultPane.AxisXScrollBarOptions.Visible ? 16 : 0;

        // Saved so the finally block can rebuild the range for the on-screen width.
        double old = ViewModel.MaxDiagramWidth;

        try
        {
            ViewModel.FirstVisibleArgument = ViewModel.FirstArgument;
            ViewModel.LastVisibleArgument = ViewModel.LastArgument;
            ViewModel.MaxDiagramWidth = ViewModel.Arguments.Count * BarWidth;
            // An infinite height lets the chart choose its own height. Arrange at DesiredSize
            // updates the ActualWidth and ActualHeight read next.
            chart.Measure(new Size(ViewModel.MaxDiagramWidth, double.PositiveInfinity));
            chart.Arrange(new Rect(chart.DesiredSize));

            int width = (int) Math.Round(chart.ActualWidth);
            height = (int) Math.Round(chart.ActualHeight) - height;

            // At 96 DPI, one bitmap pixel equals one layout unit, so the width and height map
            // directly.
            var rtb = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);

            if (ViewModel.Series.Count > 0)
            {
                var dv = new DrawingVisual();

                using (var dc = dv.RenderOpen())
                {
                    foreach (DataSeries series in ViewModel.Series)
                    {
                        foreach (DataPoint value in series.Values)
                        {
                            Color fill = value.BackgroundColor;
                            // Each column starts at its argument's index times BarWidth; for
                            // example, the argument at index 2 starts at x = 56.
                            double x = ViewModel.Arguments.IndexOf(value.Argument) * BarWidth;

                            dc.DrawRectangle(new SolidColorBrush(fill), null, new Rect(x, 0, BarWidth, height));
                        }
                    }

                    dc.DrawImage(rtb, new Rect(0, 0, width, height));
                }

                rtb.Render(dv);
            }

            // Rendered after the coloured rectangles, so the pane's content is drawn over them.
            rtb.Render(defaultPane);

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(rtb));

            // The encoded PNG is buffered in memory and then copied into the file, which
            // FileMode.Create creates or truncates.
            MemoryStream ms = new MemoryStream();
            encoder.Save(ms);
            ms.Seek(0, SeekOrigin.Begin);

            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                byte[] bytes = new byte[ms.Length];
                ms.Read(bytes, 0, (int) ms.Length);
                fs.Write(bytes, 0, bytes.Length);
                ms.Close();
            }

            StartExternalApplication.OpenFileOrUrl(filename, true);
        }
        catch (Exception x)
        {
            var errorTitle = UiStrings.Global__Export_Failed.UiString();
            var exceptionInfo = new ExceptionInformation {DesiredFileOrDirectoryName = filename, IsForFile = true, DialogTitle = errorTitle, AccessType = AccessType.Write};
            // When HandleIOExceptions reports the exception as not handled, the generic export
            // error is shown instead.
            if (!uiService.HandleIOExceptions(x, exceptionInfo))
            {
                uiService.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_bar_chart.UiString(), errorTitle);
            }
        }
        finally
        {
            // Runs after success or failure. It rebuilds the visible range from the first argument
            // with the saved width, undoing the export-wide layout.
            ViewModel.CalculateArgumentRange(ViewModel.FirstArgument, old, TableBarChart.BarWidth);
            UpdateScrollBarVisibility();
        }
    }

    #region ctor, init, deinit

    /// <summary>
    /// The view model only exists once InitializeComponent has built the XAML resources, so it is
    /// read afterwards.
    /// </summary>
    public TableBarChart()
    {
        CustomColors = new ColorCollection();
        InitializeComponent();
        ViewModel = (TableViewModel) Resources["VM".NlsNeutral()];
    }

    /// <summary>
    /// Reacts to two view model notifications. SelectedCell is mirrored into SelectedModelCell,
    /// which runs SelectedModelCellChanged when the value differs. ArgumentRange recomputes the
    /// visible window from the current first visible argument and the grid's actual width.
    /// </summary>
    void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "SelectedCell")
        {
            SelectedModelCell = ViewModel.SelectedCell;
        }

        if (e.PropertyName == "ArgumentRange".NlsNeutral())
        {
            ViewModel.CalculateArgumentRange(ViewModel.FirstVisibleArgument, PART_Grid.ActualWidth, TableBarChart.BarWidth);
            UpdateScrollBarVisibility();
        }
    }

    /// <summary>
    /// Undoes the wiring done in UserControl_Loaded, so a control loaded again does not stack
    /// handlers.
    /// </summary>
    void UserControl_Unloaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel != null)
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel?.ReleaseEvents();
        }
    }

    /// <summary>
    /// Wires the view model to this control on each load. It binds events, hands over the UI
    /// dispatcher and computes the data series.
    /// </summary>
    void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel != null)
        {
            // This handler is attached once here and removed again in Unloaded.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel?.BindEvents();
            ViewModel.UserInterfaceDispatcher = Dispatcher;
            ViewModel?.CalculateDataSeries();
        }
    }

    #endregion ctor, init, deinit

    #region diagram events

    /// <summary>
    /// Cancelling every zoom leaves the visible range to scrolling and resizing only.
    /// </summary>
    void PART_Diagram_BeforeZoom(object sender, XYDiagram2DBeforeZoomEventArgs e)
    {
        // disable zooming
        e.Cancel = true;
    }

    /// <summary>
    /// Shows the horizontal scroll bar only when the axis visual range differs from the full
    /// FirstArgument..LastArgument range. With both bounds null, the scroll bar and X axis are
    /// hidden, and the method returns before the pane is made visible. For example, range A..C over
    /// arguments A..F shows the bar, while A..F hides it.
    /// </summary>
    protected override void UpdateScrollBarVisibility()
    {
        XYDiagram2D xyDiagram = PART_ChartControl.Diagram as XYDiagram2D;
        string firstRangeArgument = xyDiagram.AxisX?.VisualRange?.MinValue as string;
        string lastRangeArgument = xyDiagram.AxisX?.VisualRange?.MaxValue as string;

        if (firstRangeArgument == null && lastRangeArgument == null)
        {
            xyDiagram.DefaultPane.AxisXScrollBarOptions.Visible = false;
            xyDiagram.AxisX.Visible = false;
            return;
        }

        if (firstRangeArgument != null && (firstRangeArgument == ViewModel.FirstArgument && lastRangeArgument == ViewModel.LastArgument))
        {
            xyDiagram.DefaultPane.AxisXScrollBarOptions.Visible = false;
        }
        else
        {
            xyDiagram.DefaultPane.AxisXScrollBarOptions.Visible = true;
        }

        xyDiagram.DefaultPane.Visibility = Visibility.Visible;
        xyDiagram.AxisX.Visible = true;
    }

    /// <summary>
    /// Keeps the arrow cursor for every chart cursor query.
    /// </summary>
    void PART_ChartControl_QueryChartCursor(object sender, QueryChartCursorEventArgs e)
    {
        e.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// Only width changes matter, because width decides how many bars fit. The range is recomputed
    /// from the current first visible argument, and the step is skipped while the axis has no
    /// string minimum.
    /// </summary>
    void PART_Grid_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
    {
        if (e.WidthChanged)
        {
            string firstRangeArgument = PART_Diagram.AxisX?.VisualRange?.ActualMinValue as string;

            if (firstRangeArgument != null)
            {
                ViewModel.CalculateArgumentRange(firstRangeArgument, e.NewSize.Width, TableBarChart.BarWidth);
                UpdateScrollBarVisibility();
            }
        }
    }

    /// <summary>
    /// Copies the scrolled range into the view model's visible bounds. It ignores senders that are
    /// not XYDiagram2D, and ranges where neither bound is a string.
    /// </summary>
    void PART_Diagram_BeforeScroll(object sender, XYDiagram2DBeforeScrollEventArgs e)
    {
        if (!(sender is XYDiagram2D))
        {
            return;
        }

        string firstArgument = e.NewRange.MinValue as string;
        string lastArgument = e.NewRange.MaxValue as string;

        if (firstArgument == null && lastArgument == null)
        {
            return;
        }

        // Visible bounds are only moved when they differ from the current visible bounds.
        if (ViewModel.FirstVisibleArgument != firstArgument)
        {
            ViewModel.FirstVisibleArgument = firstArgument;
        }

        if (ViewModel.LastVisibleArgument != lastArgument)
        {
            ViewModel.LastVisibleArgument = lastArgument;
        }
    }

    #endregion diagram events

}
