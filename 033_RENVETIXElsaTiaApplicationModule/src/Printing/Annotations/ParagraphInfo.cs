using DXRichText=DevExpress.XtraRichEdit;
using UISplittedPrint=RENVETIX.ElsaTia.UI.Documents.Printing;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations {
    /// <summary> 
    /// Information relating to document paragraphs that can be known even before exact layout as page printing
    /// on arbitrary page size and also other data can be changed dependently on page size established bye user.
    /// </summary>
    public class ParagraphInfo {
        public int Number { get; }
        public DXRichText.API.Native.FixedRange DocumentRange { get; }
        public UISplittedPrint.Layout.LayoutPageVerticalPositionRange CurrentPageLayoutPositionRange { get; }


        public ParagraphInfo (int number, DXRichText.API.Native.FixedRange documentRange) {
            Number=number;
            DocumentRange=documentRange;
            CurrentPageLayoutPositionRange=new UISplittedPrint.Layout.LayoutPageVerticalPositionRange (int.MinValue);
            }
        }
    }
