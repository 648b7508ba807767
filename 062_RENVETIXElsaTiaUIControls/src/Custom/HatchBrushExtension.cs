/*
 * Builds tiled WPF DrawingBrush patterns for each GDI+ HatchStyle value, either directly from code
 * or from XAML as a markup extension. GetHatchParameters chooses a tile size, a list of cell-sized
 * geometries and a few drawing flags for the requested style. CreateDrawing turns those into a
 * frozen DrawingGroup made of an optional hidden control drawing, a background rectangle and the
 * pattern. CreateHatchBrush wraps that group in a DrawingBrush that repeats it at its native size.
 * ProvideValue returns such a brush immediately from its constant properties, or, when any binding
 * property is set, returns the result of a MultiBinding that uses HatchBrushConverter.Current;
 * nothing is cached, so every call builds new objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Drawing.Drawing2D;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    /// <summary>
    /// Markup extension with three constant properties (style, fore color, back color) and three
    /// optional binding counterparts; constructor overloads let XAML pass the constants
    /// positionally.
    /// </summary>
    public class HatchBrushExtension : MarkupExtension
    {
        /// <summary>
        /// Returns a frozen brush whose tile is the style's width by height in the target's
        /// coordinate units, drawn once and repeated across the painted area. Example: Horizontal
        /// gives an 8 by 8 tile, so its line repeats every 8 units down the area.
        /// </summary>
        public static DrawingBrush CreateHatchBrush(HatchStyle hatchStyle, Color foreColor, Color backColor)
        {
            int width, height;
            // Width and height come back from CreateDrawing so the viewport matches the tile the
            // geometry was laid out in; any other size would crop or pad each repeat.
            var drawing = CreateDrawing(hatchStyle, foreColor, backColor, out width, out height);

            var drawingBrush = new DrawingBrush { Drawing = drawing };
            // Stretch.None keeps the drawing at its own scale inside the viewport instead of
            // stretching it to fill the tile, so one geometry unit stays one viewport unit.
            drawingBrush.Stretch = Stretch.None;
            // Absolute units give the viewport in the target's coordinate space rather than as a
            // fraction of the painted area, so pattern density does not change with the element's
            // size.
            drawingBrush.ViewportUnits = BrushMappingMode.Absolute;
            drawingBrush.Viewport = new System.Windows.Rect(0, 0, width, height);
            drawingBrush.TileMode = TileMode.Tile;
            // Freezing makes the brush read-only and usable across threads; a caller that wants to
            // change a property must clone it first.
            drawingBrush.Freeze();

            return drawingBrush;
        }

        /// <summary>
        /// Assembles one tile from the style parameters in paint order: optional control drawing,
        /// then background rectangle, then pattern. Each Freezable is frozen once complete, and the
        /// out values report the tile size that the background rectangle was built with.
        /// </summary>
        private static DrawingGroup CreateDrawing(HatchStyle hatchStyle, Color foreColor, Color backColor, out int width, out int height)
        {
            var hatchParameters = GetHatchParameters(hatchStyle);

            // With InvertColors the roles swap: the tile is filled with foreColor and the
            // geometries use backColor. Example: Percent75 has two points in a 4 by 4 tile, so
            // about 14 of 16 cells show the fore color.
            var backBrush = new SolidColorBrush(hatchParameters.InvertColors ? foreColor : backColor);
            backBrush.Freeze();
            // The background rectangle spans the whole tile from the origin and is never
            // transformed; the style's Transform applies only to the pattern group built below.
            var backGeometry = new RectangleGeometry(new System.Windows.Rect(0, 0, hatchParameters.Width, hatchParameters.Height));
            var backgroundDrawing = new GeometryDrawing(backBrush, null, backGeometry);
            backgroundDrawing.Freeze();

            var geometryGroup = new GeometryGroup();

            // The geometries are new objects created by GetHatchParameters on this call, so adding
            // them to this group and freezing it touches no other brush.
            foreach (var geometry in hatchParameters.Geometries)
            {
                geometryGroup.Children.Add(geometry);
            }

            geometryGroup.Transform = hatchParameters.Transform;
            // Freezing the group also freezes its child geometries and its transform, so they can
            // no longer be changed through the parameter lists.
            geometryGroup.Freeze();

            GeometryGroup controlGeometryGroup = null;

            // The control group is only built when the style added control geometries; otherwise
            // controlGeometryGroup stays null and no control drawing is created.
            if (hatchParameters.ControlGeometries.Count != 0)
            {
                controlGeometryGroup = new GeometryGroup();

                foreach (var geometry in hatchParameters.ControlGeometries)
                {
                    controlGeometryGroup.Children.Add(geometry);
                }

                controlGeometryGroup.Freeze();
            }

            GeometryDrawing controlDrawing = null;

            // The pattern color is always the opposite choice of the background color above, so
            // the two never draw with the same input color unless fore and back are equal.
            var brush = new SolidColorBrush(hatchParameters.InvertColors ? backColor : foreColor);
            brush.Freeze();

            GeometryDrawing drawing;
            // Pen mode strokes each geometry with a 1-unit pen, so every GetPoint or GetLine
            // segment becomes a one-unit-wide mark; fill mode paints the interiors of closed
            // shapes such as the checkerboard squares and has no stroke.
            if (hatchParameters.DrawWithPen)
            {
                // The same frozen pen is shared by the pattern and the control drawing, so both
                // are stroked alike.
                var pen = new Pen(brush, 1);
                pen.Freeze();

                drawing = new GeometryDrawing(null, pen, geometryGroup);

                if (controlGeometryGroup != null)
                {
                    controlDrawing = new GeometryDrawing(null, pen, controlGeometryGroup);
                }
            }
            else
            {
                drawing = new GeometryDrawing(brush, null, geometryGroup);

                if (controlGeometryGroup != null)
                {
                    controlDrawing = new GeometryDrawing(brush, null, controlGeometryGroup);
                }
            }

            drawing.Freeze();
            // controlDrawing is null whenever the style has no control geometries, hence the
            // null-conditional call.
            controlDrawing?.Freeze();

            var drawingGroup = new DrawingGroup();
            
            // Most styles keep aliased edges so one-unit marks stay sharp; DiagonalCross, whose
            // square is rotated 45 degrees, is the case that turns this off.
            if (hatchParameters.Aliased)
            {
                // EdgeMode is an attached property, so it is set through SetValue on the group and
                // covers every drawing added to it.
                drawingGroup.SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
            }

            // The control drawing goes in first so the background rectangle painted next covers
            // whatever part of it lies inside the tile; its strokes still count toward the group's
            // bounds, which DrawingBrush uses to map content into the viewport.
            if (controlDrawing != null)
            {
                drawingGroup.Children.Add(controlDrawing);
            }

            // Background must come before the pattern; swapping these two adds would hide the
            // pattern under the background fill.
            drawingGroup.Children.Add(backgroundDrawing);
            drawingGroup.Children.Add(drawing);
            drawingGroup.Freeze();

            // The out values are assigned only after everything is built, and they equal the size
            // of the background rectangle.
            width = hatchParameters.Width;
            height = hatchParameters.Height;

            return drawingGroup;
        }

        /// <summary>
        /// Describes each style as a tile size plus geometry in integer cell coordinates, where
        /// GetPoint marks one cell and GetLine a run of cells. The flags start as no transform,
        /// fill mode, normal colors and aliased edges, and each case overrides only the flags it
        /// needs.
        /// </summary>
        private static HatchParameters GetHatchParameters(HatchStyle yHatchStyle)
        {
            var geometries = new List<Geometry>();
            var controlGeometries = new List<Geometry>();
            int width, height;
            Transform transform = null;
            var drawWithPen = false;
            var invertColors = false;
            var aliased = true;

            switch (yHatchStyle)
            {
                // A line across the top row of an 8 by 8 tile; GetLine extends it to end at x = 8
                // so it meets the same line in the next tile.
                case HatchStyle.Horizontal:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(0, 0, 7, 0));
                    drawWithPen = true;
                    break;

                case HatchStyle.Vertical:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(0, 0, 0, 7));
                    drawWithPen = true;
                    break;

                // After GetLine's widening these are the lines y = x + 12, y = x + 4, y = x - 4
                // and y = x - 12, spaced 8 apart, so a line leaving the right edge at y = 12
                // re-enters the next tile at (0, 12) on y = x + 12.
                case HatchStyle.ForwardDiagonal:
                    width = 16;
                    height = 16;
                    geometries.Add(GetLine(0, 12, 3, 15));
                    geometries.Add(GetLine(0, 4, 11, 15));
                    geometries.Add(GetLine(4, 0, 15, 11));
                    geometries.Add(GetLine(12, 0, 15, 3));
                    drawWithPen = true;
                    break;

                case HatchStyle.BackwardDiagonal:
                    width = 16;
                    height = 16;
                    geometries.Add(GetLine(0, 12, 3, 15));
                    geometries.Add(GetLine(0, 4, 11, 15));
                    geometries.Add(GetLine(4, 0, 15, 11));
                    geometries.Add(GetLine(12, 0, 15, 3));
                    // The same four lines rotated 90 degrees about the tile centre (8, 8), so they
                    // still join across tile edges but slope the other way.
                    transform = new RotateTransform(90, 8, 8);
                    drawWithPen = true;
                    break;

                // The Horizontal line and the Vertical line together in one 8 by 8 tile, giving a
                // grid with 8-unit cells.
                case HatchStyle.Cross:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(0, 0, 7, 0));
                    geometries.Add(GetLine(0, 0, 0, 7));
                    drawWithPen = true;
                    break;

                // A 5 by 5 square outline from (1, 1) rotated 45 degrees about (3, 3); its
                // diagonal is about 7.07 units, close to the 7 by 7 tile size.
                case HatchStyle.DiagonalCross:
                    width = 7;
                    height = 7;
                    geometries.Add(GetRectangle(1, 1, 5, 5));
                    transform = new RotateTransform(45, 3, 3);
                    drawWithPen = true;
                    aliased = false;
                    break;

                // Dot densities count one cell per GetPoint: Percent05 marks 2 of 64 cells, about
                // 3 percent.
                case HatchStyle.Percent05:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 4));
                    geometries.Add(GetPoint(4, 0));
                    drawWithPen = true;
                    break;

                // 4 of 64 cells, about 6 percent, offset by half a tile every other row pair.
                case HatchStyle.Percent10:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 2));
                    geometries.Add(GetPoint(4, 0));
                    geometries.Add(GetPoint(0, 6));
                    geometries.Add(GetPoint(4, 4));
                    drawWithPen = true;
                    break;

                // 2 of 16 cells, 12.5 percent, on the tile's diagonal.
                case HatchStyle.Percent20:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(2, 2));
                    drawWithPen = true;
                    break;

                // 4 of 16 cells, 25 percent; the second column is shifted down one row.
                case HatchStyle.Percent25:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(0, 2));
                    geometries.Add(GetPoint(2, 1));
                    geometries.Add(GetPoint(2, 3));
                    drawWithPen = true;
                    break;

                // 6 of 16 cells, 37.5 percent: the full main diagonal plus two extra dots.
                case HatchStyle.Percent30:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(3, 3));
                    geometries.Add(GetPoint(2, 0));
                    geometries.Add(GetPoint(0, 2));
                    drawWithPen = true;
                    break;

                // 30 listed dots in an 8 by 8 tile, about 47 percent, mostly on alternating cells
                // row by row.
                case HatchStyle.Percent40:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(2, 0));
                    geometries.Add(GetPoint(4, 0));
                    geometries.Add(GetPoint(6, 0));
                    geometries.Add(GetPoint(3, 1));
                    geometries.Add(GetPoint(5, 1));
                    geometries.Add(GetPoint(7, 1));
                    geometries.Add(GetPoint(0, 2));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(4, 2));
                    geometries.Add(GetPoint(6, 2));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(3, 3));
                    geometries.Add(GetPoint(5, 3));
                    geometries.Add(GetPoint(7, 3));
                    geometries.Add(GetPoint(0, 4));
                    geometries.Add(GetPoint(2, 4));
                    geometries.Add(GetPoint(4, 4));
                    geometries.Add(GetPoint(6, 4));
                    geometries.Add(GetPoint(1, 5));
                    geometries.Add(GetPoint(3, 5));
                    geometries.Add(GetPoint(7, 5));
                    geometries.Add(GetPoint(0, 6));
                    geometries.Add(GetPoint(2, 6));
                    geometries.Add(GetPoint(4, 6));
                    geometries.Add(GetPoint(6, 6));
                    geometries.Add(GetPoint(1, 7));
                    geometries.Add(GetPoint(3, 7));
                    geometries.Add(GetPoint(5, 7));
                    geometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // 2 of 4 cells in a 2 by 2 tile, a single-cell checkerboard.
                case HatchStyle.Percent50:
                    width = 2;
                    height = 2;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(1, 1));
                    drawWithPen = true;
                    break;

                // 10 of 16 cells, 62.5 percent.
                case HatchStyle.Percent60:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(2, 0));
                    geometries.Add(GetPoint(3, 0));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(3, 1));
                    geometries.Add(GetPoint(0, 2));
                    geometries.Add(GetPoint(1, 2));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(3, 3));
                    drawWithPen = true;
                    break;

                // 12 of 16 cells, 75 percent.
                case HatchStyle.Percent70:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(1, 0));
                    geometries.Add(GetPoint(2, 0));
                    geometries.Add(GetPoint(3, 0));
                    geometries.Add(GetPoint(0, 1));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(3, 1));
                    geometries.Add(GetPoint(1, 2));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(3, 2));
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(3, 3));
                    drawWithPen = true;
                    break;

                // From here on the density comes from inversion: the tile is fore-colored and the
                // listed dots show the back color.
                case HatchStyle.Percent75:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(2, 0));
                    geometries.Add(GetPoint(0, 2));
                    invertColors = true;
                    drawWithPen = true;
                    break;

                // The tile is 8 wide but 7 high; 4 back-colored dots in 56 cells leave about 93
                // percent fore color.
                case HatchStyle.Percent80:
                    width = 8;
                    height = 7;
                    geometries.Add(GetPoint(3, 0));
                    geometries.Add(GetPoint(3, 4));
                    geometries.Add(GetPoint(7, 2));
                    geometries.Add(GetPoint(7, 6));
                    invertColors = true;
                    drawWithPen = true;
                    break;

                // 2 back-colored dots in 64 cells leave about 97 percent fore color.
                case HatchStyle.Percent90:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 5));
                    geometries.Add(GetPoint(4, 1));
                    invertColors = true;
                    drawWithPen = true;
                    break;

                //Diagonal brushes, just like Windows Named Diagonal brushes but smaller so they look better when scaled
                case HatchStyle.LightDownwardDiagonal:
                    // The four cells of the main diagonal of a 4 by 4 tile; (3, 3) is followed by
                    // (0, 0) of the next tile diagonally, so the line is continuous.
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(3, 3));
                    drawWithPen = true;
                    break;

                // The anti-diagonal cells, where x + y equals 3.
                case HatchStyle.LightUpwardDiagonal:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetPoint(1, 2));
                    geometries.Add(GetPoint(2, 1));
                    geometries.Add(GetPoint(3, 0));

                    drawWithPen = true;
                    break;

                // Cells where x - y is 0 or 1 modulo 4: (0, 3) continues the run (1, 0), (2, 1),
                // (3, 2) across the tile edge, making a two-cell-wide diagonal.
                case HatchStyle.DarkDownwardDiagonal:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(3, 3));
                    geometries.Add(GetPoint(1, 0));
                    geometries.Add(GetPoint(2, 1));
                    geometries.Add(GetPoint(3, 2));

                    drawWithPen = true;
                    break;

                // Cells where x + y is 0 or 1 modulo 4, giving a two-cell-wide upward diagonal.
                case HatchStyle.DarkUpwardDiagonal:
                    width = 4;
                    height = 4;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(0, 1));
                    geometries.Add(GetPoint(1, 0));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(3, 1));
                    geometries.Add(GetPoint(2, 3));
                    geometries.Add(GetPoint(3, 2));

                    drawWithPen = true;
                    break;

                // wide downward and upward diagonals, and dashed horizontal and vertical brushes.
                case HatchStyle.WideDownwardDiagonal:

                    // Each row holds a three-cell run that moves one cell right per row and wraps
                    // around the right edge, e.g. row 3 is (0, 3) plus (6, 3)-(7, 3). The control
                    // point at (7, 7) is drawn under the background.
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(3, 0, 5, 0));
                    geometries.Add(GetLine(4, 1, 6, 1));
                    geometries.Add(GetLine(5, 2, 7, 2));
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetLine(6, 3, 7, 3));
                    geometries.Add(GetLine(0, 4, 1, 4));
                    geometries.Add(GetPoint(7, 4));
                    geometries.Add(GetLine(0, 5, 2, 5));
                    geometries.Add(GetLine(1, 6, 3, 6));
                    geometries.Add(GetLine(2, 7, 4, 7));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                case HatchStyle.WideUpwardDiagonal:
                    width = 8;
                    height = 8;
                    // Mirror of the previous case, with runs moving one cell left per row; its
                    // control geometry is a full diagonal from (0, 0) widened to end at (8, 8).
                    geometries.Add(GetLine(4, 0, 6, 0));
                    geometries.Add(GetLine(3, 1, 5, 1));
                    geometries.Add(GetLine(2, 2, 4, 2));
                    geometries.Add(GetLine(1, 3, 3, 3));
                    geometries.Add(GetLine(0, 4, 2, 4));
                    geometries.Add(GetLine(0, 5, 1, 5));
                    geometries.Add(GetPoint(7, 5));
                    geometries.Add(GetPoint(0, 6));
                    geometries.Add(GetLine(6, 6, 7, 6));
                    geometries.Add(GetLine(5, 7, 7, 7));
                    controlGeometries.Add(GetLine(0, 0, 7, 7));
                    drawWithPen = true;
                    break;

                // Column 0 of a 4 by 4 tile, a vertical line every 4 units.
                case HatchStyle.LightVertical:
                    width = 4;
                    height = 4;
                    geometries.Add(GetLine(0, 0, 0, 3));
                    drawWithPen = true;
                    break;

                // Row 0 of a 4 by 4 tile, a horizontal line every 4 units.
                case HatchStyle.LightHorizontal:
                    width = 4;
                    height = 4;
                    geometries.Add(GetLine(0, 0, 3, 0));
                    drawWithPen = true;
                    break;

                // GetLine(1, 0, 1, 1) becomes (1, 0)-(1, 2), filling the second column of a 2 by 2
                // tile, so every other column is marked.
                case HatchStyle.NarrowVertical:
                    width = 2;
                    height = 2;
                    geometries.Add(GetLine(1, 0, 1, 1));
                    drawWithPen = true;
                    break;

                // Same as NarrowVertical turned sideways: the second row of a 2 by 2 tile.
                case HatchStyle.NarrowHorizontal:
                    width = 2;
                    height = 2;
                    geometries.Add(GetLine(0, 1, 1, 1));
                    drawWithPen = true;
                    break;

                // Two adjacent columns out of four, a two-unit-wide line every 4 units.
                case HatchStyle.DarkVertical:
                    width = 4;
                    height = 4;
                    geometries.Add(GetLine(0, 0, 0, 3));
                    geometries.Add(GetLine(1, 0, 1, 3));
                    drawWithPen = true;
                    break;

                case HatchStyle.DarkHorizontal:
                    width = 4;
                    height = 4;
                    geometries.Add(GetLine(0, 0, 3, 0));
                    geometries.Add(GetLine(0, 1, 3, 1));
                    drawWithPen = true;
                    break;

                // Two four-cell diagonal dashes across rows 2 to 5, one in each half of the tile;
                // rows 0, 1, 6 and 7 stay empty.
                case HatchStyle.DashedDownwardDiagonal:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 2));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(2, 4));
                    geometries.Add(GetPoint(3, 5));
                    geometries.Add(GetPoint(4, 2));
                    geometries.Add(GetPoint(5, 3));
                    geometries.Add(GetPoint(6, 4));
                    geometries.Add(GetPoint(7, 5));

                    drawWithPen = true;
                    break;

                // Mirror of the previous case with the dashes in rows 4 to 7.
                case HatchStyle.DashedUpwardDiagonal:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 7));
                    geometries.Add(GetPoint(1, 6));
                    geometries.Add(GetPoint(2, 5));
                    geometries.Add(GetPoint(3, 4));
                    geometries.Add(GetPoint(4, 7));
                    geometries.Add(GetPoint(5, 6));
                    geometries.Add(GetPoint(6, 5));
                    geometries.Add(GetPoint(7, 4));

                    drawWithPen = true;
                    break;

                // Half-width dashes on rows 0 and 4, the second shifted by half a tile: cells 4 to
                // 7 on row 0 and cells 0 to 3 on row 4.
                case HatchStyle.DashedHorizontal:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(4, 0, 7, 0));
                    geometries.Add(GetLine(0, 4, 3, 4));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // Cells (0, 6)-(0, 7) and (0, 0)-(0, 1) join across the vertical tile edge into
                // one four-cell dash, alternating with the dash in column 4 rows 2 to 5.
                case HatchStyle.DashedVertical:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(0, 0, 0, 1));
                    geometries.Add(GetLine(0, 6, 0, 7));
                    geometries.Add(GetLine(4, 2, 4, 5));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // paper confetti with definite shapes, 

                case HatchStyle.SmallConfetti:
                    // One dot per row, and the x values 0, 4, 1, 6, 3, 7, 2, 5 are all different,
                    // so each column also gets exactly one dot.
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(4, 1));
                    geometries.Add(GetPoint(1, 2));
                    geometries.Add(GetPoint(6, 3));
                    geometries.Add(GetPoint(3, 4));
                    geometries.Add(GetPoint(7, 5));
                    geometries.Add(GetPoint(2, 6));
                    geometries.Add(GetPoint(5, 7));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;


                // Twelve two-cell vertical marks scattered in the tile, several paired side by
                // side into small blocks.
                case HatchStyle.LargeConfetti:
                    width = 8;
                    height = 8;

                    geometries.Add(GetLine(0, 1, 0, 2));
                    geometries.Add(GetLine(0, 6, 0, 7));
                    geometries.Add(GetLine(1, 6, 1, 7));
                    geometries.Add(GetLine(2, 2, 2, 3));
                    geometries.Add(GetLine(3, 2, 3, 3));
                    geometries.Add(GetLine(3, 5, 3, 6));
                    geometries.Add(GetLine(4, 0, 4, 1));
                    geometries.Add(GetLine(4, 5, 4, 6));
                    geometries.Add(GetLine(5, 0, 5, 1));
                    geometries.Add(GetLine(6, 4, 6, 5));
                    geometries.Add(GetLine(7, 1, 7, 2));
                    geometries.Add(GetLine(7, 4, 7, 5));

                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // Two V shapes, four rows apart: dots descend from (0, 0) to (2, 2), bottom out on
                // row 3 at cells 3 and 4, then rise to (7, 0).
                case HatchStyle.ZigZag:
                    width = 8;
                    height = 8;

                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetLine(3, 3, 4, 3));
                    geometries.Add(GetPoint(5, 2));
                    geometries.Add(GetPoint(6, 1));
                    geometries.Add(GetPoint(7, 0));

                    geometries.Add(GetPoint(0, 4));
                    geometries.Add(GetPoint(1, 5));
                    geometries.Add(GetPoint(2, 6));
                    geometries.Add(GetLine(3, 7, 4, 7));
                    geometries.Add(GetPoint(5, 6));
                    geometries.Add(GetPoint(6, 5));
                    geometries.Add(GetPoint(7, 4));
                    drawWithPen = true;
                    break;

                // Control points sit at opposite corners (0, 0) and (7, 7) of the 8 by 8 tile.
                case HatchStyle.Wave:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(2, 0));
                    geometries.Add(GetPoint(5, 0));
                    geometries.Add(GetPoint(7, 0));
                    geometries.Add(GetLine(0, 2, 1, 2));
                    geometries.Add(GetLine(3, 4, 4, 4));
                    geometries.Add(GetPoint(2, 4));
                    geometries.Add(GetPoint(5, 4));
                    geometries.Add(GetPoint(7, 4));
                    geometries.Add(GetLine(0, 6, 1, 6));
                    geometries.Add(GetLine(3, 8, 4, 8));
                    controlGeometries.Add(GetPoint(0, 0));
                    controlGeometries.Add(GetPoint(7, 7));

                    drawWithPen = true;
                    break;

                // An anti-diagonal through all eight rows plus a half diagonal from (4, 4) to (7,
                // 7).
                case HatchStyle.DiagonalBrick:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 7));
                    geometries.Add(GetPoint(1, 6));
                    geometries.Add(GetPoint(2, 5));
                    geometries.Add(GetPoint(3, 4));
                    geometries.Add(GetPoint(4, 3));
                    geometries.Add(GetPoint(5, 2));
                    geometries.Add(GetPoint(6, 1));
                    geometries.Add(GetPoint(7, 0));
                    geometries.Add(GetPoint(4, 4));
                    geometries.Add(GetPoint(5, 5));
                    geometries.Add(GetPoint(6, 6));
                    geometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // Full-width lines on rows 2 and 6 from x = 1, a vertical joint in column 0 for
                // rows 1 to 5, and single dots in column 4 on rows 6, 7, 0 and 1.
                case HatchStyle.HorizontalBrick:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(4, 0));
                    geometries.Add(GetPoint(4, 1));
                    geometries.Add(GetLine(0, 1, 0, 5));
                    geometries.Add(GetPoint(4, 6));
                    geometries.Add(GetPoint(4, 7));
                    geometries.Add(GetLine(1, 2, 7, 2));
                    geometries.Add(GetLine(1, 6, 7, 6));
                    drawWithPen = true;
                    break;

                case HatchStyle.Weave:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(1, 1));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(0, 4));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(3, 1));
                    geometries.Add(GetPoint(4, 0));
                    geometries.Add(GetPoint(5, 1));
                    geometries.Add(GetPoint(6, 2));
                    geometries.Add(GetPoint(7, 3));
                    geometries.Add(GetPoint(5, 3));
                    geometries.Add(GetPoint(4, 4));
                    geometries.Add(GetPoint(3, 5));
                    geometries.Add(GetPoint(2, 6));
                    geometries.Add(GetPoint(1, 7));
                    geometries.Add(GetPoint(3, 7));
                    geometries.Add(GetPoint(5, 5));
                    geometries.Add(GetPoint(6, 6));
                    geometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // Two-row bands in columns 0 to 3 at rows 0-1 and 6-7, with a single-cell
                // checkerboard of dots filling rows 2 to 5.
                case HatchStyle.Plaid:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(0, 0, 3, 0));
                    geometries.Add(GetLine(0, 1, 3, 1));
                    geometries.Add(GetPoint(0, 2));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(4, 2));
                    geometries.Add(GetPoint(6, 2));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(3, 3));
                    geometries.Add(GetPoint(5, 3));
                    geometries.Add(GetPoint(7, 3));
                    geometries.Add(GetPoint(0, 4));
                    geometries.Add(GetPoint(2, 4));
                    geometries.Add(GetPoint(4, 4));
                    geometries.Add(GetPoint(6, 4));
                    geometries.Add(GetPoint(1, 5));
                    geometries.Add(GetPoint(3, 5));
                    geometries.Add(GetPoint(5, 5));
                    geometries.Add(GetPoint(7, 5));
                    geometries.Add(GetLine(0, 6, 3, 6));
                    geometries.Add(GetLine(0, 7, 3, 7));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                case HatchStyle.Divot:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 1));
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetPoint(3, 5));
                    geometries.Add(GetPoint(3, 7));
                    geometries.Add(GetPoint(4, 6));
                    geometries.Add(GetPoint(7, 2));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // Every other cell along row 6 and along column 7 forms dotted lines that meet in
                // a grid across tiles.
                case HatchStyle.DottedGrid:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(1, 6));
                    geometries.Add(GetPoint(3, 6));
                    geometries.Add(GetPoint(5, 6));
                    geometries.Add(GetPoint(7, 6));
                    geometries.Add(GetPoint(7, 4));
                    geometries.Add(GetPoint(7, 2));
                    geometries.Add(GetPoint(7, 0));
                    controlGeometries.Add(GetPoint(7, 7));
                    drawWithPen = true;
                    break;

                // Six dots, four of them on the main diagonal.
                case HatchStyle.DottedDiamond:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 0));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(4, 4));
                    geometries.Add(GetPoint(6, 6));
                    geometries.Add(GetPoint(2, 6));
                    geometries.Add(GetPoint(6, 2));
                    drawWithPen = true;
                    break;

                case HatchStyle.Shingle:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetPoint(1, 4));
                    geometries.Add(GetPoint(2, 5));
                    geometries.Add(GetPoint(3, 5));
                    geometries.Add(GetPoint(4, 6));
                    geometries.Add(GetPoint(5, 6));
                    geometries.Add(GetPoint(6, 7));
                    geometries.Add(GetPoint(4, 4));
                    geometries.Add(GetPoint(5, 3));
                    geometries.Add(GetPoint(6, 2));
                    geometries.Add(GetPoint(7, 2));
                    geometries.Add(GetPoint(7, 0));
                    geometries.Add(GetPoint(7, 1));
                    drawWithPen = true;
                    break;

                // A 4 by 4 tile with full rows 0 and 2, the middle of row 1 and the two ends of
                // row 3.
                case HatchStyle.Trellis:
                    width = 4;
                    height = 4;
                    geometries.Add(GetLine(0, 0, 3, 0));
                    geometries.Add(GetLine(1, 1, 2, 1));
                    geometries.Add(GetLine(0, 2, 3, 2));
                    geometries.Add(GetPoint(0, 3));
                    geometries.Add(GetPoint(3, 3));

                    drawWithPen = true;
                    break;

                // Inverted: the tile is fore-colored and these shapes show the back color, with a
                // control point at (7, 7).
                case HatchStyle.Sphere:
                    width = 8;
                    height = 8;
                    geometries.Add(GetLine(1, 0, 3, 0));
                    geometries.Add(GetLine(1, 1, 3, 1));
                    geometries.Add(GetPoint(0, 2));

                    geometries.Add(GetPoint(4, 2));
                    geometries.Add(GetLine(1, 3, 2, 3));
                    geometries.Add(GetPoint(0, 6));

                    geometries.Add(GetPoint(4, 6));
                    geometries.Add(GetLine(1, 7, 3, 7));

                    geometries.Add(GetLine(5, 7, 6, 7));
                    geometries.Add(GetLine(5, 3, 7, 3));
                    geometries.Add(GetLine(5, 4, 7, 4));
                    geometries.Add(GetLine(5, 5, 7, 5));
                    controlGeometries.Add(GetPoint(7, 7));
                    invertColors = true;
                    drawWithPen = true;
                    break;

                // The top row and left column of a 4 by 4 tile, giving a grid every 4 units.
                case HatchStyle.SmallGrid:
                    width = 4;
                    height = 4;
                    geometries.Add(GetLine(0, 0, 3, 0));
                    geometries.Add(GetLine(0, 0, 0, 3));
                    drawWithPen = true;
                    break;

                // Fill mode paints two diagonally opposite 2 by 2 squares in a 4 by 4 tile with no
                // pen stroke, so each square covers exactly its cells.
                case HatchStyle.SmallCheckerBoard:
                    width = 4;
                    height = 4;
                    geometries.Add(GetRectangle(0, 0, 2, 2));
                    geometries.Add(GetRectangle(2, 2, 2, 2));
                    drawWithPen = false;
                    break;

                // Same checkerboard at double scale: 4 by 4 squares in an 8 by 8 tile.
                case HatchStyle.LargeCheckerBoard:
                    width = 8;
                    height = 8;
                    geometries.Add(GetRectangle(0, 0, 4, 4));
                    geometries.Add(GetRectangle(4, 4, 4, 4));
                    drawWithPen = false;
                    break;

                // Fourteen cells tracing a diamond whose top vertex (4, 0) and left vertex (0, 4)
                // also act as the bottom and right vertices through the neighbouring tiles.
                case HatchStyle.OutlinedDiamond:
                    width = 8;
                    height = 8;
                    geometries.Add(GetPoint(0, 4));
                    geometries.Add(GetPoint(1, 3));
                    geometries.Add(GetPoint(2, 2));
                    geometries.Add(GetPoint(3, 1));
                    geometries.Add(GetPoint(4, 0));

                    geometries.Add(GetPoint(5, 1));
                    geometries.Add(GetPoint(6, 2));
                    geometries.Add(GetPoint(7, 3));

                    geometries.Add(GetPoint(7, 5));
                    geometries.Add(GetPoint(6, 6));
                    geometries.Add(GetPoint(5, 7));

                    geometries.Add(GetPoint(3, 7));
                    geometries.Add(GetPoint(2, 6));
                    geometries.Add(GetPoint(1, 5));
                    drawWithPen = true;
                    break;

                // The same rotated 5 by 5 square as DiagonalCross, but filled and keeping aliased
                // edges.
                case HatchStyle.SolidDiamond:
                    width = 7;
                    height = 7;
                    geometries.Add(GetRectangle(1, 1, 5, 5));
                    transform = new RotateTransform(45, 3, 3);
                    drawWithPen = false;
                    break;

                // A style without a case gets a 1 by 1 tile with no geometry, so the brush paints
                // the back color alone.
                default:
                    width = 1;
                    height = 1;
                    drawWithPen = false;
                    break;
            }

            // The lists are handed over as IReadOnlyList, so CreateDrawing only reads the style's
            // geometry and does not add to it.
            return new HatchParameters(width, height, geometries, controlGeometries, transform, drawWithPen, invertColors, aliased);
        }

        /// <summary>
        /// Extends the end coordinate of each axis that varies by one so the segment also covers
        /// the last cell: GetLine(0, 0, 7, 0) becomes (0, 0) to (8, 0), eight units long. An axis
        /// that does not vary keeps its value, so horizontal and vertical lines stay on their row
        /// or column; when both vary, as in ForwardDiagonal, both move, turning (0, 4)-(11, 15)
        /// into (0, 4)-(12, 16).
        /// </summary>
        private static LineGeometry GetLine(int x1, int y1, int x2, int y2)
        {
            // for some reason points of a LineGeometry seem to fall in between 
            // the pixels of the control, so we need to adjust them so they actually
            // fall on pixels

            if (x1 != x2)
            {
                x2++;
            }

            if (y1 != y2)
            {
                y2++;
            }

            return new LineGeometry(new System.Windows.Point(x1, y1), new System.Windows.Point(x2, y2));
        }

        /// <summary>
        /// One cell becomes a unit diagonal from (x, y) to (x + 1, y + 1); stroked with the 1-unit
        /// pen it marks that cell. Every case that uses it is in pen mode, since a line has no area
        /// to fill.
        /// </summary>
        private static LineGeometry GetPoint(int x1, int y1)
        {
            return new LineGeometry(new System.Windows.Point(x1, y1), new System.Windows.Point(x1 + 1, y1 + 1));
        }

        /// <summary>
        /// Wraps Rect, which throws ArgumentException for a negative width or height; in pen mode
        /// the outline is stroked, in fill mode the area is painted.
        /// </summary>
        private static RectangleGeometry GetRectangle(int x, int y, int width, int height)
        {
            return new RectangleGeometry(new System.Windows.Rect(x, y, width, height));
        }

        /// <summary>
        /// Constant values used directly when no binding is set, and as fixed binding sources for
        /// any binding that is missing.
        /// </summary>
        public HatchStyle HatchStyle { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        /// <summary>
        /// When set, each replaces the matching constant in ProvideValue; if any one is non-null
        /// the extension returns a multi-binding result instead of a brush.
        /// </summary>
        public BindingBase HatchStyleBinding { get; set; }
        public BindingBase ForeColorBinding { get; set; }
        public BindingBase BackColorBinding { get; set; }

        /// <summary>
        /// ForeColor starts as black; BackColor keeps default(Color), whose alpha is zero, so the
        /// background is transparent unless a back color is given.
        /// </summary>
        public HatchBrushExtension()
        {
            ForeColor = Colors.Black;
        }

        /// <summary>
        /// Each overload chains to the parameterless constructor first, so ForeColor is black
        /// before any given value overwrites it.
        /// </summary>
        public HatchBrushExtension(HatchStyle hatchStyle)
            : this()
        {
            HatchStyle = hatchStyle;
        }

        public HatchBrushExtension(HatchStyle hatchStyle, Color foreColor)
            : this()
        {
            HatchStyle = hatchStyle;
            ForeColor = foreColor;
        }

        public HatchBrushExtension(HatchStyle hatchStyle, Color foreColor, Color backColor)
            : this()
        {
            HatchStyle = hatchStyle;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        /// <summary>
        /// Chooses between a fixed brush and a binding based only on whether any of the three
        /// binding properties is set.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // No bindings: the brush is built once here, so later changes to the constant
            // properties do not reach it.
            if (HatchStyleBinding == null && ForeColorBinding == null && BackColorBinding == null)
            {
                return CreateHatchBrush(HatchStyle, ForeColor, BackColor);
            }

            // Each missing binding becomes a Binding whose Source is the current constant, so the
            // MultiBinding always gets three values in the fixed order style, fore color, back
            // color, and the converter receives them in that order.
            var hatchStyleBinding = HatchStyleBinding ?? new Binding { Source = HatchStyle };
            var foreColorBinding = ForeColorBinding ?? new Binding { Source = ForeColor };
            var backColorBinding = BackColorBinding ?? new Binding { Source = BackColor };

            var multiBinding = new MultiBinding { Bindings = { hatchStyleBinding, foreColorBinding, backColorBinding }, Converter = HatchBrushConverter.Current };

            // MultiBinding.ProvideValue uses serviceProvider to find the target object and
            // property, so the result is whatever it returns for that target rather than a brush
            // instance.
            return multiBinding.ProvideValue(serviceProvider);
        }

        /// <summary>
        /// Bundle of readonly fields returned by GetHatchParameters and read once by CreateDrawing;
        /// Width and Height set both the background rectangle and the brush viewport.
        /// </summary>
        private struct HatchParameters
        {
            public readonly int Width;
            public readonly int Height;
            public readonly IReadOnlyList<Geometry> Geometries;
            /// <summary>
            /// Extra geometries drawn beneath the background; an empty list means CreateDrawing
            /// builds no control drawing.
            /// </summary>
            public readonly IReadOnlyList<Geometry> ControlGeometries;
            /// <summary>
            /// Null means no transform; when set it applies only to the pattern geometry group.
            /// </summary>
            public readonly Transform Transform;
            /// <summary>
            /// True strokes the geometries with a 1-unit pen, false fills them.
            /// </summary>
            public readonly bool DrawWithPen;
            /// <summary>
            /// True swaps fore and back colors between the pattern and the background.
            /// </summary>
            public readonly bool InvertColors;
            /// <summary>
            /// True sets aliased edge mode on the whole drawing group.
            /// </summary>
            public readonly bool Aliased;

            public HatchParameters(int width, int height, IReadOnlyList<Geometry> geometries, IReadOnlyList<Geometry> controlGeometries, Transform transform, bool drawWithPen, bool invertColors, bool aliased)
            {
                Width = width;
                Height = height;
                Geometries = geometries;
                ControlGeometries = controlGeometries;
                Transform = transform;
                DrawWithPen = drawWithPen;
                InvertColors = invertColors;
                Aliased = aliased;
            }
        }
    }
}
