/*
 * Supplies localized XAML content by key from a per-assembly resource dictionary, and copies
 * inline runs from one TextBlock into another. ProvideValue takes the assembly from
 * UiStringExtension, looks the key up in the culture-specific dictionary, then falls back to the
 * neutral one. Both dictionaries are cached per assembly in concurrent maps, and a dictionary that
 * could not be found is cached as null. The attached Content property replaces the target's
 * inlines with those of the assigned TextBlock.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.MarkupExtensions.I18n;

namespace RENVETIX.ElsaTia.UI
{
   public class UiInlines : MarkupExtension
   {
      public static readonly DependencyProperty ContentProperty =
          DependencyProperty.RegisterAttached("Content".NlsNeutral(), typeof(TextBlock), typeof(UiInlines), new PropertyMetadata(OnContentPropertyChanged));

      public static TextBlock GetContent(TextBlock d)
      {
         return (TextBlock)d.GetValue(ContentProperty);
      }

      public static void SetContent(TextBlock d, TextBlock value)
      {
         d.SetValue(ContentProperty, value);
      }

      /// <summary>
      /// Works from the new value: the target's inlines are always cleared, and when a TextBlock is
      /// assigned, its inlines are copied to an array and then added.
      /// </summary>
      private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         TextBlock textBlock = (TextBlock)d;
         TextBlock oldContent = (TextBlock)e.NewValue;
         textBlock.Inlines.Clear();
         if (oldContent is not null)
         {
            textBlock.Inlines.AddRange(oldContent.Inlines.ToArray());
         }
      }

      /// <summary>
      /// Caches keyed by assembly, one for the culture-specific dictionary and one for the neutral
      /// fallback; entries are never refreshed, so a later change of CurrentUICulture does not
      /// reload the culture-specific dictionary.
      /// </summary>
      private static readonly ConcurrentDictionary<Assembly, ResourceDictionary> DefaultAssemblyResourceMap = new ();
      private static readonly ConcurrentDictionary<Assembly, ResourceDictionary> LocalizedAssemblyResourceMap = new ();

      public string Key { get; set; }

      public UiInlines()
      {
      }

      public UiInlines(string key)
      {
         Key = key;
      }

      public override object ProvideValue(IServiceProvider serviceProvider)
      {
         Contract.RequiresNotNull(serviceProvider, nameof(serviceProvider));
         var localAssembly = UiStringExtension.GetLocalAssembly(serviceProvider);
         var localizedString = UiInlines.GetLocalizedResource(localAssembly, Key);
         return localizedString;
      }

      /// <summary>
      /// Returns null for a null key or assembly. The culture-specific dictionary wins, the neutral
      /// one is consulted only when that has no entry, and a key found in neither gives null.
      /// </summary>
      private static object GetLocalizedResource(Assembly localAssembly, string key)
      {
         if (key == null)
         {
            return null;
         }
         else if (localAssembly == (Assembly)null)
         {
            return (object)null;
         }
         else
         {
            // Getting localized result
            ResourceDictionary resourceDictionary = LocalizedAssemblyResourceMap.GetOrAdd(localAssembly, assembly => GetLocalizedResourceDictionary(assembly, true));
            if (resourceDictionary is not null)
            {
               var localizedGet = resourceDictionary?[key];
               if (localizedGet is not null) return localizedGet;
            }

            resourceDictionary = DefaultAssemblyResourceMap.GetOrAdd(localAssembly, assembly => GetLocalizedResourceDictionary(assembly, false));
            if (resourceDictionary is not null)
            {
               var defaultGet = resourceDictionary?[key];
               if (defaultGet is not null) return defaultGet;
            }

            return null;
         }
      }

      [SuppressMessage("Resource Leak (Potential)", "CA2000:Resource Leak (Potential)")]
      private static ResourceDictionary GetLocalizedResourceDictionary(Assembly assembly, bool localized)
      {

         // An XamlLocalizedResourceDictionaryAttribute on the assembly can name the base resource
         // path; otherwise the base path is built from the assembly name.
         var customfilename = assembly.GetCustomAttributes<XamlLocalizedResourceDictionaryAttribute>().FirstOrDefault();
         string fileName = customfilename?.ResourceDictionary;
         if (fileName == null) fileName = string.Format("/{0};component/I18N/XamlInlines".NlsNeutral(), assembly.GetName().Name);

         string str;
         // Example for an assembly named Foo with UI culture de-DE:
         // /Foo;component/I18N/XamlInlines.de-DE.xaml when localized,
         // /Foo;component/I18N/XamlInlines.xaml otherwise.
         if (localized)
         {
            str = fileName + ".".NlsNeutral() + CultureInfo.CurrentUICulture.Name + ".xaml".NlsNeutral();
         }
         else
         {
            str = fileName + ".xaml".NlsNeutral();
         }

         Uri uri = new (str, UriKind.RelativeOrAbsolute);
         // The resource is probed first, so an absent file yields null, whether as a null stream
         // or an IOException, rather than failing later when Source is set.
         try
         {
            if (Application.GetResourceStream(uri) == null)
            {
               return null;
            }
         }
         catch (IOException)
         {
            return null;
         }
         return new ResourceDictionary() { Source = uri };
      }

   }
}
