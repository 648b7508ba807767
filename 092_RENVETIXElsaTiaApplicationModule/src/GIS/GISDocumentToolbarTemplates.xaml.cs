/*
 * Code-behind for the GIS document toolbar templates; both constructors load the markup, one
 * without a host and one passing the viewer host to the base class.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    public partial class GISDocumentToolbarTemplates : DocumentToolbarTemplatesBase
    {
        public GISDocumentToolbarTemplates()
        {
            InitializeComponent();
        }

        public GISDocumentToolbarTemplates(DocumentViewerHost host)
            : base(host)
        {
            InitializeComponent();
        }
    }
}
