/*
 * Captures a database reference as its name and path attributes plus its text content.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class DatabaseDescription : AbstractEndnoteDescription
    {
        public string Name { get; }
        public string Path { get; }
        public string Value { get; }

        public DatabaseDescription(SSDXElement databaseData)
        {
            // A missing name or path attribute becomes an empty string. Value gets no such default
            // and keeps whatever GetStringContent returns.
            Name = databaseData.GetStringAttributeNamed("name".NlsNeutral()) ?? string.Empty;
            Path = databaseData.GetStringAttributeNamed("path".NlsNeutral()) ?? string.Empty;
            Value = databaseData.GetStringContent();
        }

        /// <summary>
        /// A missing element gives null instead of an object.
        /// </summary>
        public static DatabaseDescription CreateDescription(SSDXElement element)
        {
            if (element == null)
            {
                return null;
            }
            return new DatabaseDescription(element);
        }
    }
}
