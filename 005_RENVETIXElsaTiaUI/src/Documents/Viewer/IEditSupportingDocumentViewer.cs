/*
 * Viewer whose edit mode can be queried and switched, and that is told of window focus.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	public interface IEditSupportingDocumentViewer : IDocumentViewer {
		bool GetIsInEditMode();
		void EnableEditing();
		void DisableEditing();

		void HostingWindowIsKeyboardFocusWithinChanged(bool hasFocus);
	}	
}
