using WinMedia = System.Windows.Media;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public class TextFragment {
        protected string Content;

        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public WinMedia.Color ForegroundColor { get; set; }

        protected bool HasContent = true;

        public TextFragment(string content) {
            // Characters not allowed in XML are removed, so the writer does not fail on the text.
            // HasContent stays true even if nothing is left.
            if(StringExtensions.IsValidXmlString(content)) {
                this.Content = content;
			} else {
                this.Content = StringExtensions.RemoveInvalidXmlChars(content);
			}
        }


        /// <summary>
        /// As in ExcelBase, this matches only the all-zero colour, not opaque black.
        /// </summary>
        protected bool IsBlackColor(WinMedia.Color color) {
            return color.R == 0 && color.G == 0 && color.B == 0 && color.A == 0;
        }
    }
}
