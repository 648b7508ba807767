using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.MouseOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	/// <summary>
	/// Decides for one overlay what the mouse may do (select, move, resize) and turns mouse offsets
	/// into document locations. Each viewer type derives its own manager; the sessions and the
	/// tracker are made here so a viewer can replace them.
	/// </summary>
	public abstract class MouseSelectionManager
	{
		public DocumentOverlay DocumentOverlay { get; }

		protected MouseSelectionManager(DocumentOverlay documentOverlay)
		{
			Contract.RequiresNotNull(documentOverlay, nameof(documentOverlay));
			DocumentOverlay = documentOverlay;
		}

		public abstract bool CanResize(AnnotationGroup annotationGroup);

		public abstract bool CanMove(AnnotationGroup annotationGroup);

		/// <summary>
		/// Whether a selection may start at the logical position.
		/// </summary>
		public abstract bool CanSelect(Point originalPosition);

		public abstract ILocation GetResultingLocationForSelect(MouseSelectSession session, double horizontalChange, double verticalChange);

		public abstract ILocation GetResultingLocationForResize(MouseResizeSession session, double horizontalChange, double verticalChange);

		public abstract ILocation GetResultingLocationForMove(MouseMoveSession session, double horizontalChange, double verticalChange);

		/// <summary>
		/// The distance the mouse must travel before a press becomes a drag.
		/// </summary>
		public virtual Size MouseDragThreshold => MouseOperationTracker.DefaultMouseDragThreshold;

		/// <summary>
		/// The cursor shown while a selection is dragged.
		/// </summary>
		public virtual Cursor SelectionCursor => Cursors.IBeam;

		/// <summary>
		/// The template of the resize chrome around a selected group; null shows none.
		/// </summary>
		public virtual ControlTemplate GetResizeChromeTemplate(AnnotationGroup annotationGroup)
		{
			return null;
		}

		public virtual MouseSelectSession CreateMouseSelectSession(Point originalPosition)
		{
			var annotationGroup = new SelectionAnnotationGroup(DocumentOverlay.AnnotationManager,
				AnnotationRefreshAndLayoutContext.Create(DocumentOverlay.DocumentViewerHost, AnnotationRefreshAndLayoutReason.CreateSelectMoveResizeSession));
			return new MouseSelectSession(annotationGroup, this, originalPosition);
		}

		public virtual MouseMoveSession CreateMouseMoveSession(DocumentOverlayItem overlayItem, Point originalPosition)
		{
			return new MouseMoveSession(overlayItem, this, originalPosition);
		}

		public virtual MouseResizeSession CreateMouseResizeSession(ResizeAnnotationHandle resizeHandle, Point originalPosition, Point resizePosition)
		{
			return new MouseResizeSession(resizeHandle, this, originalPosition, resizePosition);
		}

		/// <summary>
		/// Creates the tracker that follows one press of the mouse on the overlay.
		/// </summary>
		public virtual IMouseOperationTracker CreateMouseOperationsTracker(MouseButtonEventArgs e)
		{
			var tracker = new ClickableMouseOperationTracker(DocumentOverlay, e);
			tracker.Initialize();
			return tracker;
		}

		/// <summary>
		/// Creates the tracker for a shift press that expands <paramref name="locationToBeExpanded"/>;
		/// by default the location is not used.
		/// </summary>
		public virtual IMouseOperationTracker CreateMouseOperationsTracker(MouseButtonEventArgs e, ILocation locationToBeExpanded)
		{
			return CreateMouseOperationsTracker(e);
		}

		/// <summary>
		/// The location that a shift press expands; null when the viewer has none.
		/// </summary>
		public virtual ILocation LocationToBeExpandedOnShift()
		{
			return null;
		}

		/// <summary>
		/// Places the caret at the overlay position; viewers without a caret do nothing.
		/// </summary>
		public virtual void SetCaret(Point mousePosition)
		{
		}

		/// <summary>
		/// Converts overlay coordinates to document coordinates: with zoom 2 and horizontal scroll
		/// offset 100, x = 50 becomes 50 / 2 + 100 = 125. Without a host the point is returned
		/// unchanged.
		/// </summary>
		public Point ToLogicalPoint(Point point)
		{
			DocumentViewerHost host = DocumentOverlay.DocumentViewerHost;
			if (host == null)
				return point;

			double zoomFactor = host.ZoomFactor;
			return new Point(point.X / zoomFactor + host.HorizontalScrollOffset, point.Y / zoomFactor + host.VerticalScrollOffset);
		}
	}
}
