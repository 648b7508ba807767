/*
 * Mouse-driven resize through a resize handle. The handle's overlay item supplies the annotation
 * group, and the mouse selection manager turns drag deltas into a new location, with the last
 * delta applied before completion.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

using Point = System.Windows.Point;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public class MouseResizeSession : ResizeSession, ISelectionBasedMouseSession
	{
		public Point OriginalPosition { get; }
		public Point ResizePosition { get; }

		public MouseSelectionManager Manager { get; }

		public ResizeAnnotationHandle ResizeHandle { get; }

		/// <summary>
		/// The handle's overlay item group must be a LocationBasedAnnotationGroup, or the cast
		/// throws.
		/// </summary>
		public MouseResizeSession(ResizeAnnotationHandle resizeHandle, MouseSelectionManager manager, Point originalPosition, Point resizePosition) : base((LocationBasedAnnotationGroup)resizeHandle.OverlayItem.AnnotationGroup)
		{
			Contract.RequiresNotNull(manager, nameof(manager));
			Manager = manager;
			OriginalPosition = originalPosition;
			ResizePosition = resizePosition;
			ResizeHandle = resizeHandle;
		}

		public virtual void Completed(double horizontalChange, double verticalChange)
		{
			// For example, Completed(12, 0) first applies a horizontal change of 12 with no
			// vertical change, and then runs the base completion.
			UpdateCurrentBounds(horizontalChange, verticalChange);
			Completed();
		}

		public virtual void UpdateCurrentBounds(double horizontalChange, double verticalChange)
		{
			var resulting = Manager.GetResultingLocationForResize(this, horizontalChange, verticalChange);
			if (resulting == null) {
				// Null from the manager leaves the current bounds unchanged.
				return;
			}

			UpdateCurrentBounds(resulting);
		}


	}
}
