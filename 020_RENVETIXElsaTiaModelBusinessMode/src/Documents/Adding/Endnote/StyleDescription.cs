/*
 * Describes one styled run of text. The attribute defaults are face "normal", font "default" and
 * size "100%", while Color has no default and stays null when absent. Text is fixed at
 * construction, but the style attributes can be changed later.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class StyleDescription : AbstractEndnoteDescription
    {
        public string Color { get; set; }
        public string Face { get; set; }
        public string Font { get; set; }
        public string Size { get; set; }
        public string Text { get;  }

        public StyleDescription(SSDXElement databaseData)
        {
            Color = databaseData.GetStringAttributeNamed("color");
            Face = databaseData.GetStringAttributeNamed("face") ?? "normal";
            Font = databaseData.GetStringAttributeNamed("font") ?? "default";
            Size = databaseData.GetStringAttributeNamed("size") ?? "100%";

            Text = databaseData.GetStringContent();
        }
    }
}
