/*
 * Page builder for a single graphic page. Instead of rendering a document, it hands the base
 * VisualPageBuilder a bitmap set from outside. It reports every annotation as visible and as
 * fitting on the page, so no annotation is treated as hidden or as running off the page.
 */
#region

using System.Collections.Generic;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Printing
{
    public class GraphicsPageBuilder : VisualPageBuilder
    {
        #region Constants

        private const double SystemDPI = 96.0;    // all values in WPF measured with this dpi

        #endregion

        #region Properties

        /// <summary>
        /// Set by the document builder before BuildPageVisual. RenderDocumentBitmap returns it
        /// unchanged, and that includes null if it was never set.
        /// </summary>
        public BitmapSource PageBitmap { get; internal set; }
        #endregion

        #region Constructors and Destructors

        public GraphicsPageBuilder(PrintDocumentBuilder documentBuilder, IReadOnlyCollection<AnnotationGroup> annotationGroups, PageLayout pageLayout) : 
            base(documentBuilder, annotationGroups, pageLayout, 1)
        {
        }

        #endregion

        #region Methods

        protected override BitmapSource RenderDocumentBitmap()
        {
            return PageBitmap;
        }

        protected override bool IsSerpentVisible(FullQuotationAnnotation annotation)
        {
            return true;
        }

        protected override bool ExceedsPage(FullQuotationAnnotation annotation)
        {
            return false;
        }

        #endregion
    }
}
