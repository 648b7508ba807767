using System;

namespace RENVETIX.ElsaTia.Common
{
    // Specifies the name of the resource dictionary that is used for retrieving localized,
    // e.g. German, UI strings (WPF only). The dictionary is searched in the Localization 
    // namespace so specifying just it's base name is needed only.
    [AttributeUsage(AttributeTargets.Assembly)]
    public class XamlLocalizedResourceDictionaryAttribute : Attribute
    {
        public string ResourceDictionary { get; }

        public XamlLocalizedResourceDictionaryAttribute(string resourceDictionary)
        {
            ResourceDictionary = resourceDictionary;
        }
    }
}
