/*
 * Gives each export element the shared XmlWriter and a one-way closed state. WriteData drops the
 * writer and sets IsClosed, and Row uses that flag to refuse further cells.
 */
using System.Xml;
using WinMedia = System.Windows.Media;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public abstract class ExcelBase {
        protected XmlWriter Writer;
        public ExcelBase(XmlWriter writer) {
            this.Writer = writer;
            this.IsClosed = false;
        }

        public ExcelBase() {
            this.IsClosed = false;
        }

        public virtual void WriteData() {
            if(this.Writer != null) {
                this.Writer = null;
            }

            this.IsClosed = true;
        }

        public bool IsClosed { get; private set; }

        /// <summary>
        /// True only when all four channels are zero, which is the value of a Color that was never
        /// set; opaque black (A = 255) does not match.
        /// </summary>
        protected bool IsBlackColor(WinMedia.Color color) {
            return color.R == 0 && color.G == 0 && color.B == 0 && color.A == 0;
        }
    }
}
