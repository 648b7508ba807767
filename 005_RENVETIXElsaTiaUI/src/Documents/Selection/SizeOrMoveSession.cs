using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	/// <summary>
	/// Session that moves or resizes an existing located group: while it runs, the group shows the
	/// desired location; on completion the group applies the change to its object (for a
	/// quotation: relocates it) and shows its final location again.
	/// </summary>
	public abstract class SizeOrMoveSession : SelectionSessionBase
	{
		/// <summary>
		/// The message under which the change of the quotation is performed and undone.
		/// </summary>
		protected internal abstract UiString QuotationActionMessage { get; }

		public LocationBasedAnnotationGroup AnnotationGroup { get; }

		protected SizeOrMoveSession(LocationBasedAnnotationGroup annotationGroup)
		{
			Contract.RequiresNotNull(annotationGroup, nameof(annotationGroup));
			AnnotationGroup = annotationGroup;
		}

		/// <summary>
		/// Shows the desired location; null drops it, so the final location shows again.
		/// </summary>
		public override void UpdateCurrentBounds(ILocation desiredLocation)
		{
			var context = AnnotationRefreshAndLayoutContext.Create(AnnotationGroup.Manager.AnnotationManagerHost, AnnotationRefreshAndLayoutReason.UpdateSelectMoveResizeSession);
			if (desiredLocation == null)
				AnnotationGroup.ResetCurrentLocation(context);
			else
				AnnotationGroup.SetCurrentLocation(desiredLocation, context);
		}

		/// <summary>
		/// Applies the desired location through the group, then shows the final location, which
		/// has followed the change if it succeeded.
		/// </summary>
		public virtual void Completed()
		{
			if (AnnotationGroup.CurrentLocation != null && !AnnotationGroup.CurrentLocation.IsEmpty)
				AnnotationGroup.SizeOrMoveSessionCompleted(this);

			AnnotationGroup.ResetCurrentLocation(AnnotationRefreshAndLayoutContext.Create(AnnotationGroup.Manager.AnnotationManagerHost, AnnotationRefreshAndLayoutReason.CompleteSelectMoveResizeSession));
		}
	}
}
