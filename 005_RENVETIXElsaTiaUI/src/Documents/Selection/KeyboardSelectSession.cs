/*
 * Keyboard-driven selection session that remembers its starting location and its manager. As the
 * caret moves, it updates the selection group's current location, and on completion it commits
 * that location through the select-session logic.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public class KeyboardSelectSession : SelectSession, ISelectionBasedKeyboardSession
	{
		public ILocation OriginalLocation { get; }

		public KeyboardSelectionManager Manager { get; }

		public KeyboardSelectSession(SelectionAnnotationGroup annotationGroup, KeyboardSelectionManager keyboardSelectionManager, ILocation originalPosition) : base(annotationGroup)
		{
			Contract.RequiresNotNull(keyboardSelectionManager, nameof(keyboardSelectionManager));
			Manager = keyboardSelectionManager;
			OriginalLocation = originalPosition;
		}

		public virtual void Completed(ILocation location)
		{
			// The final location is set before the base Completed runs, so an empty final location
			// makes the base cancel the session.
			UpdateCurrentBounds(location);
			Completed();
		}

		public override void UpdateCurrentBounds(ILocation location)
		{
			// A null location is ignored, so the base Canceled call, which passes null, leaves the
			// group untouched.
			if (location == null) {
				return;
			}
			AnnotationGroup?.SetCurrentLocation(location, AnnotationRefreshAndLayoutContext.Create(AnnotationGroup.Manager.AnnotationManagerHost, AnnotationRefreshAndLayoutReason.UpdateSelectMoveResizeSession));
		}
	}
}
