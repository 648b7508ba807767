/*
 * Code-behind for the multimedia transcript document's toolbar templates. Its only constructor
 * loads the XAML and, unlike the multimedia toolbar templates, takes no viewer host.
 */
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    /// <summary>
    /// Interaction logic for MultimediaTranscriptDocumentToolbarTemplates.xaml
    /// </summary>
    public partial class MultimediaTranscriptDocumentToolbarTemplates : DocumentToolbarTemplatesBase
    {
        #region Constructors

        public MultimediaTranscriptDocumentToolbarTemplates()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
