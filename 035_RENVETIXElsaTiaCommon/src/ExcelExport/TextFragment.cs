/*
 * Represents a run of cell text with its own bold, italic and color settings. The constructor
 * keeps valid text as is and otherwise removes the characters XML cannot hold. WriteData wraps the
 * text in nested styling elements on the writer it is given.
 */
using System.Xml;
using WinMedia = System.Windows.Media;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public class TextFragment {
        protected string Content;

        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public WinMedia.Color ForegroundColor { get; set; }

        protected bool HasContent = true;

        public TextFragment(string text) {
            if(StringExtensions.IsValidXmlString(text)) {
                this.Content = text;
			} else {
                this.Content = StringExtensions.RemoveInvalidXmlChars(text);
			}
        }

        /// <summary>
        /// Writes the text, inside bold, italic and textcolor elements as far as they are set.
        /// </summary>
        public void WriteData(XmlWriter writer) {
            // A ForegroundColor that was never set equals the all-zero color, so it produces no
            // textcolor element.
            bool colored = !this.IsBlackColor(this.ForegroundColor);
            if(this.Bold) {
                writer.WriteStartElement("bold");
            }
            if(this.Italic) {
                writer.WriteStartElement("italic");
            }
            if(colored) {
                writer.WriteStartElement("textcolor");
                writer.WriteAttributeString("color", Cell.ToHtml(this.ForegroundColor));
            }

            // WriteString escapes markup characters such as & and <, so the text cannot open
            // elements of its own.
            writer.WriteString(this.Content);

            // End tags close in the reverse order of opening, keeping the nesting valid: bold,
            // colored text comes out as bold, then textcolor, then the text.
            if(colored) {
                writer.WriteEndElement();
            }
            if(this.Italic) {
                writer.WriteEndElement();
            }
            if(this.Bold) {
                writer.WriteEndElement();
            }
        }


        protected bool IsBlackColor(WinMedia.Color color) {
            return color.R == 0 && color.G == 0 && color.B == 0 && color.A == 0;
        }
    }
}
