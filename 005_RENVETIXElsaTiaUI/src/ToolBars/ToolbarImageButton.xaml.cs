/*
 * A toolbar button whose code adds only dependency properties: an image path, a size defaulting to
 * Medium, an optional header, a desaturation factor and two highlight brushes. These properties
 * are presumably meant to be used by the button's template. It also overrides tooltip opening so
 * that the tooltip appears just below the element that raised it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public partial class ToolbarImageButton : Button
    {
        #region ImagePath Property

        /// <summary>
        /// The default is null, meaning no image path is set.
        /// </summary>
        public static readonly DependencyProperty ImagePathProperty =
            DependencyProperty.Register("ImagePath", typeof(string), typeof(ToolbarImageButton),
                new PropertyMetadata(null));

        public string ImagePath
        {
            get => (string)GetValue(ImagePathProperty);
            set => SetValue(ImagePathProperty, value);
        }

        #endregion ImagePath Property

        #region ButtonSize Property

        /// <summary>
        /// Buttons that don't set a size are Medium.
        /// </summary>
        public static readonly DependencyProperty ButtonSizeProperty =
            DependencyProperty.Register("ButtonSize", typeof(ToolbarButtonSize),
                typeof(ToolbarImageButton), new PropertyMetadata(ToolbarButtonSize.Medium));

        public ToolbarButtonSize ButtonSize
        {
            get => (ToolbarButtonSize)GetValue(ButtonSizeProperty);
            set => SetValue(ButtonSizeProperty, value);
        }

        #endregion ButtonSize Property

        #region Header Property

        /// <summary>
        /// A null or empty Header counts as no header, as HasHeader shows.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(ToolbarImageButton),
                new PropertyMetadata(null));

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        #endregion Header

        /// <summary>
        /// Worked out from Header on each read and raises no change notification of its own; any
        /// non-empty string, including whitespace, counts as a header.
        /// </summary>
        public bool HasHeader => !string.IsNullOrEmpty(Header);

        #region DesaturationFactor Property

        /// <summary>
        /// Defaults to 1.0; every value goes through CoerceDesaturationFactor.
        /// </summary>
        public static readonly DependencyProperty DesaturationFactorProperty =
            DependencyProperty.Register("DesaturationFactor", typeof(double), typeof(ToolbarImageButton),
                new PropertyMetadata(1.0, null, CoerceDesaturationFactor));
        /// <summary>
        /// Rejects values outside 0 to 1 by keeping the current value rather than clamping. For
        /// example, with the factor at 0.4, setting 1.5 leaves it at 0.4 and setting 0.8 gives 0.8.
        /// NaN passes, because both comparisons are false.
        /// </summary>
        private static object CoerceDesaturationFactor(DependencyObject d, object value)
        {
            var button = (ToolbarImageButton)d;
            var factor = (double)value;
            if (factor < 0.0 || factor > 1.0)
            {
                return button.DesaturationFactor;
            }
            return factor;
        }

        public double DesaturationFactor
        {
            get => (double)GetValue(DesaturationFactorProperty);
            set => SetValue(DesaturationFactorProperty, value);
        }

        #endregion DesaturationFactor Property

        #region HighlightBackgroundBrush

        /// <summary>
        /// Null by default, meaning no highlight background is supplied.
        /// </summary>
        public static readonly DependencyProperty HighlightBackgroundBrushProperty =
            DependencyProperty.Register("HighlightBackgroundBrush", typeof(Brush),
                typeof(ToolbarImageButton), new PropertyMetadata(null));

        public Brush HighlightBackgroundBrush
        {
            get => (Brush)GetValue(HighlightBackgroundBrushProperty);
            set => SetValue(HighlightBackgroundBrushProperty, value);
        }

        #endregion HighlightBackgroundBrush

        #region HighlightBorderBrush

        /// <summary>
        /// Null by default, meaning no highlight border is supplied.
        /// </summary>
        public static readonly DependencyProperty HighlightBorderBrushProperty =
            DependencyProperty.Register("HighlightBorderBrush", typeof(Brush),
                typeof(ToolbarImageButton), new PropertyMetadata(null));

        public Brush HighlightBorderBrush
        {
            get => (Brush)GetValue(HighlightBorderBrushProperty);
            set => SetValue(HighlightBorderBrushProperty, value);
        }

        #endregion HighlightBorderBrush

        /// <summary>
        /// Improve tooltip behavior.
        /// </summary>
        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            // Acts only when the source's ToolTip is a ToolTip object; a tooltip given as a plain
            // string or other content keeps the default placement. Such a tooltip is placed 4
            // units below its own source element, not below the button. The base method is not
            // called.
            if (e.Source is FrameworkElement sourceElement)
            {
                if (sourceElement.ToolTip is ToolTip tip)
                {
                    tip.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    tip.PlacementTarget = sourceElement;
                    tip.VerticalOffset = 4;
                }
            }
        }

        public ToolbarImageButton() : base() { ;}
    }
}
