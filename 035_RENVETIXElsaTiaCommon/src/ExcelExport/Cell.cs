/*
 * Models one spreadsheet cell as formatting properties plus a list of text fragments that form its
 * content. WriteData writes the properties, then the content, then the closing tag, and only then
 * lets the base class drop the writer. The end element must therefore be written before
 * base.WriteData runs. Subclasses such as IntegerCell and TextCell fill Fragments in their
 * constructors.
 */
using Windows = System.Windows;
using WinMedia = System.Windows.Media;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public partial class Cell : ExcelBase {
        protected List<TextFragment> Fragments;
        protected CellFormat Format;

        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public int Width { get; set; }
        public int FontSize { get; set; }
        public int ColumnSpan { get; set; }
        public bool WrapContent { get; set; }
        public string Font { get; set; }
        public WinMedia.Color ForegroundColor { get; set; }
        public WinMedia.Color BackgroundColor { get; set; }
        public int Decimals { get; set; }
        public bool IsFrozen { get; set; }
        public BorderStruct Border { get; set; }
        protected bool HasContent;

        public override void WriteData() {
            this.WriteProperties();
            this.WriteContent();
            this.Writer.WriteEndElement();
            base.WriteData();
        }

        public void SetFragments(List<TextFragment> fragments) {
            this.Fragments = fragments;
            // HasContent is taken from the list at this moment, so an empty list marks the cell as
            // empty. The list itself is stored, not copied.
            this.HasContent = fragments.Any();
        }
    }
}
