/*
 * Code-behind for the multimedia document's toolbar templates. Both constructors only load the
 * XAML through InitializeComponent; the second one also passes the viewer host to the base class.
 */
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    /// <summary>
    /// Interaction logic for MultimediaDocumentToolbarTemplates.xaml
    /// </summary>
    public partial class MultimediaDocumentToolbarTemplates : DocumentToolbarTemplatesBase
    {
        #region Constructors

        public MultimediaDocumentToolbarTemplates()
        {
            this.InitializeComponent();
        }

        public MultimediaDocumentToolbarTemplates(DocumentViewerHost host) : base(host)
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
