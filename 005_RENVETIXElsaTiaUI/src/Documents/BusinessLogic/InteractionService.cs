/*
 * Implements the document interaction service; EditComment has an empty body.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    class InteractionService : IDocumentViewModelInteractionService
    {
        public void EditComment(Document document)
		{
		}
	}
}
