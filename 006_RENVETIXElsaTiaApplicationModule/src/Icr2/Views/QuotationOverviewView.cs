/*
 * A control that draws one Range inside a strip divided into UnitCount equal units. It fills the
 * span with Background and marks the span's two ends with vertical Border lines. All three
 * properties are registered with AffectsRender, so changing any of them redraws the control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using Range = RENVETIX.ElsaTia.Common.Range;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    public class QuotationOverviewView : Control
    {
        public static readonly DependencyProperty BorderProperty;
        public static readonly DependencyProperty UnitCountProperty;
        public static readonly DependencyProperty RangeProperty;

        static QuotationOverviewView()
        {
            BorderProperty = DependencyProperty.Register("Border", typeof(Brush), typeof(QuotationOverviewView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
            UnitCountProperty = DependencyProperty.Register("UnitCount", typeof(int), typeof(QuotationOverviewView), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender));
            RangeProperty = DependencyProperty.Register("Range", typeof(Range?), typeof(QuotationOverviewView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuotationOverviewView), new FrameworkPropertyMetadata(typeof(QuotationOverviewView)));
        }

        public Brush? Border
        {
            get => (Brush?)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }

        public int UnitCount
        {
            get => (int)GetValue(UnitCountProperty);
            set => SetValue(UnitCountProperty, value);
        }

        public Range? Range
        {
            get => (Range?)GetValue(RangeProperty);
            set => SetValue(RangeProperty, value);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn when both brushes are null.
            if (Background == null && Border == null)
            {
                return;
            }

            // The control needs at least one unit and a range to draw anything.
            if (UnitCount < 1 || Range == null)
            {
                return;
            }

            // Sizes below one pixel in either direction are skipped.
            if (RenderSize.Width < 1.0d || RenderSize.Height < 1.0d)
            {
                return;
            }

            const double top = 0.0d;
            double bottom = RenderSize.Height;
            double height = bottom - top;

            const double left = 0.0d;
            // This is the width of one unit. At a width of 200 and a UnitCount of 50, it is 4
            // pixels, so Start 10 and Length 5 give x 40 and w 20.
            double width = (RenderSize.Width - left) / UnitCount;

            double x = Range.Value.Start * width + left;
            double w = Range.Value.Length * width;

            // The rectangle covers the full height, and a range that runs past UnitCount is not
            // clipped here.
            var rect = new Rect(x, top, w, height);

            if (Background != null)
            {
                drawingContext.DrawRectangle(Background, null, rect);
            }

            if (Border == null)
            {
                return;
            }

            // Only the left and right ends get 1-pixel lines, and the top and bottom edges stay
            // unmarked.
            var pen = new Pen(Border, 1.0d);
            drawingContext.DrawLine(pen, new Point(x, top), new Point(x, bottom));
            drawingContext.DrawLine(pen, new Point(x + w, top), new Point(x + w, bottom));
        }
    }
}
