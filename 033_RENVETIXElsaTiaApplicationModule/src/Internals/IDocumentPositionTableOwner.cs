/*
 * Lets an implementer supply a DevExpress rich-edit Document on request.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
	internal interface IDocumentPositionTableOwner
	{
		Document GetDocument();
	}
}
