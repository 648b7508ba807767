/*
 * Ribbon templates for standard documents, declared in XAML; one constructor takes no host, the
 * other hands a viewer host to the base class.
 */
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Documents
{
    public partial class StandardDocumentRibbonTemplates: DocumentRibbonTemplatesBase
    {
        public StandardDocumentRibbonTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ribbon extension service uses this overload, passing the host from its parameters.
        /// </summary>
        public StandardDocumentRibbonTemplates(DocumentViewerHost host)
            : base(host)
        {
            InitializeComponent();
        }
    }
}
