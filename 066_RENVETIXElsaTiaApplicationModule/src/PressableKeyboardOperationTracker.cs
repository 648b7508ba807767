/*
 * Keyboard operation tracker for the PDF viewer, built on the host's input operations manager. It
 * can finish an active selection session and then dispose itself, and a reentrancy flag guards its
 * Dispose(bool) overload.
 */
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    public class PressableKeyboardOperationTracker : KeyboardOperationTracker
    {
        private bool IsShiftReleased;
        private bool Disposing = false;

        public PressableKeyboardOperationTracker(DocumentOverlay overlay, KeyboardFocusChangedEventArgs args)
            : base(overlay, args, overlay.DocumentViewerHost.InputOperationsManager)
        {
            if (IsShiftReleased)
            {
                _ = CompleteSessions();

                Dispose();
            }
        }

        /// <summary>
        /// Returns false when there is no select session. Otherwise it marks that session
        /// completed, disposes the tracker and returns true.
        /// </summary>
        protected virtual bool CompleteSessions()
        {
            if (SelectSession == null)
            {
                return false;
            }

            SelectSession.Completed();

            Dispose();

            return true;
        }

        /// <summary>
        /// Declared with new, so it hides the base method rather than overriding it and runs only
        /// when called through this type.
        /// </summary>
        protected new void Dispose(bool canceled)
        {
            // A nested call made while the body runs returns at once. The finally clears the flag
            // so later calls run again, even if reading the overlay's focus throws.
            if (Disposing)
            {
                return;
            }

            Disposing = true;

            try
            {
                _ = Overlay.IsKeyboardFocused;
            }
            finally
            {
                Disposing = false;
            }
        }
    }
}
