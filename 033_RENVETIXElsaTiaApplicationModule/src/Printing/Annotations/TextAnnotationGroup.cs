/*
 * Binds a full-quotation annotation group to the document range it covers. The page painter and
 * page builder test that range for intersection with rows and page content.
 */
using DXRichText=DevExpress.XtraRichEdit;
using Rtp=RENVETIX.ElsaTia.UI.Documents.Printing;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations {
    internal class TextAnnotationGroup 
        : Rtp.Annotations.AnnotationGroup 
    {
        public DXRichText.API.Native.FixedRange DocumentRange { get; }


        public TextAnnotationGroup (DXRichText.API.Native.FixedRange documentRange, Rtp.Annotations.FullQuotationAnnotation annotation)
            : base (annotation)
            {
            DocumentRange=documentRange;
            }
        }
    }
