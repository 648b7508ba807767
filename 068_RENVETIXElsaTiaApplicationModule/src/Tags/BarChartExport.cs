using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// A bar of the exported bar chart: a code's name, its grounding and its colour.
    /// </summary>
    public class BarchartExportItem
    {
        public string Name { get; }
        public int Value { get; }
        public ColorDefinition Color { get; }

        public BarchartExportItem(string name, int value, ColorDefinition color)
        {
            Name = name;
            Value = value;
            Color = color;
        }
    }

    /// <summary>
    /// Draws the codes as horizontal bars, one row per code with its name before and its
    /// grounding after the bar, and writes the chart as a PNG image.
    /// </summary>
    public class BarChartExport
    {
        private const double Margin = 10;
        private const double RowHeight = 20;
        private const double LabelWidth = 250;
        private const double BarAreaWidth = 500;
        private const double ValueWidth = 60;
        private const double FontSize = 12;

        private readonly List<BarchartExportItem> Items;

        public BarChartExport(IEnumerable<BarchartExportItem> items)
        {
            Items = items.ToList();
        }

        /// <summary>
        /// Width of the image in pixels, set by ComputeDimensions.
        /// </summary>
        public int BitMapWidth { get; private set; }

        /// <summary>
        /// Height of the image in pixels, set by ComputeDimensions: one row per code.
        /// </summary>
        public int BitMapHeight { get; private set; }

        public void ComputeDimensions()
        {
            BitMapWidth = (int)Math.Ceiling(2 * Margin + LabelWidth + BarAreaWidth + ValueWidth);
            BitMapHeight = (int)Math.Ceiling(2 * Margin + Items.Count * RowHeight);
        }

        /// <summary>
        /// Draws the chart on the UI thread and writes it to the file; a failure goes to the
        /// caller's work unit.
        /// </summary>
        public void Export(string fileName, IBasicUiService uiService)
        {
            BitmapSource bitmap = null;
            Application.Current.Dispatcher.Invoke(() => bitmap = Draw());
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                encoder.Save(stream);
            }
        }

        private BitmapSource Draw()
        {
            var max = Math.Max(1, Items.Count == 0 ? 0 : Items.Max(i => i.Value));
            var typeface = new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                context.DrawRectangle(Brushes.White, null, new Rect(0, 0, BitMapWidth, BitMapHeight));
                var y = Margin;
                foreach (var item in Items)
                {
                    var name = new FormattedText(item.Name ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, FontSize, Brushes.Black, 1.0)
                    {
                        MaxTextWidth = LabelWidth - Margin,
                        MaxLineCount = 1,
                        Trimming = TextTrimming.CharacterEllipsis
                    };
                    context.DrawText(name, new Point(Margin, y + (RowHeight - name.Height) / 2));

                    var barWidth = BarAreaWidth * item.Value / max;
                    var rgb = item.Color?.BackgroundRgb ?? 0x808080;
                    var brush = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb));
                    context.DrawRectangle(brush, null, new Rect(Margin + LabelWidth, y + 2, barWidth, RowHeight - 4));

                    var value = new FormattedText(item.Value.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, FontSize, Brushes.Black, 1.0);
                    context.DrawText(value, new Point(Margin + LabelWidth + barWidth + 4, y + (RowHeight - value.Height) / 2));
                    y += RowHeight;
                }
            }

            var bitmap = new RenderTargetBitmap(Math.Max(1, BitMapWidth), Math.Max(1, BitMapHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }
    }
}
