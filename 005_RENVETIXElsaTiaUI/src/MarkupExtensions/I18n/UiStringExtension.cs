/*
 * Resolves localized strings for XAML. ProvideValue finds the assembly whose markup is being
 * loaded, looks the key up in a ResourceManager cached per assembly, and falls back to DefaultText
 * on any miss. The result is wrapped via UiString() when the target property, or a Style Setter's
 * property, has the UiString type, and is returned as a plain string otherwise. The assembly comes
 * from reflection on the schema context's non-public LocalAssembly property, and that PropertyInfo
 * is cached across calls in static fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;
using System.Resources;
using System.Windows.Markup;
using System.Xaml;
using RENVETIX.ElsaTia.Common;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions.I18n
{
    public class UiStringExtension : MarkupExtension
    {
        public string? Key { get; set; }
        public string? DefaultText { get; set; }
        public string? Comment { get; set; }

        public UiStringExtension()
        {
        }

        public UiStringExtension(string? key, string? defaultText)
        {
            Key = key;
            DefaultText = defaultText;
        }

        public UiStringExtension(string? key, string? defaultText, string? comment) 
            : this(key, defaultText)
        {
            Comment = comment;
        }

        public override Object? ProvideValue(IServiceProvider serviceProvider)
        {
            Contract.RequiresNotNull(serviceProvider, nameof(serviceProvider));

            Assembly? localAssembly = GetLocalAssembly(serviceProvider);
            string? value = GetLocalizedResource(localAssembly, Key, DefaultText);

            if (IsTargetPropertyUiString(serviceProvider))
            {
                return value.UiString();
            }

            return value;
        }

        /// <summary>
        /// Holds one ResourceManager per assembly. Under concurrent first use, GetOrAdd may run the
        /// factory more than once, but only one result is stored.
        /// </summary>
        private static readonly ConcurrentDictionary<Assembly, ResourceManager> AssemblyResourceMap = new();
        private static string? GetLocalizedResource(Assembly? localAssembly, string? key, string? defaultText)
        {
            // A null key, a null assembly or a missing resource set all give defaultText, and so
            // does a key absent from the resources, through the ?? below.
            if (key == null)            
                return defaultText;

            if (localAssembly == null)            
                return defaultText;

            ResourceManager? resourceManager = AssemblyResourceMap.GetOrAdd(localAssembly, assembly => GetLocalizedResourceManager(assembly));

            if (resourceManager == null)            
                return defaultText;

            try
            {
                // GetString throws MissingManifestResourceException when no resource set exists
                // for the base name. The manager stays cached, so each later lookup lands in this
                // catch again.
                return resourceManager.GetString(key) ?? defaultText;
            }
            catch (MissingManifestResourceException)
            {
                return defaultText;
            }
        }

        private static ResourceManager? GetLocalizedResourceManager(Assembly assembly)
        {
            // Lookup order is a manager type from the assembly attribute, then an explicit
            // resource-name attribute, then a name derived from the assembly name.
            XamlStringsResourceManagerAttribute? ManagerAttribute = assembly.GetCustomAttributes<XamlStringsResourceManagerAttribute>().FirstOrDefault();

            if (ManagerAttribute?.ResourceManagerType is not null)
                return new ResourceManager(ManagerAttribute.ResourceManagerType.FullName!, ManagerAttribute.ResourceManagerType.Assembly);

            XamlStringsResourceNameAttribute? NameAttribute = assembly.GetCustomAttributes<XamlStringsResourceNameAttribute>().FirstOrDefault();
            string? resourceName = NameAttribute?.ResourceName;

            if (resourceName == null)
            {
                // Search for '.I18N.XamlStrings'
                resourceName = assembly.GetName().Name + ".I18N.XamlStrings".NlsNeutral();
            }

            return new ResourceManager(resourceName, assembly);
        }

        /// <summary>
        /// The LocalAssembly PropertyInfo is cached together with the schema context type it was
        /// found on, so reflection runs again only when a different context type appears.
        /// </summary>
        private static Type? Baml2006SchemaContextType = null;
        private static PropertyInfo? LocalAssemblyProperty = null;

        public static Assembly? GetLocalAssembly(IServiceProvider serviceProvider)
        {
            Contract.RequiresNotNull(serviceProvider, nameof(serviceProvider));

            IXamlSchemaContextProvider? schemaContextProvider = serviceProvider.GetService(typeof(IXamlSchemaContextProvider)) as IXamlSchemaContextProvider;

            if (schemaContextProvider == null)            
                return null;

            XamlSchemaContext? SchemaContext = schemaContextProvider.SchemaContext;
            if (SchemaContext == null)            
                return null;

            Type contextType = SchemaContext.GetType();

            // Is the PropertyInfo still valid or does the context's type parameter not match?
            if (Baml2006SchemaContextType != contextType || LocalAssemblyProperty == null)
            {
                // If the context type has no such instance property, null is returned and the
                // cached pair is left as it was.
                PropertyInfo? property = contextType.GetProperty(
                    "LocalAssembly".NlsNeutral(),
                    BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty);
                if (property == null)                
                    return null;

                LocalAssemblyProperty = property;
                Baml2006SchemaContextType = contextType;
            }

            return LocalAssemblyProperty.GetValue(SchemaContext) as Assembly;
        }

        internal static Boolean IsTargetPropertyUiString(IServiceProvider serviceProvider)
        {
            IProvideValueTarget? valueTargetService = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
            if (valueTargetService == null)            
                return false;

            // Inside a Style Setter the provide-value target is the Setter itself, so the Setter's
            // Property is checked instead of the target property.
            Object? targetProperty = (valueTargetService.TargetObject as Setter)?.Property ?? valueTargetService.TargetProperty;

            if (targetProperty is DependencyProperty dependencyProperty)            
                return dependencyProperty.PropertyType == typeof(UiString);

            if (targetProperty is PropertyInfo property)            
                return property.PropertyType == typeof(UiString);

            return false;
        }
    }
}
