/*
 * An assembly-level attribute naming a resources type. When that type is non-null,
 * UiStringExtension builds its ResourceManager from the type's full name and assembly.
 */
using System;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions.I18n
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class XamlStringsResourceManagerAttribute : Attribute
    {
        public Type? ResourceManagerType { get; set; }
        
        public XamlStringsResourceManagerAttribute(Type? resourceManagerType)
        {
            ResourceManagerType = resourceManagerType;
        }
    }
}
