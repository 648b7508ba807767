/*
 * A markup extension that builds a WPF Binding from its own settings and returns whatever that
 * Binding's ProvideValue yields. SourceName lets the source be any object named in the same XAML,
 * resolved through IXamlNameResolver. When the name is not yet defined, a fixup token is returned
 * so the XAML reader calls the extension again once the object exists. Without SourceName, the
 * Source property or the usual ElementName, RelativeSource or DataContext lookup applies.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xaml;
using System;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(Object))]
    public class ReferenceBinding : MarkupExtension
    {
        #region Public Properties
        public String? SourceName { get; set; }

        public Object? AsyncState { get; set; }

        public String? BindingGroupName { get; set; }

        public Boolean BindsDirectlyToSource { get; set; }

        public IValueConverter? Converter { get; set; }

        public CultureInfo? ConverterCulture { get; set; }

        public Object? ConverterParameter { get; set; }

        public Int32 Delay { get; set; }

        public String? ElementName { get; set; }

        public Object? FallbackValue { get; set; }

        public Boolean IsAsync { get; set; }

        public BindingMode Mode { get; set; }

        public Boolean NotifyOnSourceUpdated { get; set; }

        public Boolean NotifyOnTargetUpdated { get; set; }

        public Boolean NotifyOnValidationError { get; set; }

        public PropertyPath? Path { get; set; }

        public RelativeSource? RelativeSource { get; set; }

        public Object? Source { get; set; }

        public String? StringFormat { get; set; }

        public Object? TargetNullValue { get; set; }

        public UpdateSourceExceptionFilterCallback? UpdateSourceExceptionFilter { get; set; }

        public UpdateSourceTrigger UpdateSourceTrigger { get; set; }

        public Boolean ValidatesOnDataErrors { get; set; }

        public Boolean ValidatesOnExceptions { get; set; }

        public Boolean ValidatesOnNotifyDataErrors { get; set; }

        /// <summary>
        /// Rules are added by reference to each Binding that is built, so every Binding from this
        /// extension shares the same rule instances.
        /// </summary>
        public Collection<ValidationRule> ValidationRules { get; }

        public String? XPath { get; set; }
        #endregion

        #region Constructor
        public ReferenceBinding()
        {
            // Settings not listed here keep their type defaults, such as Delay 0,
            // UpdateSourceTrigger.Default and false flags; only ValidatesOnNotifyDataErrors starts
            // as true.
            ValidationRules = new Collection<ValidationRule>();
            Mode = BindingMode.Default;
            ValidatesOnNotifyDataErrors = true;
            // An empty group name is still copied to the Binding, because GetBinding skips only
            // null.
            BindingGroupName = String.Empty;
        }

        public ReferenceBinding(String path) 
            : this()
        {
            Path = new PropertyPath(path);
        }
        #endregion

        #region Private Methods
        private Binding GetBinding(Object? source)
        {
            // Reference-typed settings are copied only when non-null, so the Binding keeps its own
            // defaults; value-typed settings are always copied.
            Binding Binding = new();

            if (AsyncState != null)
            {
                Binding.AsyncState = AsyncState;
            }

            if (BindingGroupName is not null)
            {
                Binding.BindingGroupName = BindingGroupName;
            }

            Binding.BindsDirectlyToSource = BindsDirectlyToSource;

            if (Converter is not null)
            {
                Binding.Converter = Converter;
            }

            if (ConverterCulture is not null)
            {
                Binding.ConverterCulture = ConverterCulture;
            }

            if (ConverterParameter is not null)
            {
                Binding.ConverterParameter = ConverterParameter;
            }

            Binding.Delay = Delay;

            if (ElementName is not null)
            {
                Binding.ElementName = ElementName;
            }

            if (FallbackValue is not null)
            {
                Binding.FallbackValue = FallbackValue;
            }

            Binding.IsAsync = IsAsync;
            Binding.Mode = Mode;
            Binding.NotifyOnSourceUpdated = NotifyOnSourceUpdated;
            Binding.NotifyOnTargetUpdated = NotifyOnTargetUpdated;
            Binding.NotifyOnValidationError = NotifyOnValidationError;

            if (Path is not null)
            {
                Binding.Path = Path;
            }

            if (RelativeSource is not null)
            {
                Binding.RelativeSource = RelativeSource;
            }

            // A source resolved from SourceName takes precedence over the Source property.
            source = source ?? Source;

            // A Binding allows only one of ElementName, RelativeSource and Source, so combining
            // them makes one of these setters throw.
            if (source is not null)
            {
                Binding.Source = source;
            }

            if (StringFormat is not null)
            {
                Binding.StringFormat = StringFormat;
            }

            if (TargetNullValue is not null)
            {
                Binding.TargetNullValue = TargetNullValue;
            }

            if (UpdateSourceExceptionFilter is not null)
            {
                Binding.UpdateSourceExceptionFilter = UpdateSourceExceptionFilter;
            }

            Binding.UpdateSourceTrigger = UpdateSourceTrigger;
            Binding.ValidatesOnDataErrors = ValidatesOnDataErrors;
            Binding.ValidatesOnExceptions = ValidatesOnExceptions;
            Binding.ValidatesOnNotifyDataErrors = ValidatesOnNotifyDataErrors;

            if (XPath is not null)
            {
                Binding.XPath = XPath;
            }

            foreach (ValidationRule Rule in ValidationRules)
            {
                Binding.ValidationRules.Add(Rule);
            }

            return Binding;
        }
        #endregion

        #region Public Methods
        public override Object? ProvideValue(IServiceProvider? serviceProvider)
        {
            // A null serviceProvider is accepted only when SourceName is empty; when a name is
            // given, it throws ArgumentNullException.
            var sourceProvider = serviceProvider?.GetService(typeof(IXamlNameResolver)) as IXamlNameResolver;
            Object? source = null;

            if (!String.IsNullOrEmpty(SourceName))
            {
                if (serviceProvider == null)
                {
                    throw new ArgumentNullException(nameof(serviceProvider));
                }

                if (sourceProvider == null)
                {
                    // Without a name resolver the name cannot be looked up, so no value is
                    // produced.
                    return null;
                }

                source = sourceProvider.Resolve(SourceName);

                if (source == null)
                {
                    // The token lists the unresolved name. Passing false means the reader must
                    // call ProvideValue again instead of assigning the resolved object directly.
                    return sourceProvider.GetFixupToken([SourceName], false);
                }
            }

            // For a dependency property target this is normally a BindingExpression; otherwise the
            // Binding returns itself.
            Object? Result = GetBinding(source).ProvideValue(serviceProvider);
            return Result;
        }
        #endregion
    }
}
