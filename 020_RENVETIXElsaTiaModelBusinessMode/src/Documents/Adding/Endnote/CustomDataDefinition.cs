/*
 * Reads ten free-form fields of a reference record, seven numbered custom fields and three
 * miscellaneous ones. Each field is the plain text of one named child element. Every field goes
 * through the base class's PlainText. A missing child therefore gives an empty string, and a child
 * without styled parts falls back to its own text content.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class CustomDataDefinition : AbstractEndnoteDescription
    {
        public string Custom1 { get; }
        public string Custom2 { get; }
        public string Custom3 { get; }
        public string Custom4 { get; }
        public string Custom5 { get; }
        public string Custom6 { get; }
        public string Custom7 { get; }
        public string Miscellaneous1 { get; }
        public string Miscellaneous2 { get; }
        public string Miscellaneous3 { get; }

        /// <summary>
        /// The record element must not be null, since GetChildNamed is called on it directly.
        /// Unlike the other description classes here, this one has no factory that returns null for
        /// a missing element.
        /// </summary>
        public CustomDataDefinition(SSDXElement redordData)
        {
            Custom1 = PlainText(redordData.GetChildNamed("custom1".NlsNeutral()));
            Custom2 = PlainText(redordData.GetChildNamed("custom2".NlsNeutral()));
            Custom3 = PlainText(redordData.GetChildNamed("custom3".NlsNeutral()));
            Custom4 = PlainText(redordData.GetChildNamed("custom4".NlsNeutral()));
            Custom5 = PlainText(redordData.GetChildNamed("custom5".NlsNeutral()));
            Custom6 = PlainText(redordData.GetChildNamed("custom6".NlsNeutral()));
            Custom7 = PlainText(redordData.GetChildNamed("custom7".NlsNeutral()));
            Miscellaneous1 = PlainText(redordData.GetChildNamed("misc1".NlsNeutral()));
            Miscellaneous2 = PlainText(redordData.GetChildNamed("misc2".NlsNeutral()));
            Miscellaneous3 = PlainText(redordData.GetChildNamed("misc3".NlsNeutral()));
        }
    }
}
