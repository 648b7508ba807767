/*
 * Constructor for the ribbon tabs collection; it loads the markup-defined content through
 * InitializeComponent.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    partial class TextDocumentRibbonTabs
    {
        #region Construction

        public TextDocumentRibbonTabs()
        {
            InitializeComponent();
        }

        #endregion
    }
}
