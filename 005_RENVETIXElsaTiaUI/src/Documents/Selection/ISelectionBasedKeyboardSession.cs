/*
 * Keyboard selection session holding its original location, its manager, and Initiated and
 * Canceled callbacks.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Selection {
	public interface ISelectionBasedKeyboardSession {
		ILocation OriginalLocation { get; }
		KeyboardSelectionManager Manager { get; }

		void Initiated();
		void Canceled();
	}
}
