/*
 * Measures and draws annotation labels on a printed text page. Measuring uses a throwaway metafile
 * graphics in Document units: the text is measured, cut back with an ellipsis or swapped for
 * fallback text when it goes past a limit, and the size is registered on a PaintableTextFragment
 * and converted to the page painter's layout unit. Measured fragments (gaps, icons, prefix, main
 * and postfix text) are grouped into PaintableText objects and stored on sub-annotations and full
 * quotation annotations. Drawing walks those fragments, aligning each on the cross axis and moving
 * the origin along the main axis by each fragment's size. The canvas, units, settings and icon and
 * colour managers all come from the TextDocumentPagePainter given to the constructor, and drawing
 * needs the font and size that measuring sets on each fragment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using DevExpress.XtraRichEdit.API.Layout;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units;
using RENVETIX.ElsaTia.Common;
using Brushes = System.Drawing.Brushes;
using RichEditBrush = DevExpress.Xpf.RichEdit.RichEditBrush;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Text
{
    internal class DocumentTextPainter
    {
        /// <summary>
        /// Frame unit of every metafile built here; it is Document (1/300 inch), matching
        /// GraphicsUnitToBeUsed, so the frame rectangle and the drawing page unit agree.
        /// </summary>
        private static MetafileFrameUnit MetafileFrameUnitToBeUsed = MetafileFrameUnit.Document;

        /// <summary>
        /// Page unit set on the metafile graphics; every raw measurement comes out in this unit
        /// before being converted to the layout unit.
        /// </summary>
        private static GraphicsUnit GraphicsUnitToBeUsed = GraphicsUnit.Document;

        /// <summary>
        /// Source of the canvas, layout unit, settings, icon manager, unit converter and user
        /// colour manager that every property in the Utilities region reads.
        /// </summary>
        private TextDocumentPagePainter PagePainter;

        /// <summary>
        /// When true, horizontal text is drawn straight onto the canvas as a string; vertical text
        /// always goes through a metafile image.
        /// </summary>
        private bool DrawHorizontalTextWithCanvasMethod = true;

        public DocumentTextPainter(TextDocumentPagePainter pagePainter)
        {
            this.PagePainter = pagePainter;
        }

        /// <summary>
        /// Renders a measured fragment into an image sized to its registered size in Document
        /// units, drawing TextToBeUsed at 0,0 with the fragment's font. The font is set only during
        /// measuring, so the fragment must have been measured first. Returns null when no metafile
        /// could be built.
        /// </summary>
        internal Image CreateImageForText(PaintableTextFragment fragment)
        {
            Image image = null;
            Brush stringBrush = Brushes.Black;
            PointF originForDraw = new PointF(0, 0);
            var font = fragment.Font;
            var nativeUnit = DocumentUnitConverter.GetLegacyUnit(GraphicsUnitToBeUsed);
            var size = fragment.GetSizeInDocumentUnits(nativeUnit);
            var text = fragment.TextToBeUsed;
            using (StringFormat stringFormat = GetMeasureStringFormat(fragment.OrientationVertical))
            {
                Metafile metafile = WithMetafileGraphicsDo(size.Width.AsInt(), size.Height.AsInt(), graphics =>
                {
                    graphics.DrawString(text, font, stringBrush, originForDraw, stringFormat);
                });
                if (metafile == null)
                {
                    return null;
                }
                image = IconManager.CreateImageFromMetafile(metafile);
            }
            return image;
        }

        /// <summary>
        /// Builds an EMF+ metafile with a width by height frame, then runs graphicsAction on a
        /// graphics that records into it. The caller gets the metafile back and decides whether to
        /// keep it (CreateImageForText) or just use the action's side effects (the measuring
        /// methods).
        /// </summary>
        private static Metafile WithMetafileGraphicsDo(int width, int height, Action<Graphics> graphicsAction)
        {
            Metafile metafile;
            // The metafile records into the stream while its graphics below draws, so the stream
            // is left open and goes with the metafile.
            MemoryStream stream = new MemoryStream();
            // A graphics for the null window handle supplies the reference device context that
            // sets the metafile's resolution; the handle is released right after the metafile is
            // created.
            using (Graphics graphics = Graphics.FromHwndInternal(IntPtr.Zero))
            {
                IntPtr hdc = graphics.GetHdc();
                metafile = new Metafile(stream, hdc, new RectangleF(0, 0, width, height), MetafileFrameUnitToBeUsed, EmfType.EmfPlusOnly);
                graphics.ReleaseHdc();
            }
            using (Graphics metafileGraphics = Graphics.FromImage(metafile))
            {
                metafileGraphics.SmoothingMode = SmoothingMode.HighQuality;
                metafileGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                metafileGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                metafileGraphics.CompositingQuality = CompositingQuality.HighQuality;
                MetafileHeader metafileHeader = metafile.GetMetafileHeader();
                // Scales by the ratio of the metafile's resolution to the graphics' own
                // resolution, so coordinates given in the Document page unit below line up with
                // the frame set in MetafileFrameUnitToBeUsed.
                metafileGraphics.ScaleTransform(metafileHeader.DpiX / metafileGraphics.DpiX, metafileHeader.DpiY / metafileGraphics.DpiY);
                metafileGraphics.PageUnit = GraphicsUnitToBeUsed;
                graphicsAction.Invoke(metafileGraphics);
            }
            return metafile;
        }

        /// <summary>
        /// Measures the paragraph number with no limit and right-aligns it inside numberRect with a
        /// margin of 50. For example, Left 100, Width 400 and a text width of 60 give X = 100 +
        /// (400 - 60 - 50) = 390. Y is the top of the paragraph's range on this page plus 30.
        /// </summary>
        public void DrawParagraphNumber(ParagraphInfo paragraphInfo, Rectangle numberRect)
        {
            PaintableText measuredText = GetMeasuredText(paragraphInfo.Number.ToString(), int.MinValue);
            var textWidth = measuredText.GetSize(LayoutUnit).Width;
            int margin = 50;
            int origSubAnnotationX = numberRect.Left + (numberRect.Width - textWidth - margin);
            int origSubAnnotationY = paragraphInfo.CurrentPageLayoutPositionRange.Top + 30;
            Point origin = new Point(origSubAnnotationX, origSubAnnotationY);
            DrawText(measuredText, origin, PaintableTextFragmentAlignment.Top);
        }

        /// <summary>
        /// Draws the sub-annotation's already measured text, marks it as drawn and returns the
        /// origin for the next one: same X, with Y moved down by the fixed sub-annotation height
        /// and bottom margin from the settings, not by the measured text height.
        /// </summary>
        public Point DrawSubAnnotation(SubAnnotation subAnnotation, Point subAnnotationOrigin)
        {
            this.DrawText(subAnnotation.PaintableText, subAnnotationOrigin, PaintableTextFragmentAlignment.Top);
            subAnnotation.HasBeenDrawn = true;
            return new Point(subAnnotationOrigin.X, this.LayoutSettings.SubAnnotationHeight + this.LayoutSettings.SubAnnotationMarginBottom + subAnnotationOrigin.Y);
        }

        /// <summary>
        /// Lays out the fragments along one main axis, taken from the first fragment's orientation,
        /// and aligns each on the cross axis against the whole text's size. Null or empty text
        /// draws nothing. The main-axis position carries over from each DrawFragment result, while
        /// the cross-axis position is recomputed from the original origin every time.
        /// </summary>
        public void DrawText(PaintableText paintableText, Point origin, PaintableTextFragmentAlignment alignment = PaintableTextFragmentAlignment.Top)
        {
            if ((paintableText == null) || !paintableText.Fragments.Any())
            {
                return;
            }
            Size size = paintableText.GetSize(LayoutUnit);
            bool orientation = paintableText.Fragments.First().OrientationVertical;
            Point _origin = origin;
            foreach(var fragment in paintableText.Fragments)
            {
                Size fragmentSize = fragment.GetSize(this.LayoutUnit);
                // For vertical text the cross axis is X. With a total width of 40 and a fragment
                // width of 10, change is 30: Top puts the fragment at origin.X + 30, Bottom at
                // origin.X, and Center at origin.X + 15.
                if(orientation)
                {
                    int change = size.Width - fragmentSize.Width;
                    if ((fragmentSize.Width > 0) && (change > 0))
                    {
                        switch (alignment)
                        {
                            case PaintableTextFragmentAlignment.Top:
                                _origin = new Point(origin.X + change, _origin.Y);
                                break;
                            case PaintableTextFragmentAlignment.Bottom:
                                _origin = new Point(origin.X, _origin.Y);
                                break;
                            case PaintableTextFragmentAlignment.Center:
                            default:
                                _origin = new Point(origin.X + (change / 2), _origin.Y);
                                break;
                        }   
                    }
                    else
                    {
                        // Zero-width fragments, and fragments as wide as the whole text, sit at
                        // the original X.
                        _origin = new Point(origin.X, _origin.Y);
                    }
                }
                else
                {
                    // For horizontal text the cross axis is Y: Top keeps origin.Y, Bottom adds the
                    // full height difference and Center adds half of it, using integer division.
                    int change = size.Height - fragmentSize.Height;
                    if ((fragmentSize.Height > 0) && (change > 0))
                    {
                        switch (alignment)
                        {
                            case PaintableTextFragmentAlignment.Top:
                                _origin = new Point(_origin.X, origin.Y);
                                break;
                            case PaintableTextFragmentAlignment.Bottom:
                                _origin = new Point(_origin.X, origin.Y + change);
                                break;
                            case PaintableTextFragmentAlignment.Center:
                            default:
                                _origin = new Point(_origin.X, origin.Y + (change / 2));
                                break;
                        }
                    }
                    else
                    {
                        _origin = new Point(_origin.X, origin.Y);
                    }
                }
                _origin = this.DrawFragment(fragment, _origin);
            }
        }

        /// <summary>
        /// Dispatches on the fragment's runtime type and returns the origin for the next fragment.
        /// Any other fragment type draws nothing and does not move the origin.
        /// </summary>
        public Point DrawFragment(PaintableFragment fragment, Point origin)
        {
            if (fragment is PaintableTextFragment textFragment)
            {
                return DrawText(textFragment, origin);
            }
            if (fragment is PaintableGap gapFragment)
            {
                return DrawGap(gapFragment, origin);
            }
            if (fragment is PaintableIcon iconFragment)
            {
                return DrawIcon(iconFragment, origin);
            }
            return origin;
        }

        /// <summary>
        /// Always uses black. After drawing, it moves the origin by the fragment's size in the
        /// layout unit, whichever drawing path was taken.
        /// </summary>
        private Point DrawText(PaintableTextFragment fragment, Point origin)
        {
            if (!fragment.OrientationVertical && DrawHorizontalTextWithCanvasMethod)
            {
                RichEditBrush brush = new RichEditBrush(System.Windows.Media.Colors.Black);
                Canvas.DrawString(fragment.TextToBeUsed, fragment.Font, brush, origin);
            }
            else
            {
                Image image = CreateImageForText(fragment);
                Canvas.DrawImage(image, origin);
            }
            return MovedOrigin(origin, fragment);
        }

        /// <summary>
        /// A gap draws nothing; it only moves the origin by its registered size.
        /// </summary>
        private Point DrawGap(PaintableGap fragment, Point origin)
        {
            return MovedOrigin(origin, fragment);
        }

        /// <summary>
        /// The icon is stretched to the fragment's registered size. A null icon is skipped but
        /// still takes up its space.
        /// </summary>
        private Point DrawIcon(PaintableIcon fragment, Point origin)
        {
            Image icon = fragment.Icon;
            Rectangle imageDestinationRectangle = new Rectangle(origin, fragment.GetSize(this.LayoutUnit));
            if(icon != null)
            {
                Canvas.DrawImage(icon, imageDestinationRectangle);
            }
            return MovedOrigin(origin, fragment);
        }

        /// <summary>
        /// Horizontal fragments move the origin right by their width; vertical ones move it down by
        /// their height.
        /// </summary>
        private Point MovedOrigin(Point origin, PaintableFragment fragment)
        {
            Size nativeSize = fragment.GetSize(this.LayoutUnit);
            if (!fragment.OrientationVertical)
            {
                return new Point(origin.X + nativeSize.Width, origin.Y);
            }
            return new Point(origin.X, origin.Y + nativeSize.Height);
        }

        #region Measuring methods

        /// <summary>
        /// Returns a new StringFormat that the caller must dispose. It adds DirectionVertical for
        /// vertical text so that measuring and drawing lay the glyphs out the same way.
        /// </summary>
        private static StringFormat GetMeasureStringFormat(bool orientationVertical = false)
        {
            StringFormat stringFormat = new StringFormat(StringFormat.GenericDefault)
            {
                Alignment = StringAlignment.Near
            };
            if (orientationVertical)
            {
                stringFormat.FormatFlags = stringFormat.FormatFlags | StringFormatFlags.DirectionVertical;
            }
            return stringFormat;
        }

        /// <summary>
        /// Measures the text in the graphics page unit (which also registers that size), then
        /// converts it to the layout unit. ConvertToLayoutUnit returns the same instance when the
        /// units already match, so the size is registered a second time only after a real
        /// conversion. A null limit means no limit.
        /// </summary>
        internal PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText, DocumentUnitValue limit, bool orientationVertical)
        {
            PaintableTextFragment fragment = new PaintableTextFragment(text, orientationVertical);
            SizeInDocumentUnits measuredSize = MeasureImageTextSize(fragment, fallbackText, null, limit);
            SizeInDocumentUnits size = this.ConvertToLayoutUnit(measuredSize);
            if (size != null && size != measuredSize)
            {
                fragment.RegisterSize(size);
            }
            return fragment;
        }        

        /// <summary>
        /// Measures a run of zeros with the default number font, for example "000" for 3 digits.
        /// The result is in the legacy unit of the metafile graphics' page unit. A negative digit
        /// count makes the string constructor throw.
        /// </summary>
        public static SizeInDocumentUnits MeasureNumberStringSize(int digits, Unit unit)
        {
            SizeInDocumentUnits measure = null;
            var testPattern = new string('0', digits);
            using (StringFormat stringFormat = GetMeasureStringFormat())
            {
                using (Font font = new Font(PrintLayoutSettings.DefaultNumberFontFamily, PrintLayoutSettings.DefaultNumberFontEmPointSize))
                {
                    using (IconManager.WithMetafileGraphicsDo(100, 100, graphics =>
                    {
                        SizeF textSize = graphics.MeasureString(testPattern, font, new PointF(0, 0), stringFormat);
                        measure = new SizeInDocumentUnits(textSize.Width, textSize.Height, DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit));
                    }, Unit.Document, null))
                    {
                    }
                }
            }
            return measure;
        }

        /// <summary>
        /// Sets the font on the fragment (the default 8-point font unless one is given), measures
        /// the full text and registers that size. When the main-axis extent is cut back by the
        /// limit, it registers the cut size, finds an ellipsis replacement, and switches to the
        /// fallback text when the replacement would be no longer than the fallback. The size
        /// returned is the last one registered, and in the fallback case it is the fallback's
        /// unlimited size.
        /// </summary>
        SizeInDocumentUnits MeasureImageTextSize(PaintableTextFragment textFragment, string fallbackText, Font font = null, DocumentUnitValue limit = null)
        {
            string text = textFragment.Text;
            var verticalOrientation = textFragment.OrientationVertical;
            font = font ?? DefaultTextFont;
            textFragment.Font = font;
            SizeInDocumentUnits textSize = null;
            using (StringFormat stringFormat = GetMeasureStringFormat(verticalOrientation))
            {
                using(WithMetafileGraphicsDo(100, 100, graphics =>
                {
                    SizeF measuredTextSize = graphics.MeasureString(text, font, new PointF(0, 0), stringFormat);
                    textSize = new SizeInDocumentUnits(measuredTextSize.Width, measuredTextSize.Height, DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit));
                    DocumentUnitValue textValue = verticalOrientation ? textSize.Height : textSize.Width;
                    DocumentUnitValue limitedTo = this.UnitConverter.GetMinValue(textValue, limit);
                    // The text counts as too long when GetMinValue picks a value other than the
                    // measured one.
                    var isLimited = limitedTo != textValue;
                    if (isLimited)
                    {
                        if (verticalOrientation)
                        {
                            textSize.LimitHeightTo(limitedTo);
                        }
                        else
                        {
                            textSize.LimitWidthTo(limitedTo);
                        }
                    }
                    textFragment.RegisterSize(textSize);
                    if (isLimited)
                    {
                        DetectReplacementText(textFragment, graphics, stringFormat, limitedTo);
                        if (!string.IsNullOrEmpty(fallbackText) && textFragment.ReplacementText.Length <= fallbackText.Length)
                        {
                            measuredTextSize = graphics.MeasureString(fallbackText, font, new PointF(0, 0), stringFormat);
                            textSize = new SizeInDocumentUnits(measuredTextSize.Width, measuredTextSize.Height, DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit));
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
        /// Drops one character at a time from the end and appends an ellipsis until the result fits
        /// the limit along the main axis. For example, with "Annotation" it tries "Annotatio…",
        /// then "Annotati…", and so on. If nothing fits, it ends with the ellipsis alone. Empty
        /// text runs no loop and leaves an empty replacement.
        /// </summary>
        private void DetectReplacementText(PaintableTextFragment textFragment, Graphics graphics, StringFormat stringFormat, DocumentUnitValue limitValue)
        {
            string text = textFragment.Text;
            var verticalOrientation = textFragment.OrientationVertical;
            Font font = textFragment.Font;
            PointF origin = new PointF(0, 0);
            Unit unit = DocumentUnitConverter.GetLegacyUnit(graphics.PageUnit);
            string elipsedText = string.Empty;
            for (int charCount = text.Length - 1; charCount >= 0; charCount--)
            {
                text = text.Substring(0, charCount);
                elipsedText = text + "…".NlsNeutral();
                SizeF measuredTextSize = graphics.MeasureString(elipsedText, font, origin, stringFormat);
                var elipsedTextValue = DocumentUnitValue.For(verticalOrientation ? measuredTextSize.Height : measuredTextSize.Width, unit);
                DocumentUnitValue elipsedTextValueLimited = this.UnitConverter.GetMinValue(elipsedTextValue, limitValue);
                var isLimited = elipsedTextValueLimited != elipsedTextValue;
                if (!isLimited)
                {
                    break;
                }
            }
            textFragment.ReplacementText = elipsedText;
        }

        /// <summary>
        /// int.MinValue stands for "no limit" and becomes a null limit. Any other value is read in
        /// the layout unit.
        /// </summary>
        private PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText, int limit = int.MinValue, bool orientationVertical = false)
        {
            DocumentUnitValue limitInDocument = limit == int.MinValue ? null : DocumentUnitValue.For(limit, this.LayoutUnit);
            return this.GetMeasuredTextFragment(text, fallbackText, limitInDocument, orientationVertical);
        }

        /// <summary>
        /// Splits the sub-annotation maximum width, minus both paddings and the icon's width, among
        /// prefix, postfix and main text. For example, 1000 - 20 - 20 - 60 = 900. With a factor of
        /// 0.2 the prefix may use 180; if it measures 100, 800 remains, the postfix may use 160,
        /// and if it measures 60 the main text gets 740. Fragments run left gap, icon, prefix,
        /// main, postfix, right gap, all horizontal.
        /// </summary>
        private PaintableText GetMeasuredHorizontalText(Image icon, string mainText, string prefixText = null, string postfixText = null)
        {
            bool hasIcon = icon != null;
            int iconTotalWidth = icon != null ? this.LayoutSettings.SubAnnotationEntityIconTotalWidth : 0;
            int paddingLeft = this.LayoutSettings.SubAnnotationPaddingLeft;
            int paddingRight = this.LayoutSettings.SubAnnotationPaddingRight;
            int maxWidth = this.LayoutSettings.SubAnnotationMaximumWidth - paddingLeft - paddingRight - iconTotalWidth;
            PaintableTextFragment prefixFragment = null;
            if (!string.IsNullOrEmpty(prefixText))
            {
                int prefixMax = Convert.ToInt32(maxWidth * this.LayoutSettings.SubAnnotationPrePostTextMaximumWidthFactor);
                prefixFragment = this.GetMeasuredTextFragment(prefixText, null, prefixMax);
                prefixFragment.IsPrefix = true;
                var prefixWidth = prefixFragment != null ? prefixFragment.GetSize(this.LayoutUnit).Width : 0;
                maxWidth -= prefixWidth;
            }
            PaintableTextFragment postfixFragment = null;
            if (!string.IsNullOrEmpty(postfixText))
            {
                int postfixMax = Convert.ToInt32(maxWidth * this.LayoutSettings.SubAnnotationPrePostTextMaximumWidthFactor);
                postfixFragment = this.GetMeasuredTextFragment(postfixText, null, postfixMax);
                postfixFragment.IsPrefix = false;
                var postfixWidth = postfixFragment != null ? postfixFragment.GetSize(this.LayoutUnit).Width : 0;
                maxWidth -= postfixWidth;
            }
            var fragments = new List<PaintableFragment>();
            // Gaps are added only for positive padding, so a zero padding adds no fragment.
            if (paddingLeft > 0)
            {
                fragments.Add(new PaintableGap(paddingLeft, this.LayoutUnit, false));
            }
            if (hasIcon)
            {
                // The icon fragment is a square whose side is the icon total width.
                fragments.Add(new PaintableIcon(icon, iconTotalWidth, this.LayoutUnit, false));
            }
            if (prefixFragment != null)
            {
                fragments.Add(prefixFragment);
            }
            fragments.Add(this.GetMeasuredTextFragment(mainText, null, maxWidth));
            if (postfixFragment != null)
            {
                fragments.Add(postfixFragment);
            }
            if (paddingRight > 0)
            {
                fragments.Add(new PaintableGap(paddingRight, this.LayoutUnit, false));
            }
            return new PaintableText(fragments.ToArray());
        }

        /// <summary>
        /// Replaces the sub-annotation's PaintableText with a fresh horizontal measurement each
        /// time it is called.
        /// </summary>
        private void MeasureText(SubAnnotation subAnnotation)
        {
            Image icon = GetIcon(subAnnotation);
            subAnnotation.PaintableText = GetMeasuredHorizontalText(icon, subAnnotation.MainText, subAnnotation.PrefixText, subAnnotation.PostfixText);
        }

        /// <summary>
        /// Returns no icon when there is no container annotation or its category hides icons.
        /// Otherwise it returns the entity icon by name, or a user icon whose colour is fetched
        /// through the callback.
        /// </summary>
        private Image GetIcon(SubAnnotation subAnnotation)
        {
            if (!(subAnnotation.ContainerAnnotation?.Category.ShowIcons ?? false))
            {
                return null;
            }
            if (subAnnotation.ContainerAnnotation.Category.ShowEntityIcons)
            {
                return this.IconManager.GetIcon(subAnnotation.IconName);
            }
            else
            {
                return this.IconManager.GetUserIcon(subAnnotation.User, () => { return this.UserColorManager.GetColor(subAnnotation.User); });
            }
        }

        /// <summary>
        /// Builds a vertical label: a leading gap the size of the label padding (always added), an
        /// optional icon, then the text with its fallback. A real limit is reduced by the padding
        /// and the icon height; for example, 500 - 20 - 40 leaves 440 for the text. The
        /// int.MinValue "no limit" value is passed on unchanged.
        /// </summary>
        public PaintableText GetMeasuredVerticalText(string text, string fallbackText, PaintableIcon icon = null, int limit = int.MinValue)
        {
            int iconSize = 0;
            if (icon != null)
            {
                iconSize = icon.GetSize(this.LayoutUnit).Height;
            }
            int maxLimit = limit;
            if (maxLimit != int.MinValue)
            {
                maxLimit -= this.LayoutSettings.FullAnnotationLabelPadding;
                maxLimit -= iconSize;
            }
            var fragments = new List<PaintableFragment>();
            fragments.Add(new PaintableGap(this.LayoutSettings.FullAnnotationLabelPadding, this.LayoutUnit, true));
            if (icon != null)
            {
                fragments.Add(icon);
            }
            var fragment = this.GetMeasuredTextFragment(text, fallbackText, maxLimit, true);
            fragments.Add(fragment);
            return new PaintableText(fragments.ToArray());
        }

        /// <summary>
        /// Builds a single horizontal text fragment with no fallback; the default int.MinValue
        /// means no limit.
        /// </summary>
        public PaintableText GetMeasuredText(string text, int limit = int.MinValue)
        {
            return new PaintableText(this.GetMeasuredTextFragment(text, null, limit));
        }

        /// <summary>
        /// Only FullQuotationAnnotation members of the group are measured; other annotation types
        /// are skipped.
        /// </summary>
        public void EnsureMeasureContent(AnnotationGroup annotationGroup)
        {
            foreach (FullQuotationAnnotation fullQuotationAnnotation in annotationGroup.Annotations.OfType<FullQuotationAnnotation>())
            {
                this.EnsureMeasureContent(fullQuotationAnnotation);
            }
        }

        /// <summary>
        /// The quotation text is measured only once, without an icon or limit, while
        /// sub-annotations are measured again on every call.
        /// </summary>
        private void EnsureMeasureContent(FullQuotationAnnotation annotation)
        {
            if (annotation.PaintableText == null) //Not measured
            {
                annotation.PaintableText = this.GetMeasuredVerticalText(annotation.QuotationDescription, annotation.FallbackDescription);
            }
            foreach (SubAnnotation subAnnotation in annotation.SubAnnotations)
            {
                this.MeasureText(subAnnotation);
            }
        }

        /// <summary>
        /// Always measures again, with the icon and limit, overwriting any earlier PaintableText.
        /// </summary>
        public void MeasureText(FullQuotationAnnotation annotation, int limit = int.MinValue)
        {
            PaintableIcon icon = GetPaintableIcon(annotation);
            annotation.PaintableText = this.GetMeasuredVerticalText(annotation.QuotationDescription, annotation.FallbackDescription, icon, limit);
        }

        /// <summary>
        /// User icons take precedence over the comment icon; with neither, the label has no icon.
        /// The page painter is given any icon it creates before that icon's size is used in layout.
        /// </summary>
        private PaintableIcon GetPaintableIcon(FullQuotationAnnotation annotation)
        {
            PaintableIcon icon = null;
            if (annotation.Category.ShowUserIcons)
            {
                icon = IconManager.GetPaintableUserIcon(annotation.User, () => { return this.UserColorManager.GetColor(annotation.User); }, true);
            }
            else if (annotation.HasComment)
            {
                icon = IconManager.GetPaintableCommentIcon(true);
            }
            if (icon != null)
            {
                this.PagePainter.EnsureLayoutUnitToBePresent(icon);
            }
            return icon;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Null when there is no page painter.
        /// </summary>
        private PageCanvas Canvas
        {
            get
            {
                return this.PagePainter?.Canvas;
            }
        }

        /// <summary>
        /// Falls back to Unit.Unspecified when there is no page painter.
        /// </summary>
        public Unit LayoutUnit
        {
            get
            {
                return this.PagePainter?.LayoutUnit ?? Unit.Unspecified;
            }
        }

        public PrintLayoutSettings LayoutSettings
        {
            get
            {
                return this.PagePainter?.LayoutSettings;
            }
        }

        public IconManager IconManager
        {
            get
            {
                return this.PagePainter?.IconManager;
            }
        }
        public UserColorManager UserColorManager
        {
            get
            {
                return this.PagePainter?.Printer?.UserColorManager ;
            }
        }
        public DocumentUnitConverter UnitConverter
        {
            get
            {
                return this.PagePainter?.UnitConverter;
            }
        }

        /// <summary>
        /// Returns the given instance when the unit already matches. Otherwise each side is
        /// converted to a whole number in the layout unit, so any fractional part is lost.
        /// </summary>
        SizeInDocumentUnits ConvertToLayoutUnit(SizeInDocumentUnits measuredSize)
        {
            if(LayoutUnit == measuredSize.Unit)
            {
                return measuredSize;
            }
            int width = UnitConverter.GetInt(measuredSize.Width, LayoutUnit);
            int height = UnitConverter.GetInt(measuredSize.Height, LayoutUnit);
            return new SizeInDocumentUnits(width, height, LayoutUnit);
        }

        /// <summary>
        /// Created on first use and then reused for every measurement by this painter.
        /// </summary>
        private Font _DefaultTextFont;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Font DefaultTextFont
        {
            get
            {
                if (_DefaultTextFont == null)
                {
                    _DefaultTextFont = GetSampleFont(8);
                }
                return _DefaultTextFont;
            }
        }

        /// <summary>
        /// Returns a new font in points on each call; the caller owns it.
        /// </summary>
        public static Font GetSampleFont(int size = 26)
        {
            return new Font(PrintLayoutSettings.DefaultFontFamily, size);
        }

        #endregion
    }
}
