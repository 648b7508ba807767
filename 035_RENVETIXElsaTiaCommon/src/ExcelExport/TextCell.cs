/*
 * Cell holding a string as one fragment; null or empty text leaves it with no fragment and
 * HasContent false.
 */
using System.Xml;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public class TextCell : Cell {
        public TextCell(XmlWriter writer, string content) : base(writer) {
            if(!string.IsNullOrEmpty(content)) {
                this.Fragments.Add(new TextFragment(content));
            }

            this.HasContent = this.Fragments.Any();
        }
    }
}
