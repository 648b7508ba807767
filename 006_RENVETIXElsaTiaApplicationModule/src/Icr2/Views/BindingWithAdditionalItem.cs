/*
 * A markup extension that makes its target receive a CompositeCollection: the Source binding's
 * items, or its single value, followed by one AdditionalItemMarker. ProvideValue copies Source,
 * wraps the copy's converter in WithAdditionalItemConverter, then lets the copy produce the
 * binding for the target. On each conversion the original converter runs first. The marker's
 * Context then follows the target element's DataContext.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

internal class BindingWithAdditionalItem : MarkupExtension
{
   public Binding Source { get; set; }

   public override object ProvideValue(IServiceProvider serviceProvider)
   {
      // Without a Source the target property simply receives null.
      if (Source == null)
      {
         return null;
      }

      // With no target information, the extension returns itself instead of applying a binding.
      if (serviceProvider.GetService(typeof(IProvideValueTarget)) is not IProvideValueTarget target)
      {
         return this;
      }

      object targetObject = target.TargetObject;

      if (targetObject == null)
      {
         return this;
      }

      // A copy is used so the shared Source is never altered; each target gets its own converter
      // that remembers that target.
      Binding binding = CloneBinding(Source);

      // The original converter becomes ParentConverter and still runs before the collection is
      // built.
      binding.Converter = new WithAdditionalItemConverter(targetObject, binding.Converter);

      object result = binding.ProvideValue(serviceProvider);

      // If the copy returns itself instead of a binding result, the extension is returned in place
      // of that copy.
      return result != binding
                ? result
                : this;
   }

   /// <summary>
   /// Copies the binding property by property. Source, ElementName and RelativeSource are set only
   /// when non-null, because a Binding accepts only one source kind.
   /// </summary>
   private static Binding CloneBinding(Binding binding)
   {
      Binding result = new Binding();

      if (binding.Source != null)
      {
         result.Source = binding.Source;
      }

      result.AsyncState = binding.AsyncState;

      result.BindingGroupName = binding.BindingGroupName;

      result.BindsDirectlyToSource = binding.BindsDirectlyToSource;

      result.Converter = binding.Converter;

      result.ConverterCulture = binding.ConverterCulture;
      result.ConverterParameter = binding.ConverterParameter;

      if (binding.ElementName != null)
      {
         result.ElementName = binding.ElementName;
      }

      result.FallbackValue = binding.FallbackValue;
      result.IsAsync = binding.IsAsync;

      result.Mode = binding.Mode;

      result.NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated;
      result.NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated;
      result.NotifyOnValidationError = binding.NotifyOnValidationError;

      result.Path = binding.Path;

      if (binding.RelativeSource != null)
      {
         result.RelativeSource = binding.RelativeSource;
      }

      result.StringFormat = binding.StringFormat;

      result.TargetNullValue = binding.TargetNullValue;

      result.UpdateSourceExceptionFilter = binding.UpdateSourceExceptionFilter;
      result.UpdateSourceTrigger = binding.UpdateSourceTrigger;
      result.ValidatesOnDataErrors = binding.ValidatesOnDataErrors;
      result.ValidatesOnExceptions = binding.ValidatesOnExceptions;

      result.XPath = binding.XPath;

      return result;
   }

   /// <summary>
   /// One instance belongs to one target. Target feeds the marker's Context.
   /// </summary>
   private class WithAdditionalItemConverter : IValueConverter
   {
      public readonly object            Target;
      public readonly IValueConverter   ParentConverter;

      public WithAdditionalItemConverter(object target, IValueConverter parentConverter)
      {
         Target = target;
         ParentConverter = parentConverter;
      }

      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         CompositeCollection result = new ();

         if (ParentConverter != null)
         {
            value = ParentConverter.Convert(value, targetType, parameter, culture);
         }

         // An enumerable goes in through a CollectionContainer so its items appear one by one. For
         // example, a list [a, b] yields a, b, marker.
         if (value is System.Collections.IEnumerable enumerable)
         {
            CollectionContainer container = new ();
            container.Collection = enumerable;
            result.Add(container);
         }
         else
         {
            result.Add(value);
         }

         // The marker is always added last, after the value or items.
         AdditionalItemMarker additionalItemMarker = new ();

         // For a FrameworkElement, Context is bound one way to its DataContext so later changes
         // flow through. Any other target is stored directly.
         if (Target is FrameworkElement frameworkElement)
         {
            Binding binding = new (FrameworkElement.DataContextProperty.Name);
            binding.Mode = BindingMode.OneWay;
            binding.Source = Target;
            BindingOperations.SetBinding(additionalItemMarker, AdditionalItemMarker.ContextProperty, binding);
         }
         else
         {
            additionalItemMarker.Context = Target;
         }

         result.Add(additionalItemMarker);

         return result;
      }

      /// <summary>
      /// Only one-way use is supported; converting back throws.
      /// </summary>
      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         throw new NotSupportedException();
      }
   }
}
