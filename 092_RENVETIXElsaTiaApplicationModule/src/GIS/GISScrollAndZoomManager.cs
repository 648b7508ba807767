/*
 * Fixes the map viewer's zoom to integer levels from 1 to 20, starting at 1. It marks every odd
 * level as large and offers every third level in the zoom menu. Both scrollbars are disabled, and
 * zooming reacts to the wheel with no modifier or with Ctrl. Zoom factors are shown as a rounded
 * whole number followed by " x".
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Internals;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    internal class GISScrollAndZoomManager : ScrollAndZoomManager
    {
        /// <summary>
        /// The minimum and maximum are passed straight to the base constructor. GisDefaultZoom is
        /// passed there for two consecutive arguments.
        /// </summary>
        internal static readonly int GisDefaultMinimum = 1;
        internal static readonly int GisDefaultMaximum = 20;
        internal static readonly int GisDefaultZoom = 1;
        /// <summary>
        /// There is one entry per level from 1 to 20, and each odd level is flagged isLarge.
        /// </summary>
        private static readonly IReadOnlyList<PrimaryZoomClientBase.ZoomValue> GisDefaultPredefinedFactors = new List<PrimaryZoomClientBase.ZoomValue>
        {
            new PrimaryZoomClientBase.ZoomValue(1, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(2),
            new PrimaryZoomClientBase.ZoomValue(3, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(4),
            new PrimaryZoomClientBase.ZoomValue(5, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(6),
            new PrimaryZoomClientBase.ZoomValue(7, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(8),
            new PrimaryZoomClientBase.ZoomValue(9, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(10),
            new PrimaryZoomClientBase.ZoomValue(11, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(12),
            new PrimaryZoomClientBase.ZoomValue(13, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(14),
            new PrimaryZoomClientBase.ZoomValue(15, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(16),
            new PrimaryZoomClientBase.ZoomValue(17, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(18),
            new PrimaryZoomClientBase.ZoomValue(19, isLarge: true),
            new PrimaryZoomClientBase.ZoomValue(20),
        }.AsReadOnly();

        /// <summary>
        /// The menu lists every third level from 1 to 19, so the maximum of 20 is absent from it.
        /// </summary>
        private static readonly IReadOnlyList<double> GisDefaultZoomMenuFactors = new List<double>
        {
            1,
            4,
            7,
            10,
            13,
            16,
            19
        }.AsReadOnly();


        /// <summary>
        /// Horizontal content scrolling is reported as unavailable, while vertical content
        /// scrolling is reported as available with its scrollbar disabled.
        /// </summary>
        public override bool CanContentScrollHorizontally
        {
            get { return false; }
        }

        public override bool CanContentScrollVertically
        {
            get { return true; }
        }

        public override ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return ScrollBarVisibility.Disabled; }
        }

        public override ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return ScrollBarVisibility.Disabled; }
        }

        /// <summary>
        /// The flags are compared by equality, so Ctrl alone or no modifier zooms. Combinations
        /// such as Ctrl+Shift return false.
        /// </summary>
        public override bool ZoomsOnModifierKey(ModifierKeys key)
        {
            return key == ModifierKeys.Control || key == ModifierKeys.None;
        }

        public GISScrollAndZoomManager(DocumentViewerHost host) :
            base(host, GisDefaultMinimum, GisDefaultMaximum, GisDefaultZoom, GisDefaultZoom, GisDefaultPredefinedFactors, GisDefaultZoomMenuFactors)
        {
        }

        public override UiString PrintZoomFactor(double zoomFactor)
        {
            // Math.Round uses banker's rounding by default, so 2.5 shows as "2 x" and 3.5 as "4
            // x".
            int zoom = (int)Math.Round(zoomFactor);
            return String.Format("{0} x".NlsNeutral(), zoom).UiString();
        }
    }
}
