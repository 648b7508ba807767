/*
 * Single entry point to start editing a Document's comment.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic {
	public interface IDocumentViewModelInteractionService {
		void EditComment(Document document);
	}
}
