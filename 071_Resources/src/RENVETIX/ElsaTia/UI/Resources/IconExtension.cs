/*
 * Turns an icon name, or a binding that yields one, plus a size into a value that fits the XAML
 * property it is set on. ProvideValue first asks GetTargetProperty for the target object and
 * property. A dependency property gets an IconLoader multi-binding whose converter is picked by
 * the property's type, so the icon reloads when the name binding or the theme changes. A Setter
 * whose Property isn't known yet also gets a multi-binding. Other CLR properties get a one-off
 * image or image source, with the name read through EvaluateBinding, which lends the binding a
 * private attached property for a moment.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;
    using System.Windows.Media;
    using RENVETIX.ElsaTia.Common;

    public class IconExtension : MarkupExtension, IIconDefinition
    {
        /// <summary>
        /// Private attached property used only as a scratch slot: EvaluateBinding sets a binding on
        /// it, reads the result and clears it again, so no value stays on the object.
        /// </summary>
        private static readonly DependencyProperty DataBinderProperty =
            DependencyProperty.RegisterAttached("DataBinder".NlsNeutral(), typeof(object), typeof(IconExtension));

        public IconExtension()
        {
        }

        public IconExtension(string name)
        {
            this.Name = name;
        }

        public IconExtension(string name, Size size)
        {
            this.Name = name;
            this.Size = size;
        }

        public IconExtension(BindingBase binding)
        {
            this.Binding = binding;
        }

        public IconExtension(BindingBase binding, Size size)
        {
            this.Binding = binding;
            this.Size = size;
        }

        public string Name { get; set; }

        public BindingBase Binding { get; set; }

        public Size Size { get; set; }

        public override string ToString()
        {
            // Shows the binding when one is set and otherwise the name, followed by " @ " and the
            // size.
            object? source = this.Binding ?? (object?)this.Name;
            return $"{source} @ {this.Size}";
        }

        public override object? ProvideValue(IServiceProvider? serviceProvider)
        {
            GetTargetProperty(serviceProvider, out var target, out var dependencyProperty, out var clrProperty);

            if (dependencyProperty != null)
            {
                IMultiValueConverter converter;
                // IsAssignableFrom asks whether the property could hold an Image control, so an
                // object-typed property lands here before the ImageSource test and receives an
                // Image, while Image.Source, typed ImageSource, fails this test and gets a bitmap
                // from the next branch.
                if (dependencyProperty.PropertyType?.IsAssignableFrom(typeof(System.Windows.Controls.Image)) ?? false)
                    converter = IconLoader.IconImageConcerter.Default;
                else if (dependencyProperty.PropertyType?.IsAssignableFrom(typeof(ImageSource)) ?? false)
                    converter = IconLoader.IconImageSourceConverter.Default;
                else
                    converter = IconLoader.IconUnknownConverter.Default;
                // The multi-binding's own ProvideValue resolves it against the same target, so the
                // caller receives what WPF expects for a binding set in markup rather than a fixed
                // image.
                return CreateTargetBinding(converter).ProvideValue(serviceProvider);
            }

            // Reached when the target is a Setter with no Property yet, so GetTargetProperty fell
            // back to the Setter's Value property; the value's type is unknown here, so
            // IconUnknownConverter decides on each conversion from the target type.
            if (clrProperty != null && clrProperty.DeclaringType == typeof(Setter) && clrProperty.Name == "Value")
            {
                Binding dataBinder = new Binding();
                dataBinder.Mode = BindingMode.OneWay;
                dataBinder.RelativeSource = new RelativeSource(RelativeSourceMode.Self);
                return IconLoader.CreateTargetBinding(this, dataBinder, IconLoader.IconUnknownConverter.Default);
            }

            if (clrProperty != null)
            {
                // This target gets no live binding: the name is read once, from Binding when one
                // is set and otherwise from Name, and a non-string result becomes null, for which
                // the IconLoader methods return null.
                string? name = EvaluateBinding(this.Binding, target, this.Name) as string;
                if (clrProperty.PropertyType?.IsAssignableFrom(typeof(System.Windows.Controls.Image)) ?? false)
                    return IconLoader.GetThemeTrackingImage(this, target, name);
                // Loads with the theme current at this moment; unlike the Image branch above, the
                // result doesn't follow later theme changes.
                if (clrProperty.PropertyType?.IsAssignableFrom(typeof(ImageSource)) ?? false)
                    return IconLoader.GetImageSource(this, target, name, ThemeManager.ThemeName);
                // A string property receives Name itself, not the value of Binding.
                if (clrProperty.PropertyType?.IsAssignableFrom(typeof(string)) ?? false)
                    return this.Name;
            }

            // Null when there is no service provider or IProvideValueTarget, or when the property
            // type fits none of the cases.
            return null;
        }

        private static void GetTargetProperty(
            IServiceProvider? serviceProvider, out object? target, out DependencyProperty? dependencyProperty,
            out System.Reflection.PropertyInfo? clrProperty)
        {
            target = null;
            dependencyProperty = null;
            clrProperty = null;
            if (serviceProvider == null)
                return;
            if (!(serviceProvider.GetService(typeof(IProvideValueTarget)) is IProvideValueTarget provideValueTarget))
                return;
            target = provideValueTarget.TargetObject;
            // A Setter target reports the property it sets, so a style setter is handled like a
            // direct assignment to that dependency property; all three outputs start as null so
            // each early return leaves them defined.
            var property = (target as Setter)?.Property ?? provideValueTarget.TargetProperty;
            dependencyProperty = property as DependencyProperty;
            if (dependencyProperty != null)
                return;
            clrProperty = property as System.Reflection.PropertyInfo;
            _ = clrProperty != null;
        }

        private MultiBinding CreateTargetBinding(IMultiValueConverter converter)
        {
            Binding dataBinder = new Binding();
            dataBinder.Mode = BindingMode.OneTime;
            dataBinder.RelativeSource = new RelativeSource(RelativeSourceMode.Self);
            return IconLoader.CreateTargetBinding(this, dataBinder, converter);
        }

        private static object? EvaluateBinding(BindingBase? binding, object? source, object? fallbackValue)
        {
            if (binding == null)
                return fallbackValue;
            // A target that is a DependencyObject lets the binding resolve against it, for
            // instance through its DataContext; any other target gets a new, unattached
            // DependencyObject, on which a binding needs an explicit Source to yield a value.
            DependencyObject dependencyObject = source as DependencyObject ?? new DependencyObject();
            BindingOperations.SetBinding(dependencyObject, DataBinderProperty, binding);
            object? boundValue = dependencyObject.GetValue(DataBinderProperty);
            BindingOperations.ClearBinding(dependencyObject, DataBinderProperty);
            // UnsetValue means the binding produced nothing, in which case the fallback (Name, in
            // ProvideValue) is returned.
            return boundValue != DependencyProperty.UnsetValue ? boundValue : fallbackValue;
        }
    }
}
