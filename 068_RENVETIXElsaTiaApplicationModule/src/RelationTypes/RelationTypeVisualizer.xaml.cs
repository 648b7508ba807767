/*
 * Draws a preview of a relation type on a canvas. It fills a white background, then draws a
 * horizontal line at y=20, inset 30 units from each side. The line is dashed or solid per the
 * relation's line style, and coloured from its foreground colour or black. An arrowhead always
 * marks the right end, and a second marks the left end when the relation is symmetric. Assigning
 * the relation type invalidates the visual so the preview is redrawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
    /// <summary>
    /// Interaction logic for RelationTypeVisualizer.xaml
    /// </summary>
    public partial class RelationTypeVisualizer : Canvas
    {
        public RelationType _RelationType;

        public RelationTypeVisualizer()
        {
            InitializeComponent();
        }

        public RelationType RelationType
        {
            get => this._RelationType;
            set
            {
                this._RelationType = value;
                // Requesting a new render pass makes OnRender draw the preview again with the new
                // value.
                this.InvalidateVisual();
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            this.Children.Clear();

            var rectangle = new Rect(0, 0, (float) this.ActualWidth, (float) this.ActualHeight);

            dc.DrawRectangle(Brushes.White, null, rectangle);

            if (this.RelationType != null)
            {
                var brush = CreateBrush();
                var pen = new Pen(brush, RelationTypeStyle.DefaultLineWith);

                if (this.RelationType.LineStyle == RelationTypeDashStyle.Dash)
                {
                    pen.DashStyle = DashStyles.Dash;
                }
                else
                {
                    pen.DashStyle = DashStyles.Solid;
                }

                var start = new Point(30, 20);
                // For example, an actual width of 200 gives a line from (30,20) to (170,20).
                var end = new Point(this.ActualWidth - 30, 20);
                dc.DrawLine(pen, start, end);

                this.DrawArrow(end, dc, brush, LineEnd.End);
            
                if (this.RelationType.IsSymmetric)
                {
                    this.DrawArrow(start, dc, brush, LineEnd.Start);
                }
            }
        }

        /// <summary>
        /// Builds a filled triangle 6 units tall whose base sits on the given point and whose tip
        /// lies 7 units outward, leftward for Start and rightward for End; for (170,20) at End the
        /// vertices are (170,17), (177,20) and (170,23).
        /// </summary>
        private void DrawArrow(Point point, DrawingContext dc, Brush brush, LineEnd end)
        {
            var t = new Point(point.X, point.Y - 3);
            Point u;

            if (end == LineEnd.Start)
            {
                u = new Point(point.X - 7, point.Y);  
            }
            else
            {
                u = new Point(point.X + 7, point.Y);
            }

            var v = new Point(point.X, point.Y + 3);

            var boxStreamGeometry = new StreamGeometry();
            using (var ctx = boxStreamGeometry.Open())
            {
                // Because the figure is closed, the segment from v back to t is added, completing
                // the triangle.
                ctx.BeginFigure(t, true /* is filled */, true /* is closed */);
                var points = new PointCollection { u, v };
                ctx.PolyLineTo(points, true /* is stroked */, true /* is smooth join */);
            }
            boxStreamGeometry.Freeze();

            // The outline pen is always solid, so arrowheads stay whole even when the line itself
            // is dashed.
            var pen = new Pen(brush, RelationTypeStyle.DefaultLineWith);
            pen.DashStyle = DashStyles.Solid;
            dc.DrawGeometry(brush, pen, boxStreamGeometry);
        }

        private SolidColorBrush CreateBrush()
        {
            Color colorValue;

            // Without a colour definition the brush falls back to black; otherwise only the
            // foreground RGB is used, and FromRgb makes it fully opaque.
            if (this.RelationType.ColorDefinition == null)
            {
                colorValue = Colors.Black;
            }
            else
            {
                RgbColorValue colorDefinitionFG = this.RelationType.ColorDefinition.ForgroundColorValue;
                colorValue = Color.FromRgb(colorDefinitionFG.Red, colorDefinitionFG.Green, colorDefinitionFG.Blue);
            }

            var colorBrush = new SolidColorBrush(colorValue);
            return colorBrush;
        }
    }
}
