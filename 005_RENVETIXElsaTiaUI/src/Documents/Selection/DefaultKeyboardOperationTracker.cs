/*
 * Keyboard operation tracker built from a document overlay. It takes its input operations manager
 * from the overlay's viewer host. Apart from key-up, each override only delegates to the base
 * tracker.
 */
using System.Windows.Controls;
using System.Windows.Input;

using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public class DefaultKeyboardOperationTracker : KeyboardOperationTracker
	{
		public DefaultKeyboardOperationTracker(DocumentOverlay overlay, KeyboardFocusChangedEventArgs keyboardEventArgs)
			: base(overlay, keyboardEventArgs, overlay.DocumentViewerHost.InputOperationsManager)
		{

		}



		public override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
		{
			base.OnLostKeyboardFocus(keyboardFocusChangedEventArgs);
		}

		public override void OnKeyDown(KeyEventArgs keyEventArgs)
		{
			base.OnKeyDown(keyEventArgs);
		}

		public override void OnKeyUp(KeyEventArgs keyEventArgs)
		{
			// The tracker's select session reference is cleared before the base class handles
			// key-up, so the base handling runs with no session attached.
			SelectSession = null;
			base.OnKeyUp(keyEventArgs);
		}

		protected override void CleanUp(bool canceled)
		{
			base.CleanUp(canceled);
		}

		public override string ToString() {
			return base.ToString();
		}
	}
}
