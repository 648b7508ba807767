/*
 * Code-behind for ribbon templates that reach the multimedia viewer through the host given to the
 * base class, and set the player's volume from a ribbon click.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    internal partial class MultimediaDocumentRibbonTemplates : DocumentRibbonTemplatesBase
    {
        /// <summary>
        /// The cast throws if the host holds a different viewer type.
        /// </summary>
        public MultimediaDocumentViewer DocumentViewer => (MultimediaDocumentViewer)DocumentViewerHost.DocumentViewer;

        /// <summary>
        /// Null when no viewer is present.
        /// </summary>
        private PlayerViewModel Player => DocumentViewer?.Player;

        public MultimediaDocumentRibbonTemplates()
        {
            InitializeComponent();
        }

        public MultimediaDocumentRibbonTemplates(DocumentViewerHost host) : base(host)
        {
            InitializeComponent();
        }

        private void Test1_Click(object sender, RoutedEventArgs e)
        {
            Player.Volume = 50;
        }
    }
}
