/*
 * Mouse-driven move of an existing overlay item's annotation group. The mouse selection manager
 * turns drag deltas into a new location, and the final delta is applied before the move completes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

using Point = System.Windows.Point;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public class MouseMoveSession : MoveSession, ISelectionBasedMouseSession
	{
		public Point OriginalPosition { get; }

		public MouseSelectionManager Manager { get; }

		public DocumentOverlayItem DocumentOverlayItem { get; }

		/// <summary>
		/// The overlay item's annotation group must be a LocationBasedAnnotationGroup, or the cast
		/// throws.
		/// </summary>
		public MouseMoveSession(DocumentOverlayItem overlayItem, MouseSelectionManager manager, Point originalPosition) : base((LocationBasedAnnotationGroup)overlayItem.AnnotationGroup)
		{
			Contract.RequiresNotNull(overlayItem, nameof(overlayItem));
			Contract.RequiresNotNull(manager, nameof(manager));
			DocumentOverlayItem = overlayItem;
			Manager = manager;
			OriginalPosition = originalPosition;
		}

		public virtual void Completed(double horizontalChange, double verticalChange)
		{
			UpdateCurrentBounds(horizontalChange, verticalChange);
			Completed();
		}

		public virtual void UpdateCurrentBounds(double horizontalChange, double verticalChange)
		{
			var resulting = Manager.GetResultingLocationForMove(this, horizontalChange, verticalChange);
			// A null result from the manager means this delta yields no new location, so the
			// current bounds stay as they are until a later delta sets one.
			if (resulting == null) {
				return;
			}

			UpdateCurrentBounds(resulting);
		}

	}
}
