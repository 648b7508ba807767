/*
 * A button that picks its normal and highlight icons from a base image name, an icon size, and the
 * current color theme and high-contrast mode. Setting ImageSource or Size calls GetImages, which
 * builds two resource names by adding a suffix to ImageSource and loads both through IconLoader
 * into Icon and HighligthIcon for the template. Setting Label toggles LabelVisibility. Theme
 * settings are read only when GetImages runs, so nothing here reloads the icons after a theme
 * change until ImageSource or Size changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class HighContrastImageButton : Button
    {
        /// <summary>
        /// Base image name without a theme suffix; while it is empty, no icons are loaded.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty;

        /// <summary>
        /// Icon size that IconLoader receives along with each name.
        /// </summary>
        public static readonly DependencyProperty SizeProperty;

        /// <summary>
        /// Image height for the template, default 32.0; it plays no part in choosing or loading the
        /// icons.
        /// </summary>
        public static readonly DependencyProperty ImageHightProperty;

        public static readonly DependencyProperty ImageWidthProperty;

        /// <summary>
        /// Normal icon, filled by GetImages and left null until an icon is loaded.
        /// </summary>
        public static readonly DependencyProperty IconProperty;

        /// <summary>
        /// Highlight icon, loaded alongside Icon but possibly from a different name.
        /// </summary>
        public static readonly DependencyProperty HighligthIconProperty;

        public static readonly DependencyProperty LabelProperty;

        /// <summary>
        /// LabelChanged keeps this in step with Label; it starts Collapsed to match the empty
        /// default Label.
        /// </summary>
        public static readonly DependencyProperty LabelVisibilityProperty;

        /// <summary>
        /// Brush for the template to use; nothing in this class sets it.
        /// </summary>
        public static readonly DependencyProperty HighlightForegroundColorProperty;

        public string ImageSource
        {
            get
            {
                return (string)GetValue(ImageSourceProperty);
            }
            set
            {
                SetValue(ImageSourceProperty, value);
            }
        }

        public Size Size
        {
            get
            {
                return (Size)GetValue(SizeProperty);
            }
            set
            {
                SetValue(SizeProperty, value);
            }
        }

        public double ImageHight
        {
            get
            {
                return (double)GetValue(ImageHightProperty);
            }
            set
            {
                SetValue(ImageHightProperty, value);
            }
        }

        public double ImageWidth
        {
            get
            {
                return (double)GetValue(ImageWidthProperty);
            }
            set
            {
                SetValue(ImageWidthProperty, value);
            }
        }

        public BitmapSource Icon
        {
            get
            {
                return (BitmapSource)GetValue(IconProperty);
            }
            set
            {
                SetValue(IconProperty, value);
            }
        }

        public BitmapSource HighligthIcon
        {
            get
            {
                return (BitmapSource)GetValue(HighligthIconProperty);
            }
            set
            {
                SetValue(HighligthIconProperty, value);
            }
        }

        public string Label
        {
            get
            {
                return (string)GetValue(LabelProperty);
            }
            set
            {
                SetValue(LabelProperty, value);
            }
        }

        public Visibility LabelVisibility
        {
            get
            {
                return (Visibility)GetValue(LabelVisibilityProperty);
            }
            set
            {
                SetValue(LabelVisibilityProperty, value);
            }
        }

        public SolidColorBrush HighlightForegroundColor
        {
            get
            {
                return (SolidColorBrush)GetValue(HighlightForegroundColorProperty);
            }
            set
            {
                SetValue(HighlightForegroundColorProperty, value);
            }
        }

        static HighContrastImageButton()
        {
            // The empty default loads nothing, and setting the same name again raises no callback.
            ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string), typeof(HighContrastImageButton), new PropertyMetadata(string.Empty, SourceChanged));
            // A change of Size reloads the icons, but the default alone does not, because
            // callbacks fire only on a change.
            SizeProperty = DependencyProperty.Register("Size", typeof(Size), typeof(HighContrastImageButton), new PropertyMetadata(Size.Size32, ButtonSizeChanged));
            ImageHightProperty = DependencyProperty.Register("ImageHight", typeof(double), typeof(HighContrastImageButton), new PropertyMetadata(32.0));
            ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(HighContrastImageButton), new PropertyMetadata(32.0));
            IconProperty = DependencyProperty.Register("Icon", typeof(BitmapSource), typeof(HighContrastImageButton), new PropertyMetadata(null));
            HighligthIconProperty = DependencyProperty.Register("HighligthIcon", typeof(BitmapSource), typeof(HighContrastImageButton), new PropertyMetadata(null));
            LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(HighContrastImageButton), new PropertyMetadata(string.Empty, LabelChanged));
            LabelVisibilityProperty = DependencyProperty.Register("LabelVisibility", typeof(Visibility), typeof(HighContrastImageButton), new PropertyMetadata(Visibility.Collapsed));
            HighlightForegroundColorProperty = DependencyProperty.Register("HighlightForegroundColor", typeof(SolidColorBrush), typeof(HighContrastImageButton), new PropertyMetadata(null));
            // Makes the button look up its default style by its own type instead of by Button.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HighContrastImageButton), new FrameworkPropertyMetadata(typeof(HighContrastImageButton)));
        }

        /// <summary>
        /// ImageSource and Size share this path, so a change to either one reloads both icons.
        /// </summary>
        private static void SourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HighContrastImageButton)d).GetImages();
        }

        private static void ButtonSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HighContrastImageButton)d).GetImages();
        }

        private static void LabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HighContrastImageButton)d).LabelChanged();
        }

        private void LabelChanged()
        {
                // Both null and empty text collapse the label, and any other text shows it.
                if (string.IsNullOrEmpty(Label))
                {
                        LabelVisibility = Visibility.Collapsed;
                        return;
                }
                LabelVisibility = Visibility.Visible;
        }

        private void GetImages()
        {
            // An empty name loads nothing, and the previous Icon and HighligthIcon stay as they
            // were.
            if (string.IsNullOrEmpty(ImageSource))
            {
                return;
            }
            // Each pattern puts ImageSource in place of {0}, giving a name that ends in _Bright or
            // _Dark.
            string chanceForImages = StringExtensions.NlsNeutral("{0}_Bright");
            string normalImages = StringExtensions.NlsNeutral("{0}_Dark");
            ColorThemeOption colorTheme = ColorThemeManager.Current.ColorTheme;
            HighContrastOption highContrastOption = ColorThemeManager.Current.HighContrastMode;
            string empty = string.Empty;
            string text = string.Empty;

            // Without a high-contrast mode, both theme branches pick the bright name for both
            // icons.
            if (highContrastOption == HighContrastOption.Default)
            {
                if (colorTheme == ColorThemeOption.DarkBlue)
                {
                    empty = string.Format(chanceForImages, ImageSource);
                    text = string.Format(chanceForImages, ImageSource);
                }
                else
                {
                    empty = string.Format(chanceForImages, ImageSource);
                    text = string.Format(chanceForImages, ImageSource);
                }
            }
            else
            {
                // Among the high-contrast modes, only the mixed ones differ: BlackWhite gives a
                // bright normal icon and a dark highlight icon, and WhiteBlack the reverse. White,
                // Black and any other value use the bright name for both.
                switch (highContrastOption)
                {
                    case HighContrastOption.White:
                        empty = string.Format(chanceForImages, ImageSource);
                        text = string.Format(chanceForImages, ImageSource);
                        break;
                    case HighContrastOption.Black:
                        empty = string.Format(chanceForImages, ImageSource);
                        text = string.Format(chanceForImages, ImageSource);
                        break;
                    case HighContrastOption.BlackWhite:
                        empty = string.Format(chanceForImages, ImageSource);
                        text = string.Format(normalImages, ImageSource);
                        break;
                    case HighContrastOption.WhiteBlack:
                        empty = string.Format(normalImages, ImageSource);
                        text = string.Format(chanceForImages, ImageSource);
                        break;
                    default:
                        empty = string.Format(chanceForImages, ImageSource);
                        text = string.Format(chanceForImages, ImageSource);
                        break;
                }
            }
            // The variable empty holds the normal icon's name and text holds the highlight icon's
            // name; both load at the current Size.
            Icon = IconLoader.GetImageSource(Size, empty);
            HighligthIcon = IconLoader.GetImageSource(Size, text);
        }
    }
}
