/*
 * Code-behind for the multimedia viewer's toolbar tray collection; the constructor only loads the
 * trays defined in XAML.
 */
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    public partial class MultimediaDocumentToolbarTrays : ToolbarTrayCollection
    {
        #region Constructor

        public MultimediaDocumentToolbarTrays()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
