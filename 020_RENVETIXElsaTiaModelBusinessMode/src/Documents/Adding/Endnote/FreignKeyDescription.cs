/*
 * Captures one foreign-key child of a record. The app and db-id attributes default to an empty
 * string when absent, while the element's text is kept as GetStringContent returns it.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class FreignKeyDescription : AbstractEndnoteDescription
    {
        public string ApplicationKey { get; }
        public string ApplicationGUID { get; }
        public string Value { get; }

        public FreignKeyDescription(SSDXElement forignKeyData)
        {
            ApplicationKey = forignKeyData.GetStringAttributeNamed("app") ?? string.Empty;
            ApplicationGUID = forignKeyData.GetStringAttributeNamed("db-id") ?? string.Empty;

            Value = forignKeyData.GetStringContent();
        }
    }
}
