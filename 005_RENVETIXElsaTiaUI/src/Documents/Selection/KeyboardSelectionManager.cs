/*
 * Abstract factory and policy for keyboard selection over a document overlay. It creates the key
 * tracker and the select session, and it decides whether selecting may start and how a selection
 * extends. The defaults permit every selection and return no extension.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public abstract class KeyboardSelectionManager
	{
		public DocumentOverlay DocumentOverlay { get; }

		protected KeyboardSelectionManager(DocumentOverlay documentOverlay)
		{
			Contract.RequiresNotNull(documentOverlay, nameof(documentOverlay));
			DocumentOverlay = documentOverlay;
		}
		public virtual IKeyboardOperationsTracker CreateKeyboardOperationsTracker(System.Windows.Input.KeyboardFocusChangedEventArgs e)
		{
			return new DefaultKeyboardOperationTracker(DocumentOverlay, e);
		}

		public virtual bool CanSelect(System.Windows.Point originalPosition)
		{
			return true;
		}

		public virtual KeyboardSelectSession CreateKeyboardSelectSession(ILocation originalLocation) {
			// Each session gets a new selection group on the overlay's annotation manager, and the
			// session binds itself to that group as it is constructed.
			return new KeyboardSelectSession(new SelectionAnnotationGroup(DocumentOverlay.AnnotationManager, AnnotationRefreshAndLayoutContext.Create(DocumentOverlay?.DocumentViewerHost, AnnotationRefreshAndLayoutReason.CreateSelectMoveResizeSession)), this, originalLocation);
		}

		public virtual ILocation ExtendLocationRight(ILocation originalLocation, ILocation newLocation)
		{
			// Null means no extended location; the left variant below behaves the same way.
			return null;
		}

		public virtual ILocation ExtendLocationLeft(ILocation originalLocation, ILocation caretLocation)
		{
			return null;
		}
	}
}
