/*
 * Holds a document's caret: reads its location, sets or hides it, updates it from a selected
 * annotation group, and creates a keyboard operations tracker for an overlay when keyboard focus
 * changes.
 */
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.InputOperations {
	public interface IInputOperationsManager {
		ILocation CaretLocation { get; }

		void SetCaret(ILocation location, bool rememberPositionOnly);
		void HideCaret();
        void UpdateCaret(LocationBasedAnnotationGroup selectionAnnotationGroup, ILocation selectedAnnotationGroupLocation); 
		void SetActivatedEvent();
		
		IKeyboardOperationsTracker CreateKeyboardOperationsTracker(DocumentOverlay overlay, KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs);
	}
}
