/*
 * Code-behind for the PDF viewer's toolbar templates. One constructor takes no arguments and the
 * other passes a document viewer host to the base class. Both load the XAML through
 * InitializeComponent.
 */
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    /// Interaction logic for PDFDocumentToolbarTemplates.xaml
    /// </summary>
    public partial class PDFDocumentToolbarTemplates : DocumentToolbarTemplatesBase
    {
        public PDFDocumentToolbarTemplates()
        {
            this.InitializeComponent();
        }

        public PDFDocumentToolbarTemplates(DocumentViewerHost host)
            : base(host)
        {
            this.InitializeComponent();
        }
    }
}
