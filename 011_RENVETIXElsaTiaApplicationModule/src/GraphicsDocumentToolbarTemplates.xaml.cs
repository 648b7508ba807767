/*
 * Code-behind for graphics document toolbar templates; each constructor loads the paired XAML.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
	public partial class GraphicsDocumentToolbarTemplates : DocumentToolbarTemplatesBase
	{
		public GraphicsDocumentToolbarTemplates()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hands the viewer host to the base class; the parameterless constructor supplies none.
		/// </summary>
		public GraphicsDocumentToolbarTemplates(DocumentViewerHost host) : base(host)
		{
			InitializeComponent();
		}
	}
}
