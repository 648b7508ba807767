using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	/// <summary>
	/// Viewer whose caret and selection can be moved with the keyboard. Each move takes the current
	/// caret location and the selection being extended (null when none) and returns the new selection
	/// bounds, or null when the caret cannot move.
	/// </summary>
	public interface IKeyboardNavigable {
		/// <summary>
		/// Gets the location that covers the whole document, or null.
		/// </summary>
		ILocation GetLocationToSelectAll();

		/// <summary>
		/// Moves the caret one position to the left.
		/// </summary>
		ILocation MoveCaretLeft(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one position to the right.
		/// </summary>
		ILocation MoveCaretRight(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one line up.
		/// </summary>
		ILocation MoveCaretUp(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one line down.
		/// </summary>
		ILocation MoveCaretDown(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one page up.
		/// </summary>
		ILocation MoveCaretPageUp(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one page down.
		/// </summary>
		ILocation MoveCaretPageDown(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one word to the left.
		/// </summary>
		ILocation MoveCaretCtrlLeft(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one word to the right.
		/// </summary>
		ILocation MoveCaretCtrlRight(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one paragraph up.
		/// </summary>
		ILocation MoveCaretCtrlUp(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret one paragraph down.
		/// </summary>
		ILocation MoveCaretCtrlDown(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret to the top of the visible page.
		/// </summary>
		ILocation MoveCaretCtrlPageUp(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret to the bottom of the visible page.
		/// </summary>
		ILocation MoveCaretCtrlPageDown(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret to the beginning of the line.
		/// </summary>
		ILocation MoveCaretToBeginOfLine(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret to the end of the line.
		/// </summary>
		ILocation MoveCaretToEndOfLine(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret to the beginning of the document.
		/// </summary>
		ILocation MoveCaretToBeginOfDocument(ILocation caretLocation, ILocation selectionToBeExtended);

		/// <summary>
		/// Moves the caret to the end of the document.
		/// </summary>
		ILocation MoveCaretToEndOfDocument(ILocation caretLocation, ILocation selectionToBeExtended);
	}
}
