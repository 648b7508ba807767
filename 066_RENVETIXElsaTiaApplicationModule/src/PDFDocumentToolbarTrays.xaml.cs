using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    /// Toolbar trays for the Pdf viewer based on fox
    /// </summary>
    public partial class PDFDocumentToolbarTrays : ToolbarTrayCollection
    {
        /// <summary>
        /// Loads the trays declared in the matching XAML file.
        /// </summary>
        public PDFDocumentToolbarTrays()
        {
            this.InitializeComponent();
        }
    }
}
