/*
 * Reads the source-app element's name and version attributes, each empty when absent, and its
 * text. It offers one display name that prefers the attribute over the text.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class SourceApplicationDescription : AbstractEndnoteDescription
    {
        public string Name { get; }
        public string Version { get; }
        public string Value { get; }

        /// <summary>
        /// Falls back from Name to Value, then to an empty string. For example, an element with no
        /// name attribute and the text X yields X.
        /// </summary>
        public string SourceApplicationName
        {
            get
            {
                if (!string.IsNullOrEmpty(Name)) return Name;
                if (!string.IsNullOrEmpty(Value)) return Value;
                return string.Empty;
            }
        }

        public SourceApplicationDescription(SSDXElement databaseData)
        {
            Name = databaseData.GetStringAttributeNamed("name") ?? string.Empty;
            Version = databaseData.GetStringAttributeNamed("version") ?? string.Empty;
            Value = databaseData.GetStringContent();
        }

        public static SourceApplicationDescription CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            return new SourceApplicationDescription(element);
        }
    }
}
