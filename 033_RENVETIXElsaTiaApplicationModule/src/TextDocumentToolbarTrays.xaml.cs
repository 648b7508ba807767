/*
 * Code-behind for the text viewer's toolbar tray collection; it only loads its XAML.
 */
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

public partial class TextDocumentToolbarTrays : ToolbarTrayCollection
{
    public TextDocumentToolbarTrays()
    {
        InitializeComponent();
    }
}
