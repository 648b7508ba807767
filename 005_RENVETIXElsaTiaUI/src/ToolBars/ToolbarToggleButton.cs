/*
 * Toggle button for toolbars that adds dependency properties for image path, size, header,
 * desaturation factor and highlight brushes. DesaturationFactor accepts only values from 0 to 1,
 * and any value outside that range is rejected and the current one kept. Tooltip placement is
 * overridden so that a ToolTip object appears 4 units below the element that raised it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarToggleButton : ToggleButton
    {
        public string ImagePath
        {
            get => (string)GetValue(ImagePathProperty);
            set => SetValue(ImagePathProperty, value);
        }

        public ToolbarButtonSize ButtonSize
        {
            get => (ToolbarButtonSize)GetValue(ButtonSizeProperty);
            set => SetValue(ButtonSizeProperty, value);
        }

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// Re-reads Header on every access. It is neither a dependency property nor a source of
        /// change notification, so its value is computed only when something asks for it.
        /// </summary>
        public bool HasHeader => !string.IsNullOrEmpty(Header);

        public double DesaturationFactor
        {
            get => (double)GetValue(DesaturationFactorProperty);
            set => SetValue(DesaturationFactorProperty, value);
        }

        /// <summary>
        /// For example, with a current value of 0.3, setting 2 keeps 0.3, while setting 0.8 is
        /// accepted. The bounds 0 and 1 are valid.
        /// </summary>
        private static object CoerceDesaturationFactor(DependencyObject d, object value)
        {
            var instance = (ToolbarToggleButton)d;
            double factor = (double)value;
            return factor is < 0 or > 1 ? instance.DesaturationFactor : factor;
        }

        public Brush HighlightBackgroundBrush
        {
            get => (Brush)GetValue(HighlightBackgroundBrushProperty);
            set => SetValue(HighlightBackgroundBrushProperty, value);
        }

        public Brush HighlightBorderBrush
        {
            get => (Brush)GetValue(HighlightBorderBrushProperty);
            set => SetValue(HighlightBorderBrushProperty, value);
        }

        /// <summary>
        /// Changes placement only when the source element's ToolTip is a ToolTip object, so a plain
        /// string tooltip stays where it would normally appear.
        /// </summary>
        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            if (e.Source is FrameworkElement button && button.ToolTip is ToolTip toolTip)
            {
                toolTip.Placement = PlacementMode.Bottom;
                toolTip.PlacementTarget = button;
                toolTip.VerticalOffset = 4.0;
            }
        }

        public static readonly DependencyProperty ImagePathProperty =
            DependencyProperty.Register(nameof(ImagePath), typeof(string), typeof(ToolbarToggleButton));

        /// <summary>
        /// Buttons are Medium-sized unless set otherwise.
        /// </summary>
        public static readonly DependencyProperty ButtonSizeProperty =
            DependencyProperty.Register(nameof(ButtonSize), typeof(ToolbarButtonSize), typeof(ToolbarToggleButton), new PropertyMetadata(ToolbarButtonSize.Medium));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(string), typeof(ToolbarToggleButton), new PropertyMetadata(default));

        /// <summary>
        /// The default is 1.0, and values pass through CoerceDesaturationFactor.
        /// </summary>
        public static readonly DependencyProperty DesaturationFactorProperty =
            DependencyProperty.Register(nameof(DesaturationFactor), typeof(double), typeof(ToolbarToggleButton), new PropertyMetadata(1.0, null, CoerceDesaturationFactor));

        public static readonly DependencyProperty HighlightBackgroundBrushProperty =
            DependencyProperty.Register(nameof(HighlightBackgroundBrush), typeof(Brush), typeof(ToolbarToggleButton));

        public static readonly DependencyProperty HighlightBorderBrushProperty =
            DependencyProperty.Register(nameof(HighlightBorderBrush), typeof(Brush), typeof(ToolbarToggleButton));
    }
}
