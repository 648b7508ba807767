/*
 * Code-behind constructor for the audio document's ribbon tabs, which only builds the XAML-defined
 * content.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    using RENVETIX.ElsaTia.UI.Ribbons;

    partial class AudioDocumentRibbonTabs
    {
        public AudioDocumentRibbonTabs()
        {
            InitializeComponent();
        }
    }
}
