/*
 * Measures and draws word-cloud words onto a WPF DrawingContext. Font size scales linearly with
 * word weight between MinFontSize and MaxFontSize, and Measure adds the fixed Offset to the
 * measured text size. Draw and DrawEmphasized place a LayoutItem at its rectangle shifted by
 * ScollOffset. Each word's colour comes from a character-sum hash into Palette, so identical texts
 * always get the same colour. DrawingContext must be assigned before any draw call; Measure does
 * not need it.
 */
using System;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control
{
    public class WPFGraphicsEngine : IGraphicEngine, IDisposable
    {
        /// <summary>
        /// Bounds that weights are normalized against; when they are equal, every word gets size
        /// 12.
        /// </summary>
        private readonly int MinWordWeight;
        private readonly int MaxWordWeight;
        private Typeface TypeFace;
        private FormattedText LastUsedText;

        public FontStyle FontStyle { get; set; }

        public Color[] Palette { get; }

        public float MinFontSize { get; set; }

        public float MaxFontSize { get; set; }

        /// <summary>
        /// Added to each measured width and height, e.g. text 80×20 with Offset (4,2) measures
        /// 84×22.
        /// </summary>
        public System.Drawing.SizeF Offset { get; set; }

        /// <summary>
        /// Subtracted from layout coordinates when drawing; starts at (0,0).
        /// </summary>
        public Vector ScollOffset { get; set; }

        /// <summary>
        /// PixelsPerDip from this scale is passed to FormattedText so measurements match the
        /// monitor's DPI.
        /// </summary>
        public DpiScale Scale { get; set; }

        public WPFGraphicsEngine(FontStyle fontStyle, Color[] palette, float minFontSize, float maxFontSize, int minWordWeight, int maxWordWeight, DpiScale scale)
        {
            MinWordWeight = minWordWeight;
            MaxWordWeight = maxWordWeight;
            FontStyle = fontStyle;
            Palette = palette;
            MinFontSize = minFontSize;
            MaxFontSize = maxFontSize;
            TypeFace = new("Verdana");
            ScollOffset = new(0, 0);
            Scale = scale;
        }

        public DrawingContext DrawingContext { get; set; }

        public System.Drawing.SizeF Measure(string text, int weight)
        {
            FormattedText formattedText = GetFormattedText(text, weight, Colors.Black);

            return new System.Drawing.SizeF((float)(formattedText.Width + Offset.Width), (float)(formattedText.Height + Offset.Height));
        }

        public void Draw(LayoutItem layoutItem)
        {
            Color color = GetPseudoRandomColorFromPalette(layoutItem);

            FormattedText formattedText = GetFormattedText(layoutItem.Item.Text, layoutItem.Item.Weight, color);

            // The rectangle position is truncated to int before the scroll offset is subtracted,
            // e.g. X 100.7 with scroll 30 gives 70.
            Point point = new Point((int)layoutItem.Rectangle.X - ScollOffset.X, (int)layoutItem.Rectangle.Y - ScollOffset.Y);

            DrawingContext.DrawText(formattedText, point);
        }

        /// <summary>
        /// Draws a shadow at the layout position first, then the coloured text shifted up and left,
        /// so the text sits on top of the shadow. The shadow uses the LightLineColor resource, or
        /// light gray when that resource is absent.
        /// </summary>
        public void DrawEmphasized(LayoutItem layoutItem)
        {
            // Shadow
            Color color = Colors.LightGray;

            if (Application.Current.Resources.Contains("LightLineColor"))
            {
                color = (Color)Application.Current.Resources["LightLineColor"];
            }

            FormattedText formattedText = GetFormattedText(layoutItem.Item.Text, layoutItem.Item.Weight, color);

            Point point = new Point((int)layoutItem.Rectangle.X - ScollOffset.X, (int)layoutItem.Rectangle.Y - ScollOffset.Y);

            DrawingContext.DrawText(formattedText, point);

            // Original text
            color = GetPseudoRandomColorFromPalette(layoutItem);
            // The shift grows with text height relative to MaxFontSize, e.g. height 40 with max 40
            // gives 5+1=6 px, and height 10 gives 1+1=2 px; it is at least 1.
            var offset = (int)(5 * formattedText.Height / MaxFontSize) + 1;

            formattedText = GetFormattedText(layoutItem.Item.Text, layoutItem.Item.Weight, color);

            point.Offset(-offset, -offset);

            DrawingContext.DrawText(formattedText, point);
        }

        public void Dispose()
        {
        }

        private FormattedText GetFormattedText(string text, int weight, Color color)
        {
            float fontSize;

            if (MinWordWeight == MaxWordWeight)
            {
                fontSize = 12;
            }
            else
            {
                // For example, weight 5 in range 1..9 with sizes 10..30 gives (4/8)*20+10 = 20.
                fontSize = ((float)(weight - MinWordWeight) / (MaxWordWeight - MinWordWeight)) * (MaxFontSize - MinFontSize) + MinFontSize;
            }

            if (LastUsedText == null || LastUsedText.Height != fontSize)
            {
                LastUsedText = new FormattedText(
                                                   text,
                                                   System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                                                   FlowDirection.LeftToRight,
                                                   TypeFace,
                                                   fontSize,
                                                   new SolidColorBrush(color),
                                                   Scale.PixelsPerDip);
            }

            return LastUsedText;
        }

        /// <summary>
        /// Sums the character codes of the text and takes the sum modulo the palette length. For
        /// example, "ab" sums to 97+98=195, which is index 0 with 5 colours. Anagrams share a
        /// colour, empty text maps to the first colour, and Palette must not be empty.
        /// </summary>
        private Color GetPseudoRandomColorFromPalette(LayoutItem layoutItem)
        {
            // generates hash for text
            int hash = 0;
            string text = layoutItem.Item.Text;

            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                hash += (int)c;
            }

            return Palette[hash % Palette.Length];
        }
    }
}
