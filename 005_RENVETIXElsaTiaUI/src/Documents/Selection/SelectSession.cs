/*
 * Base for sessions that build a new selection. It owns a SelectionAnnotationGroup and keeps both
 * the group and its manager pointing at this session. On completion it either cancels an empty
 * result or turns the group into a selected, resizable annotation.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public abstract class SelectSession : SelectionSessionBase
	{
		private SelectionAnnotationGroup _AnnotationGroup;
		public SelectionAnnotationGroup AnnotationGroup {
			get {
				return _AnnotationGroup;
			}
			set {
				if (_AnnotationGroup == value) {
					return;
				}

				var selectionAnnotationGroup = _AnnotationGroup;
				_AnnotationGroup = value;
				if (value != null) {
					value.SelectSession = this;
				}

				(value?.Manager ?? selectionAnnotationGroup.Manager).FreeSelection = value;
			}
		}

		protected SelectSession(SelectionAnnotationGroup annotationGroup)
		{
			AnnotationGroup = annotationGroup;
		}

		public override void Canceled()
		{
			// Clearing the group first turns the base call to UpdateCurrentBounds(null) into a
			// no-op here.
			AnnotationGroup = null;
			base.Canceled();
		}

		public virtual void Completed()
		{

			var location = AnnotationGroup?.CurrentLocation;
			if (location == null) {
				return;
			}

			// An empty location is never committed; Canceled drops the group instead.
			if (location.IsEmpty) {
				Canceled();
				return;
			}

			AnnotationGroup.ShowResizeHandles = true;
			AnnotationGroup.IsSelected = true;
			AnnotationGroup.AcceptCurrentLocation(AnnotationRefreshAndLayoutContext.Create(AnnotationGroup.Manager.AnnotationManagerHost, AnnotationRefreshAndLayoutReason.CompleteSelectMoveResizeSession));
		}

		public override void UpdateCurrentBounds(ILocation desiredLocation)
		{
			AnnotationGroup?.SetCurrentLocation(desiredLocation, AnnotationRefreshAndLayoutContext.Create(AnnotationGroup.Manager.AnnotationManagerHost, AnnotationRefreshAndLayoutReason.UpdateSelectMoveResizeSession));
		}
		
	}
}
