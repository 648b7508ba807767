using System;

namespace RENVETIX.ElsaTia.Common
{
    // Specifies the name of the globalized UI strings resource used for retrieving
    // localized, e.g. German, UI strings. The resource is searched in the assembly
    // this attribute is applied to only.
    [AttributeUsage(AttributeTargets.Assembly)]
    public class XamlStringsResourceNameAttribute : Attribute
    {
        public string ResourceName { get; set; }

        public XamlStringsResourceNameAttribute(string resourceName)
        {
            ResourceName = resourceName;
        }
    }
}
