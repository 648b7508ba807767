/*
 * Zoom controller for the Sankey view, built on PrimaryZoomClientBase with a range from 0.01 to 8.
 * It supplies two ascending lists of zoom factors. Items from ExtraZoomMenu are copied into the
 * zoom menu. Fitting to the window is delegated: FitToWindowAction computes the factor and
 * ApplyFitToWindow applies it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Internals;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey
{
    public class ZoomClient : PrimaryZoomClientBase
    {

        /// <summary>
        /// Returns the zoom factor to apply when fitting; when unset, fitting leaves the zoom
        /// unchanged.
        /// </summary>
        public Func<double> FitToWindowAction { get; set; }

        protected static readonly double DefaultMinimum = 0.01;
        protected static readonly double DefaultMaximum = 8;

        /// <summary>
        /// Ascending factors from 0.02 to 8, all inside the 0.01 to 8 range passed to the base
        /// class.
        /// </summary>
        protected static readonly IReadOnlyList<ZoomValue> DefaultPredefinedFactors = new List<ZoomValue>
        {
            new ZoomValue(0.02, isLarge: true),  // [ 2]
            new ZoomValue(0.05, isLarge: true),  // [ 5]
            new ZoomValue(0.1, isLarge: true),   // [10]
            new ZoomValue(0.25, isLarge: true),  // [25]
            new ZoomValue(0.5, isLarge: true),   // [50]
            new ZoomValue(0.75, isLarge: false),  // [75]
            new ZoomValue(1.0, isLarge: true),   // [100]
            new ZoomValue(1.25, isLarge: false), // [125]
            new ZoomValue(1.5, isLarge: false),  // [150]
            new ZoomValue(2.0, isLarge: true),   // [200]
            new ZoomValue(3.0, isLarge: false),
            new ZoomValue(3.5, isLarge: false),
            new ZoomValue(4.0, isLarge: false),
            new ZoomValue(4.5, isLarge: false),
            new ZoomValue(5.0, isLarge: false),
            new ZoomValue(6.0, isLarge: false),
            new ZoomValue(7.0, isLarge: false),
            new ZoomValue(8.0, isLarge: false),
        }.AsReadOnly();

        /// <summary>
        /// Menu factors also ascend, adding 0.15, 0.2 and 300 percent to the steps around the
        /// predefined list.
        /// </summary>
        protected static readonly IReadOnlyList<double> DefaultZoomMenuFactors = new List<double>
        {
            0.02, // 2
            0.05, // 5
            0.1, // 10
            0.15, // 15
            0.2, // 20
            0.25, // 25
            0.5, // 50
            0.75, // 75
            1, // 100
            1.25, // 125
            1.5, // 150
            2.0, // 200
            3, // 300
            4, // 400
            5, // 500
            6,
            7,
            8

        }.AsReadOnly();

        public static readonly DependencyProperty ExtraZoomMenuProperty =
            DependencyProperty.Register(nameof(ExtraZoomMenu), typeof(ContextMenu), typeof(ZoomClient), new PropertyMetadata(null));

        public ZoomClient() : base(DefaultMinimum, DefaultMaximum, 1d, 1d, DefaultPredefinedFactors, DefaultZoomMenuFactors)
        {

        }

        public ContextMenu ExtraZoomMenu
        {
            get { return (ContextMenu)GetValue(ExtraZoomMenuProperty); }
            set { SetValue(ExtraZoomMenuProperty, value); }
        }

        protected override void AppendToZoomMenu(ContextMenu menu)
        {
            Contract.RequiresNotNull(menu, nameof(menu));
            base.AppendToZoomMenu(menu);
            // ExtraZoomMenu must be set and hold only MenuItem entries. The foreach cast fails on
            // any other item.
            foreach (MenuItem item in ExtraZoomMenu.Items)
            {
                // New items are made rather than moving the originals, because a WPF element can
                // have only one logical parent. Only Header is copied.
                MenuItem newItem = new MenuItem();
                newItem.Header = item.Header;
                if (item.Name == "Fit")
                {
                    // Only the item named "Fit" gets behavior; every other copied item has no
                    // Click handler.
                    newItem.Click += FitToWindow_Click;
                }
                menu.Items.Add(newItem);
            }
        }

        private void FitToWindow_Click(object sender, RoutedEventArgs e)
        {         
             ApplyFitToWindow();
        }
                
        public void ApplyFitToWindow()
        {
            // Starting from the current factor means that, without an action, the assignment below
            // leaves the zoom as it was.
            double requestedZoom = ZoomFactor;
            if (FitToWindowAction != null)
                requestedZoom = FitToWindowAction();
            ZoomFactor  = requestedZoom;
        }
    }
}
