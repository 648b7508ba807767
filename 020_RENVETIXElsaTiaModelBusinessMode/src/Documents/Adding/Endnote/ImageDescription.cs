/*
 * Holds an image element's name and file attributes, each empty when absent, plus its text
 * content. CreateDescription returns null for a missing element, so the record's Image then stays
 * null.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class ImageDescription : AbstractEndnoteDescription
    {
        public string Name { get; }
        public string Filename { get; }
        public string Value { get; }
        public ImageDescription(SSDXElement imageData)
        {
            Name = imageData.GetStringAttributeNamed("name") ?? string.Empty;
            Filename = imageData.GetStringAttributeNamed("file") ?? string.Empty;
            Value = imageData.GetStringContent();
        }
        public static ImageDescription CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            return new ImageDescription(element);
        }
    }
}
