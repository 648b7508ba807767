/*
 * Code-behind for the GIS document toolbar items collection; its constructor only loads the
 * markup.
 */
using RENVETIX.ElsaTia.UI.ToolBars;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
    public partial class GISDocumentToolbarItems : ToolbarItemsCollection
    {
        public GISDocumentToolbarItems()
        {
            InitializeComponent();
        }
    }
}
