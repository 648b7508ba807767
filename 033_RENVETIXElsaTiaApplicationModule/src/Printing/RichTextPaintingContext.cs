/*
 * Draws printable fragments onto a DevExpress page canvas, offsetting every shape, icon and text
 * position by a stack of accumulated translations. Horizontal text goes straight to the canvas as
 * a string, while vertical text is first drawn into a metafile image and then placed as an image.
 * Measuring uses a temporary metafile graphics. Text whose extent along its direction exceeds a
 * limit has its size clamped and gets a replacement text: either the text truncated with an
 * ellipsis, or a fallback text when the truncated form is at least as long as it. PushTranslate
 * and Pop are expected to be called in pairs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Media;
using DevExpress.XtraRichEdit.API.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.Common;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit;
using Unit = RENVETIX.ElsaTia.UI.Documents.Printing.Units.Unit;
using Point = System.Windows.Point;
using Brushes = System.Drawing.Brushes;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
    /// <summary>
    /// Paints underlying DXCore <see cref="PageCanvas"/>
    /// </summary>
    internal class RichTextPaintingContext : PaintingContext<RichEditBrush, RichEditPenBase>
    {
        /// <summary>
        /// Font given to every fragment measured through GetMeasuredTextFragment, because that path
        /// passes a null font to MeasureImageTextSize.
        /// </summary>
        private readonly Font DefaultFont;
        private PageCanvas Canvas { get; }


        /// <summary>
        /// Holds the origins saved by PushTranslate so that Pop can restore the previous one.
        /// </summary>
        private readonly Stack<Point> TranslateStack = new Stack<Point>();
        /// <summary>
        /// Sum of all translations still active, added to every drawing position; pushing (10,5)
        /// and then (3,2) gives (13,7).
        /// </summary>
        private Point CurrentOrigin = new Point(0, 0);


        /// <summary>
        /// The canvas receives all drawing; unit and converter go to the base class, which uses
        /// them for layout units and conversions.
        /// </summary>
        public RichTextPaintingContext(PageCanvas canvas, Unit unit, DocumentUnitConverter unitConverter, Font defaultFont) : base(unit, unitConverter)
        {
            Canvas = canvas;
            DefaultFont = defaultFont;
        }

        /// <summary>
        /// Rect is a struct, so the offset changes only this copy and not the caller's value. The
        /// fill is painted before the outline so the outline stays on top, and a null brush or pen
        /// skips that part.
        /// </summary>
        public override void DrawEllipse(RichEditBrush fill, RichEditPenBase strole, Rect rect)
        {
            rect.Offset(CurrentOrigin.X, CurrentOrigin.Y);

            if (fill != null)
            {
                Canvas.FillEllipse(fill, rect.ToDrawing());
            }

            if (strole != null)
            {
                Canvas.DrawEllipse(strole, rect.ToDrawing());
            }
        }

        public override void DrawRectangle(RichEditBrush fill, RichEditPenBase stroke, Rect rect)
        {
            rect.Offset(CurrentOrigin.X, CurrentOrigin.Y);

            if (fill != null)
            {
                Canvas.FillRectangle(fill, rect.ToDrawing());
            }

            if (stroke != null)
            {
                Canvas.DrawRectangle(stroke, rect.ToDrawing());
            }
        }

        /// <summary>
        /// A Pop with nothing pushed leaves the current origin unchanged.
        /// </summary>
        public override void Pop()
        {
            if (TranslateStack.Count > 0)
            {
                var x = TranslateStack.Pop();
                CurrentOrigin = x;

            }
        }

        /// <summary>
        /// The current origin is saved before it is changed, so the matching Pop returns to it;
        /// offsets add up across nested pushes.
        /// </summary>
        public override void PushTranslate(Point origin)
        {
            TranslateStack.Push(CurrentOrigin);
            CurrentOrigin = new Point(CurrentOrigin.X + origin.X, CurrentOrigin.Y + origin.Y);
        }

        /// <summary>
        /// Only icons wrapped as WrappedIcon&lt;Image&gt; with a non-null image are drawn, sized by
        /// the fragment in the layout unit; the origin is advanced past the fragment either way.
        /// </summary>
        protected override Point DrawIcon(PaintableIcon fragment, Point origin)
        {
            if (fragment.Icon is WrappedIcon<Image> wrapper)
            {
                var iconImage = wrapper.Icon;
                var iconBounds = new Rectangle(Translate(origin).ToDrawing(), fragment.GetSize(LayoutUnit));
                if (iconImage != null)
                {
                    Canvas.DrawImage(iconImage, iconBounds);
                }
            }
            return MovedOrigin(origin, fragment);
        }

        /// <summary>
        /// Horizontal text is drawn in black at the translated origin. Vertical text takes the
        /// metafile path because the canvas string call has no vertical format. Both paths return
        /// the origin moved past the fragment.
        /// </summary>
        public override Point DrawText(PaintableTextFragment fragment, Point origin)
        {
            if (!fragment.OrientationVertical)
            {
                var brush = new RichEditBrush(Colors.Black);
                Canvas.DrawString(fragment.TextToBeUsed, fragment.Font, brush, Translate(origin).ToDrawing());
            }
            else
            {
                var image = CreateImageForText(fragment);
                Canvas.DrawImage(image, Translate(origin).ToDrawing());
            }

            return MovedOrigin(origin, fragment);
        }

        /// <summary>
        /// Maps a fragment-relative point to canvas coordinates without changing the translation
        /// state.
        /// </summary>
        private Point Translate(Point origin)
        {
            return new Point(CurrentOrigin.X + origin.X, CurrentOrigin.Y + origin.Y);
        }

        /// <summary>
        /// Sizes a metafile to the fragment's registered size, in the unit that matches the
        /// metafile graphics, and draws the text at its top-left in black using the vertical flag
        /// when needed. Returns null when no metafile is produced.
        /// </summary>
        internal Image CreateImageForText(PaintableTextFragment fragment)
        {
            Image image = null;
            var brush = Brushes.Black;
            PointF originForDraw = new PointF(0, 0);
            var font = fragment.Font;
            var unit = DocumentUnitConverter.GetLegacyUnit(MetafileConverter.GraphicsUnitToBeUsed);
            var size = fragment.GetSizeInDocumentUnits(unit);
            var text = fragment.TextToBeUsed;
            using (var stringFormat = GetMeasureStringFormat(fragment.OrientationVertical))
            {
                var metafile = MetafileConverter.WithMetafileGraphicsDo(size.Width.AsInt(), size.Height.AsInt(), graphics =>
                {
                    graphics.DrawString(text, font, brush, originForDraw, stringFormat);
                });
                if (metafile == null) return null;
                image = MetafileConverter.CreateImageFromMetafile(metafile);
            }
            return image;
        }
        /// <summary>
        /// Builds on the generic default format with near alignment and adds vertical direction on
        /// request; the caller owns and disposes the result.
        /// </summary>
        private static StringFormat GetMeasureStringFormat(bool orientationVertical = false)
        {
            var stringFormat = new StringFormat(StringFormat.GenericDefault) { Alignment = StringAlignment.Near };
            if (orientationVertical)
            {
                stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
            }
            return stringFormat;
        }

        /// <summary>
        /// Measures a run of zeros as long as the digit count in the default number font, on a 100
        /// by 100 metafile graphics; for 3 digits the pattern is "000". The size is expressed in
        /// that graphics' page unit.
        /// </summary>
        public static SizeInDocumentUnits MeasureNumberStringSize(int digits, Unit unit)
        {
            SizeInDocumentUnits numberSize = null;
            string testPattern = new string('0', digits);

            using (var sf = GetMeasureStringFormat())
            {
                using (var font = new Font(PrintLayoutSettings.DefaultNumberFontFamily, PrintLayoutSettings.DefaultNumberFontEmPointSize))
                {
                    using (MetafileConverter.WithMetafileGraphicsDo(100f, 100f, graphics =>
                    {
                        var s = graphics.MeasureString(testPattern, font, new PointF(0, 0), sf);
                        numberSize = new SizeInDocumentUnits(s.Width, s.Height, DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit));
                    }, Unit.DeviceIndependentPixel, null))
                    {
                    }
                }
            }

            return numberSize;
        }

        /// <summary>
        /// Measures with the default font and limit, then converts the result to the layout unit;
        /// the converted size is registered only when it is non-null and differs from the measured
        /// one.
        /// </summary>
        public override PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText, DocumentUnitValue limit, bool orientationVertical)
        {
            var textFragment = new PaintableTextFragment(text, orientationVertical);
            var size = MeasureImageTextSize(textFragment, fallbackText, null, limit);
            var convertedSize = ConvertToLayoutUnit(size);
            if ((convertedSize != null) && (convertedSize != size))
            {
                textFragment.RegisterSize(convertedSize);
            }
            return textFragment;
        }


        /// <summary>
        /// Compares the extent along the text direction (height when vertical, width otherwise)
        /// with the limit. When GetMinValue returns something other than the measured value, the
        /// size is clamped and a replacement text is searched. If the ellipsis form is no longer
        /// than the fallback, the fallback replaces it and its own unclamped size is registered:
        /// with "Abc…" (4 characters) and fallback "Unknown" (7), the fallback wins, while with
        /// fallback "N/A" (3) the ellipsis form stays.
        /// </summary>
        private SizeInDocumentUnits MeasureImageTextSize(PaintableTextFragment textFragment, string fallbackText, Font font = null, DocumentUnitValue limit = null)
        {
            var text = textFragment.Text;
            var orientationVertical = textFragment.OrientationVertical;

            // The chosen font is stored on the fragment because DetectReplacementText and later
            // drawing read it from there.
            font = font ?? DefaultFont;
            textFragment.Font = font;
            SizeInDocumentUnits textSize = null;
            using (var sf = GetMeasureStringFormat(orientationVertical))
            {
                using (MetafileConverter.WithMetafileGraphicsDo(100, 100, graphics =>
                    {
                        var s = graphics.MeasureString(text, font, new PointF(0, 0), sf);
                        textSize = new SizeInDocumentUnits(s.Width, s.Height, DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit));
                        var value = orientationVertical ? textSize.Height : textSize.Width;
                        var minValue = UnitConverter.GetMinValue(value, limit);
                        var detectionNeeded = value != minValue;

                        if (detectionNeeded)
                        {
                            if (orientationVertical)
                            {
                                textSize.LimitHeightTo(minValue);
                            }
                            else
                            {
                                textSize.LimitWidthTo(minValue);
                            }
                        }
                        // The clamped size is registered before the replacement search, and
                        // registered again only when the fallback is taken.
                        textFragment.RegisterSize(textSize);

                        if (detectionNeeded)
                        {
                            // detect replacement text:
                            DetectReplacementText(textFragment, graphics, sf, minValue);
                            if (!string.IsNullOrEmpty(fallbackText) && textFragment.ReplacementText.Length <= fallbackText.Length)
                            {
                                // replacement text is shorter -- OK to use fallback:
                                s = graphics.MeasureString(fallbackText, font, new PointF(0, 0), sf);
                                textSize = new SizeInDocumentUnits(s.Width, s.Height, DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit));
                                textFragment.ReplacementText = fallbackText;
                                textFragment.RegisterSize(textSize);
                            }
                        }
                    }))
                {
                }
            }

            return textSize;
        }

        /// <summary>
        /// Drops one character at a time from the end and appends an ellipsis, stopping at the
        /// first form whose measured extent GetMinValue keeps as is, that is, one that fits the
        /// limit. "Hello" tries "Hell…", "Hel…" and so on down to "…" alone. An empty text skips
        /// the loop and leaves an empty replacement.
        /// </summary>
        private void DetectReplacementText(PaintableTextFragment textFragment, System.Drawing.Graphics graphics, StringFormat sf, DocumentUnitValue limitValue)
        {
            var text = textFragment.Text;
            var orientationVertical = textFragment.OrientationVertical;

            var font = textFragment.Font;
            var originForDraw = new PointF(0, 0);
            var unit = DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit);

            var replacementText = string.Empty;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                // chopping-off a character from the ending
                text = text.Substring(0, i);
                // adding an ellipsis to the ending
                replacementText = text + StringExtensions.NlsNeutral("…");
                var s = graphics.MeasureString(replacementText, font, originForDraw, sf);
                var roundedValue = DocumentUnitValue.For(orientationVertical ? s.Height : s.Width, unit);
                var minWidthValue = UnitConverter.GetMinValue(roundedValue, limitValue);
                if (minWidthValue == roundedValue) break;
            }

            textFragment.ReplacementText = replacementText;
        }

        /// <summary>
        /// Supplies the base class with canvas brushes of the requested color.
        /// </summary>
        protected override RichEditBrush CreateBrush(System.Windows.Media.Color color)
        {
            return new RichEditBrush(color);
        }

        public override void PushClip(System.Windows.Rect clipRectangle)
        {

        }
    }
}
