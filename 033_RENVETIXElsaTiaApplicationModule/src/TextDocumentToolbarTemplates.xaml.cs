/*
 * Code-behind for the text viewer's toolbar templates, which loads its XAML whether it is created
 * on its own or for a viewer host.
 */
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

/// <summary>
/// https://docs.devexpress.com/WPF/401116/controls-and-libraries/rich-text-editor/document-regionsreference
/// </summary>
public partial class TextDocumentToolbarTemplates : DocumentToolbarTemplatesBase
{
    public TextDocumentToolbarTemplates()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The host goes to the base class before the XAML loads.
    /// </summary>
    public TextDocumentToolbarTemplates(DocumentViewerHost host) : base(host)
    {
        InitializeComponent();
    }
}
