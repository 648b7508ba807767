/*
 * Zoom settings for the network view editor: a range of 0.25 to 8 starting at 1, a list of preset
 * factors and a shorter menu list. The zoom menu also gets copies of the items of ExtraZoomMenu.
 * The copy of the item named Fit triggers fit-to-window, whose factor comes from a callback that
 * the owner assigns. Scrolling to node bounds is also handed to a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Internals;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class ZoomClient : PrimaryZoomClientBase
{
    public ZoomClient()
        : base(
            minimum : DefaultMinimum,
            maximum : DefaultMaximum,
            defaultFactor : 1,
            zoomFactor : 1,
            predefinedFactors : DefaultPredefinedFactors,
            zoomMenuFactors : DefaultZoomMenuFactors)
    {
    }

    protected static readonly double DefaultMinimum = 0.25;
    protected static readonly double DefaultMaximum = 8;

    protected static readonly IReadOnlyList<ZoomValue> DefaultPredefinedFactors =
        new List<ZoomValue>(
            new[]
            {
                new ZoomValue(0.500, true),
                new ZoomValue(0.750),
                new ZoomValue(1.000, true),
                new ZoomValue(1.250),
                new ZoomValue(1.500),
                new ZoomValue(2.000, true),
                new ZoomValue(3.000),
                new ZoomValue(3.500),
                new ZoomValue(4.000),
                new ZoomValue(4.500),
                new ZoomValue(5.000),
                new ZoomValue(6.000),
                new ZoomValue(8.000),
            }).AsReadOnly();

    /// <summary>
    /// These nine menu factors are all among the preset factors.
    /// </summary>
    protected static readonly IReadOnlyList<double> DefaultZoomMenuFactors =
        new List<double>(new double[] { 0.500, 0.750, 1.000, 1.250, 1.500, 2.0, 4.0, 6.0, 8.0 }).AsReadOnly();

    public static readonly DependencyProperty ExtraZoomMenuProperty =
        DependencyProperty.Register(
            nameof(ExtraZoomMenu),
            typeof (ContextMenu),
            typeof (ZoomClient));

    public Func<double> FitToWindowAction { get; set; }
    public Action<Rect> ScrollToNodesAction { get; set; }
    /// <summary>
    /// Does nothing when no action has been assigned.
    /// </summary>
    public void ScrollToNodes(Rect bounds) => ScrollToNodesAction?.Invoke(bounds);

    public ContextMenu ExtraZoomMenu
    {
        get => (ContextMenu)GetValue(ExtraZoomMenuProperty);
        set => SetValue(ExtraZoomMenuProperty, value);
    }

    protected override void AppendToZoomMenu(ContextMenu menu)
    {
        Contract.RequiresNotNull(menu, nameof(menu));

        base.AppendToZoomMenu(menu);

        // Clone all items from extra menu and add them to own menu
        foreach (MenuItem item in ExtraZoomMenu.Items)
        {
            // Only the header is copied, because a WPF item can belong to just one menu; the
            // original item's command and click handlers are not copied.
            MenuItem clone = new()
            {
                Header = item.Header
            };

            // The original item's Name, not its header, decides which copy gets the fit handler.
            if (item.Name == "Fit")
            {
                clone.Click += FitToWindow_Click;
            }

            menu.Items.Add(clone);
        }
    }

    /// <summary>
    /// With no callback, the zoom factor is set to its current value. A callback that returns 0.6
    /// sets ZoomFactor to 0.6.
    /// </summary>
    public void ApplyFitToWindow()
    {
        double newZoom = ZoomFactor;
        if (FitToWindowAction != null)
        {
            newZoom = FitToWindowAction();
        }

        ZoomFactor = newZoom;
    }

    private void FitToWindow_Click(object sender, RoutedEventArgs e)
    {
        ApplyFitToWindow();
    }
}
