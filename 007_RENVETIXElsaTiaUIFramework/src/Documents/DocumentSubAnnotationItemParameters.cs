/*
 * Carries every input needed to draw one sub-annotation item: border, background, padding,
 * brushes, icon, texts, text layout settings, six band offsets and the SubAnnotation itself. The
 * constructor stores each argument unchanged and checks none of them, so nulls and any numbers
 * pass straight through. Only RenderSize and ShowAiIndicator can change after construction.
 * DocumentSubAnnotationItemToolTip reads this object both to size itself and to draw through
 * DocumentSubAnnotationItem.Render.
 */
using System.Globalization;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class DocumentSubAnnotationItemParameters
	{
		#region Properties

		/// <summary>
		/// Unlike most properties here, this one has a public setter. The tooltip copies Width and
		/// Height from it once, in its constructor, so changing it later does not resize a tooltip
		/// that already exists.
		/// </summary>
		public System.Windows.Size RenderSize { get; set; }
		public System.Windows.Thickness BorderThickness { get; private set; }
		public System.Windows.Thickness Padding { get; private set; }
		public System.Windows.Media.Brush BorderBrush { get; private set; }
		public System.Windows.Media.Brush Background { get; private set; }
		public System.Windows.Media.Brush MainTextBrush { get; private set; }
		public System.Windows.Media.Brush PrePostfixTextBrush { get; private set; }
		public ImageSource Icon { get; private set; }
		/// <summary>
		/// Six offsets, three per side (center, top and bottom), are kept as given; nothing here
		/// clamps them or relates them to RenderSize.
		/// </summary>
		public double RightCenterBandOffset { get; private set; }
		public double RightTopBandOffset { get; private set; }
		public double RightBottomBandOffset { get; private set; }
		public double LeftCenterBandOffset { get; private set; }
		public double LeftTopBandOffset { get; private set; }
		public double LeftBottomBandOffset { get; private set; }
		public bool DoubleSideBorders { get; private set; }
        public string MainText { get; private set; }
        public string PrefixText { get; private set; }
        public string PostfixText { get; private set; }
        /// <summary>
        /// Culture, Typeface, FontSize and PixelsPerDip together match the settings WPF's
        /// FormattedText takes to lay out text; PixelsPerDip is the number of device pixels per
        /// device-independent pixel.
        /// </summary>
        public System.Globalization.CultureInfo Culture { get; private set; }
        public System.Windows.Media.Typeface Typeface { get; private set; }
        public double FontSize { get; private set; }
        public double PixelsPerDip { get; private set; }
        public SubAnnotation SubAnnotationItem { get; private set; }
        /// <summary>
        /// Defaults to true and stays settable after construction, because the constructor has no
        /// argument for it.
        /// </summary>
        public bool ShowAiIndicator { get; set; } = true;

        #endregion Properties

        #region Public Members

        public DocumentSubAnnotationItemParameters(System.Windows.Thickness borderThickness, System.Windows.Media.Brush borderBrush, System.Windows.Media.Brush background, System.Windows.Thickness padding, double rightCenterBandOffset, double rightTopBandOffset, double rightBottomBandOffset, double leftCenterBandOffset, double leftTopBandOffset, double leftBottomBandOffset, bool doubleSideBorders, System.Windows.Size renderSize, ImageSource icon, string mainText, string prefixText, string postfixText, System.Globalization.CultureInfo culture, System.Windows.Media.Typeface typeface, Brush mainTextBrush, Brush prePostfixTextBrush, double fontSize, double pixelsPerDip, SubAnnotation subAnnotationItem)
        {
            this.BorderThickness = borderThickness;
            this.BorderBrush = borderBrush;
            this.Background = background;
            this.Padding = padding;
            this.RightCenterBandOffset = rightCenterBandOffset;
            this.RightTopBandOffset = rightTopBandOffset;
            this.RightBottomBandOffset = rightBottomBandOffset;
            this.LeftCenterBandOffset = leftCenterBandOffset;
            this.LeftTopBandOffset = leftTopBandOffset;
            this.LeftBottomBandOffset = leftBottomBandOffset;
            this.DoubleSideBorders = doubleSideBorders;
            this.RenderSize = renderSize;
            this.Icon = icon;
            this.MainText = mainText;
            this.PrefixText = prefixText;
            this.PostfixText = postfixText;
            this.Culture = culture;
            this.Typeface = typeface;
            this.MainTextBrush = mainTextBrush;
            this.PrePostfixTextBrush = prePostfixTextBrush;
            this.FontSize = fontSize;
            this.PixelsPerDip = pixelsPerDip;
            this.SubAnnotationItem = subAnnotationItem;
        }

        #endregion Public Members
    }
}
