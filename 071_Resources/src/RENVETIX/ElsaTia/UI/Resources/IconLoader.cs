/*
 * Resolves an icon definition, meaning a size plus a name or a name binding, into an Image control
 * or a BitmapSource for the current DPI and theme. Every lookup ends in GetSpecificImageSource,
 * which maps the size to pixels and asks ImageLoader for a cached resource URI and a decoded
 * frame. For XAML, CreateTargetBinding assembles a three-part MultiBinding of target visual, icon
 * name and theme name. Its converters repeat the lookup whenever a part changes. Image controls
 * reload on DpiChanged, either through a handler that sets the source again or by forcing the
 * Source binding to update.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using RENVETIX.ElsaTia.Common;

    public static class IconLoader
    {
        /// <summary>
        ///     Gets an image with a certain size for a certain icon
        /// </summary>
        /// <param name="size">The desired size</param>
        /// <param name="name">The icon name</param>
        /// <returns>
        ///     An image control with the icon loaded. The DpiChanged event of the image control is set to have the right
        ///     icon for the current DPI setting.
        /// </returns>
        public static Image GetImage(Size size, string name, Visual target = null)
        {
            // This overload returns an image whose Source is bound, so it follows theme changes as
            // well as DPI; the overload taking a themeName loads once with that theme and reloads
            // only on DPI changes.
            return GetThemeTrackingImage(new IconDefinition(size, name), target, name);
        }

        /// <summary>
        ///     Gets an image with a certain size for a certain icon
        /// </summary>
        /// <param name="size">The desired size</param>
        /// <param name="name">The icon name</param>
        /// <returns>
        ///     An image control with the icon loaded. The DpiChanged event of the image control is set to have the right
        ///     icon for the current DPI setting.
        /// </returns>
        public static Image? GetImage(Size size, string name, string? themeName, Visual? target = null)
        {
            return GetImage(new IconDefinition(size, name), target, name, themeName);
        }

        public static BitmapSource? GetImageSource(Size size, string name, System.Windows.Media.Visual? target = null)
        {
            // Uses the theme current at the call; the returned bitmap is not updated later.
            return GetImageSource(size, name, ThemeManager.ThemeName, target);
        }
        public static BitmapSource? GetImageSource(
            Size size, string name, string? themeName, System.Windows.Media.Visual? target = null)
        {
            return GetImageSource(new IconDefinition(size, name), target, name, themeName);
        }

        public static BindingBase GetImageSourceBinding(Size size, string name, System.Windows.Media.Visual? target = null)
        {
            // OneTime is enough for this part, which only hands the target visual to the converter
            // for reading its DPI; the theme part of the multi-binding still updates.
            Binding targetBinding = new Binding();
            targetBinding.Mode = BindingMode.OneTime;
            targetBinding.Source = target;
            return CreateTargetBinding(new IconDefinition(size, name), targetBinding, IconImageSourceConverter.Default);
        }

        internal static Image? GetImage(this IIconDefinition self, object? target, string name, string? themeName)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            Image image = new Image();
            SetImageProperties(self, image);
            // The DPI is read from the given visual when there is one, otherwise from the new
            // image itself, which isn't in a visual tree yet.
            var value = GetImageSource(self, target as Visual ?? image, name, themeName);
            if (value == null)
                return null;
            image.Source = value;
            // The handler captures the theme passed now, so later DPI changes reload this same
            // theme rather than the current ThemeName.
            image.DpiChanged += (s, e) => Image_DpiChanged(self, image, name, themeName, e);
            return image;
        }

        internal static BitmapSource? GetImageSource(
            this IIconDefinition self, object? target, string name, string? themeName)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            // Scale factor as a percentage of 96 DPI: DpiScaleX 1.5 (144 DPI) gives 150 and 1.25
            // gives 125; only the horizontal scale is used.
            var dpi = VisualTreeHelper.GetDpi(target as Visual ?? new Image());
            int scaleFactor = (int)Math.Round(dpi.DpiScaleX * 100);
            return GetSpecificImageSource(self, name, themeName, scaleFactor);
        }

        internal static BitmapSource? GetSpecificImageSource(
            this IIconDefinition self, string name, string? themeName, int scaleFactor)
        {
            var (width, height) = self.GetWidthHeight();
            // A null URI means none of the candidate resource names exists; ImageLoader caches
            // that result too.
            var uri = ImageLoader.FindImage(name, themeName, width, height, scaleFactor);
            if (uri == null)
                return null;
            return ImageLoader.Load(uri, width, height, scaleFactor);
        }

        internal static Image GetThemeTrackingImage(this IIconDefinition self, object target, string? name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            Image image = new Image();
            SetImageProperties(self, image);
            Binding binding = new Binding();
            binding.Mode = BindingMode.OneTime;
            // The converter receives this visual as its first value and reads the DPI from it;
            // without a target it is the image itself, which also lets the converter attach its
            // DpiChanged handler.
            binding.Source = target as Visual ?? image;
            MultiBinding targetBinding = self.CreateTargetBinding(binding, IconImageSourceConverter.Default);
            BindingOperations.SetBinding(image, Image.SourceProperty, targetBinding);
            // A DPI change re-runs the binding, so the current theme is loaded and the binding stays
            // in place for later changes. The converter attaches the same handler when the image is
            // the binding source; removing it first keeps one subscription.
            image.DpiChanged -= IconImageSourceConverter.OnTargetDpiChanged;
            image.DpiChanged += IconImageSourceConverter.OnTargetDpiChanged;
            return image;
        }

        private static void SetImageProperties(this IIconDefinition self, Image image)
        {
            var (width, height) = self.GetWidthHeight();
            // Custom and unlisted sizes give 0, which leaves Width or Height unset.
            if (width > 0)
                image.Width = width;
            if (height > 0)
                image.Height = height;
        }

        private static void Image_DpiChanged(
            this IIconDefinition self, Image image, string name, string? themeName, DpiChangedEventArgs e)
        {
            // Same percentage as in GetImageSource, taken from the new DPI, e.g. 192 DPI gives
            // scale 2.0 and so 200.
            int scaleFactor = (int)Math.Round(e.NewDpi.DpiScaleX * 100);
            var value = GetSpecificImageSource(self, name, themeName, scaleFactor);
            if (value == null)
                // image source not found -> keep previous source
                return;
            image.Source = value;
        }

        private static (int width, int height) GetWidthHeight(this IIconDefinition self)
        {
            // Custom and any value outside the listed cases give (0, 0); ImageLoader then drops
            // the WxH parts from candidate names and Load keeps the decoder's last frame. The
            // alias names in Size share these values, so Small, Standard and _16 all land on
            // S16x16.
            switch (self.Size)
            {
                case Size.S16x16:
                    return (16, 16);
                case Size.S24x24:
                    return (24, 24);
                case Size.S32x32:
                    return (32, 32);
                case Size.S48x48:
                    return (48, 48);
                case Size.S64x64:
                    return (64, 64);
                case Size.S128x128:
                    return (128, 128);
                case Size.S256x256:
                    return (256, 256);
                case Size.S20x20:
                    return (20, 20);
                default:
                    return (0, 0);
            }
        }

        internal static MultiBinding CreateTargetBinding(
            this IIconDefinition self, Binding targetBinding, IMultiValueConverter converter)
        {
            BindingBase iconSource = self.Binding;
            // Without a name binding the fixed Name is wrapped in a Binding whose Source is the
            // string and which has no Path, so that part of the multi-binding yields the name
            // itself.
            if (iconSource is null)
                iconSource = new Binding()
                {
                    Mode = BindingMode.OneWay,
                    Source = self.Name,
                };
            // The converters read values[0] as the target, values[1] as the name and values[2] as
            // the theme, so this order must stay; ConverterParameter carries the definition so the
            // converters know the size.
            return new MultiBinding
            {
                Converter = converter,
                ConverterParameter = self,
                Bindings = { targetBinding, iconSource, ThemeManager.ThemeNameBinding },
            };
        }

        /// <summary>
        /// Minimal IIconDefinition for the static entry points, which have a size and name but no
        /// IconExtension.
        /// </summary>
        private class IconDefinition : IIconDefinition
        {
            public Size Size { get; }

            public string Name { get; }

            public BindingBase? Binding { get; }

            public IconDefinition(Size size, string name)
            {
                name.RequiresNotEmptyOrWhiteSpace("name");
                Size = size;
                this.Name = name;
            }

            public IconDefinition(Size size, BindingBase binding)
            {
                this.Size = size;
                this.Binding = binding;
            }
        }

        internal class IconImageConcerter : IMultiValueConverter
        {
            public static readonly IconImageConcerter Default = new IconImageConcerter();

            public object? Convert(object?[]? values, Type? targetType, object? parameter, CultureInfo? culture)
            {
                if (values == null || values.Length != 3)
                    return null;
                if (!(parameter is IIconDefinition self))
                    return null;
                // Each conversion creates a new Image control; a name that isn't a string becomes
                // null, for which GetImage returns null.
                return self.GetImage(values[0], values[1] as string, values[2] as string);
            }

            public object?[]? ConvertBack(object value, Type?[] targetTypes, object? parameter, CultureInfo? culture)
            {
                throw new NotSupportedException();
            }
        }

        internal class IconImageSourceConverter : IMultiValueConverter
        {
            public static readonly IconImageSourceConverter Default = new IconImageSourceConverter();

            public object? Convert(object?[]? values, Type? targetType, object? parameter, CultureInfo? culture)
            {
                if (values == null || values.Length != 3)
                    return null;
                BitmapSource? value;

                if (parameter is not IIconDefinition self)
                {
                    value = null;
                }
                else
                {
                    value = self.GetImageSource(
                        values[0], values[1] as string, values[2] as string);
                }

                // Only when the first value is an Image, as GetThemeTrackingImage sets up without
                // a target: removing before adding keeps a single subscription however often the
                // binding converts.
                if (values[0] is Image image)
                {
                    image.DpiChanged -= OnTargetDpiChanged;
                    image.DpiChanged += OnTargetDpiChanged;
                }

                return value;
            }

            public object?[]? ConvertBack(object value, Type?[] targetTypes, object? parameter, CultureInfo? culture)
            {
                throw new NotSupportedException();
            }

            internal static void OnTargetDpiChanged(object sender, DpiChangedEventArgs e)
            {
                BindingExpressionBase binding = BindingOperations.GetBindingExpressionBase(
                    (DependencyObject) sender, Image.SourceProperty);
                // Re-running the Source binding calls Convert again, which reads the new DPI from
                // the image; an image without such a binding is left as it is.
                binding?.UpdateTarget();
            }
        }

        internal class IconUnknownConverter : IMultiValueConverter
        {
            public static readonly IconUnknownConverter Default = new IconUnknownConverter();

            public object? Convert(object?[]? values, Type? targetType, object? parameter, CultureInfo? culture)
            {
                if (values == null || values.Length != 3)
                    return null;
                // The choice follows the type of the property being set: an ImageSource-typed
                // property gets a bitmap through IconImageSourceConverter.
                if (targetType != null && typeof(ImageSource).IsAssignableFrom(targetType))
                    return IconImageSourceConverter.Default.Convert(values, targetType, parameter, culture);
                // Any type that can hold a string, including object, gets the name text, so an
                // object-typed property such as Content shows the name rather than an image; other
                // types get null.
                if (targetType != null && targetType.IsAssignableFrom(typeof(string)))
                    return values[1] as string;
                return null;
            }

            public object?[]? ConvertBack(object value, Type?[] targetTypes, object? parameter, CultureInfo? culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
