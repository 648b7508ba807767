/*
 * Draws a horizontal strip for coding coverage, scaled so the full width stands for UnitCount
 * units. A centre line runs across the strip. Each Range is filled as a Brush rectangle at its
 * start and length, and vertical LinePen lines mark the left edge and either the right edge or
 * each index in DocumentRanges. Every dependency property is registered AffectsRender, so changing
 * any of them redraws the control. Helpers.OnPixelRound places line coordinates on pixel centres
 * so that 1-pixel pens stay sharp.
 */
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public class CodingView : Control
    {
        /// <summary>
        /// Total number of units the strip width represents; at 0 or below, no ranges are drawn,
        /// only the outer borders.
        /// </summary>
        public static readonly DependencyProperty UnitCountProperty = DependencyProperty.Register("UnitCount", typeof(int), typeof(CodingView), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty RangesProperty = DependencyProperty.Register("Ranges", typeof(IEnumerable<Range>), typeof(CodingView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Unit indices where document boundaries are drawn; when set, these lines replace the
        /// right border.
        /// </summary>
        public static readonly DependencyProperty DocumentRangesProperty = DependencyProperty.Register("DocumentRanges", typeof(IEnumerable<int>), typeof(CodingView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty BrushProperty = DependencyProperty.Register("Brush", typeof(System.Windows.Media.Brush), typeof(CodingView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty LinePenProperty = DependencyProperty.Register("LinePen", typeof(System.Windows.Media.Pen), typeof(CodingView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Coerced through AtLeast with 0 so the stored value is not negative.
        /// </summary>
        public static readonly DependencyProperty MinimumIndicationWidthProperty = DependencyProperty.Register("MinimumIndicationWidth", typeof(double), typeof(CodingView), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender, null, CoerceMinimumIndicationWidth));

        public int UnitCount
        {
            get { return (int)GetValue(UnitCountProperty); }
            set { SetValue(UnitCountProperty, value); }
        }

        public IEnumerable<Range> Ranges
        {
            get { return (IEnumerable<Range>)GetValue(RangesProperty); }
            set { SetValue(RangesProperty, value); }
        }

        public IEnumerable<int> DocumentRanges
        {
            get { return (IEnumerable<int>)GetValue(DocumentRangesProperty); }
            set { SetValue(DocumentRangesProperty, value); }
        }

        public System.Windows.Media.Brush Brush
        {
            get { return (System.Windows.Media.Brush)GetValue(BrushProperty); }
            set { SetValue(BrushProperty, value); }
        }

        public System.Windows.Media.Pen LinePen
        {
            get { return (System.Windows.Media.Pen)GetValue(LinePenProperty); }
            set { SetValue(LinePenProperty, value); }
        }

        public double MinimumIndicationWidth
        {
            get { return (double)GetValue(MinimumIndicationWidthProperty); }
            set { SetValue(MinimumIndicationWidthProperty, value); }
        }

        static CodingView()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CodingView), new FrameworkPropertyMetadata(typeof(CodingView)));
        }

        private static object CoerceMinimumIndicationWidth(DependencyObject d, object baseValue)
        {
            return System.MathExtensions.AtLeast((double)baseValue, 0);
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // Below one device-independent pixel in either direction, nothing is drawn.
            if (RenderSize.Width < 1 || RenderSize.Height < 1)
            {
                return;
            }

            double vTop = 0;
            double vBottom = RenderSize.Height;

            // Despite its name, this is the y coordinate at half the height, snapped to a pixel
            // centre, where the horizontal line is drawn.
            double horizontalCenterOfTheLine =
                Helpers.OnPixelRound(vBottom / 2);

            double verticalLength = vBottom - vTop;

            double hLeft = 0;
            double hRight = RenderSize.Width;

            double horizontalLength = hRight - hLeft;

            if (LinePen is not null)
            {
                drawingContext.DrawLine(LinePen, new Point(hLeft, horizontalCenterOfTheLine), new Point(hRight, horizontalCenterOfTheLine));
            }

            // Check whether CodingRanges defined, otherwise leave.
            if (UnitCount > 0 && Ranges is not null)
            {
                // Calculate pixels per unit
                double unitsPerPixel = horizontalLength / UnitCount;

                // Draw Coding ranges
                foreach (var visibleRange in Ranges)
                {
                    // For example, width 300 and UnitCount 200 give 1.5 pixels per unit, so a
                    // range with Start 4 and Length 2 becomes x 6 and width 3. Rectangles are not
                    // pixel-snapped, and no pen outlines them.
                    double startPixel = visibleRange.Start * unitsPerPixel + hLeft;
                    double lengthPixel = visibleRange.Length * unitsPerPixel;

                    Rect rect =
                        new Rect(startPixel, vTop, lengthPixel, verticalLength);

                    drawingContext.DrawRectangle(Brush, null, rect);
                }

                // Vertical lines of the outer border and the document borders.
                if (LinePen is not null)
                {
                    // Without document indices, the strip is framed by a left and a right line.
                    if (DocumentRanges is null)
                    {
                        // Left Border
                        drawingContext.DrawLine(LinePen, new Point(Helpers.OnPixelRound(hLeft), vTop), new Point(Helpers.OnPixelRound(hLeft), vBottom));
                        // Right Border
                        drawingContext.DrawLine(LinePen, new Point(Helpers.OnPixelRound(hRight), vTop), new Point(Helpers.OnPixelRound(hRight), vBottom));
                    }
                    else
                    {
                        // Left Border
                        drawingContext.DrawLine(LinePen, new Point(Helpers.OnPixelRound(hLeft), vTop), new Point(Helpers.OnPixelRound(hLeft), vBottom));

                        // Document borders
                        foreach (var documentIndex in DocumentRanges)
                        {
                            // With 1.5 pixels per unit, index 7 lands at 10.5, and OnPixelRound
                            // keeps it at 10.5 (Round(10.0) + 0.5).
                            double pixel =
                                Helpers.OnPixelRound(documentIndex * unitsPerPixel + hLeft);

                            drawingContext.DrawLine(LinePen, new Point(pixel, vTop), new Point(pixel, vBottom));
                        }
                    }
                }
            }
            else
            {
                // With no units or no ranges, only the frame is drawn, whatever DocumentRanges
                // holds.
                if (LinePen is not null)
                {
                    drawingContext.DrawLine(LinePen, new Point(Helpers.OnPixelRound(hLeft), vTop), new Point(Helpers.OnPixelRound(hLeft), vBottom));
                    drawingContext.DrawLine(LinePen, new Point(Helpers.OnPixelRound(hRight), vTop), new Point(Helpers.OnPixelRound(hRight), vBottom));
                }
            }
        }

        protected override System.Windows.Media.HitTestResult HitTestCore(System.Windows.Media.PointHitTestParameters hitTestParameters)
        {
            // Reports a hit for every point, so the whole control rectangle takes mouse input even
            // where nothing is painted.
            return new System.Windows.Media.PointHitTestResult(this, hitTestParameters.HitPoint);
        }
    }

    static class Helpers
    {
        /// <summary>
        /// Rounds a value to the center of the current pixel.
        /// NaN and infinite values are returned unchanged.
        /// </summary>
        public static double OnPixelRound(this double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
                return value;

            // Shifts by half a pixel, rounds, and adds the half back; for example, 10.2 becomes
            // Round(9.7) + 0.5 = 10.5.
            return System.MathExtensions.Round(value - 0.5) + 0.5;
        }
    }
}
