/*
 * Mouse-driven creation of a new selection. The mouse selection manager maps drag deltas from the
 * original position to a location, which is pushed into the selection group and finally committed
 * by SelectSession.Completed.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

using Point = System.Windows.Point;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public class MouseSelectSession : SelectSession, ISelectionBasedMouseSession
	{
		public Point OriginalPosition { get; }

		public MouseSelectionManager Manager { get; }

		public MouseSelectSession(SelectionAnnotationGroup annotationGroup, MouseSelectionManager manager, Point originalPosition) : base(annotationGroup)
		{
			Contract.RequiresNotNull(manager, nameof(manager));
			Manager = manager;
			OriginalPosition = originalPosition;
		}

		public virtual void Completed(double horizontalChange, double verticalChange)
		{
			// The last delta is applied first, so the base Completed judges the final location.
			UpdateCurrentBounds(horizontalChange, verticalChange);
			Completed();
		}

		public virtual void UpdateCurrentBounds(double horizontalChange, double verticalChange)
		{
			var resulting = Manager.GetResultingLocationForSelect(this, horizontalChange, verticalChange);
			if (resulting == null) {
				// Null from the manager keeps the previous location.
				return;
			}

			UpdateCurrentBounds(resulting);
		}
	}
}
