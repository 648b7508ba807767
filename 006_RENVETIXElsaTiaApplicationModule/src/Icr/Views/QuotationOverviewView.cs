/*
 * Draws the position of one quotation as a highlighted span on a bar whose width stands for
 * UnitCount units. The span is filled with the control's Background and marked by 1-pixel Border
 * lines at its start and end. Nothing is drawn without a brush, without units, without a Range or
 * below one pixel of size.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public class QuotationOverviewView : Control
    {
        public static readonly DependencyProperty BorderProperty = DependencyProperty.Register("Border", typeof(System.Windows.Media.Brush), typeof(QuotationOverviewView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty UnitCountProperty = DependencyProperty.Register("UnitCount", typeof(int), typeof(QuotationOverviewView),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// A nullable Range, so the span can be unset; null draws nothing.
        /// </summary>
        public static readonly DependencyProperty RangeProperty = DependencyProperty.Register("Range", typeof(Range?), typeof(QuotationOverviewView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public System.Windows.Media.Brush Border
        {
            get { return (System.Windows.Media.Brush)GetValue(BorderProperty); }
            set { SetValue(BorderProperty, value); }
        }

        public int UnitCount
        {
            get { return (int)GetValue(UnitCountProperty); }
            set { SetValue(UnitCountProperty, value); }
        }

        public Range? Range
        {
            get { return (Range?)GetValue(RangeProperty); }
            set { SetValue(RangeProperty, value); }
        }

        static QuotationOverviewView()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(QuotationOverviewView), new FrameworkPropertyMetadata(typeof(QuotationOverviewView)));
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // With neither brush set, there is nothing to paint.
            if (Background is null && Border is null)
            {
                return;
            }

            if (UnitCount < 1 || !Range.HasValue)
            {
                return;
            }

            if (RenderSize.Width < 1 || RenderSize.Height < 1)
            {
                return;
            }

            double top = 0;
            double bottom = RenderSize.Height;
            double verticalLength = bottom - top;

            double left = 0;
            double right = RenderSize.Width;
            double horizontalLength = right - left;

            // Pixels per unit; for example, width 300 and UnitCount 100 give 3, so a Range with
            // Start 10 and Length 5 spans x 30 to 45.
            double unitsPerPixel = horizontalLength / UnitCount;
            double startPixel = Range.Value.Start * unitsPerPixel + left;
            double lengthPixel = Range.Value.Length * unitsPerPixel;

            Rect rect = new Rect(startPixel, top, lengthPixel, verticalLength );

            if (Background is not null)
            {
                drawingContext.DrawRectangle(Background, null, rect);
            }

            // Without a Border brush, only the filled span is drawn.
            if (Border is null)
            {
                return;
            }

            // A new 1-pixel pen is made on every render, and its lines are not pixel-snapped.
            System.Windows.Media.Pen pen = new System.Windows.Media.Pen(Border, 1);
            drawingContext.DrawLine(pen, new Point(startPixel, top), new Point(startPixel, bottom));
            drawingContext.DrawLine(pen, new Point(startPixel + lengthPixel, top), new Point(startPixel + lengthPixel, bottom));
        }
    }
}
