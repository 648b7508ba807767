/*
 * Wraps the record's ref-type element as its name attribute, empty when absent, and its element
 * text as Value. CreateDescription gives null when the element is missing.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class ReferenceTypeDescription : AbstractEndnoteDescription
    {
        public string Name { get; }
        public string Value { get; }
        public ReferenceTypeDescription(SSDXElement referenceTypeData)
        {
            Name = referenceTypeData.GetStringAttributeNamed("name") ?? string.Empty;
            Value = referenceTypeData.GetStringContent();
        }

        public static ReferenceTypeDescription CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            return new ReferenceTypeDescription(element);
        }
    }
}
