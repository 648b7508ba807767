/*
 * Lists the causes passed into an annotation refresh and layout;
 * IAnnotationRefreshAndLayoutContextFactory takes one when it builds a context.
 */
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
    public enum AnnotationRefreshAndLayoutReason {
		/// <summary>
		/// First member, value 0, so an unset field of this type reads as Unknown.
		/// </summary>
		Unknown,
		LoadDocument,
		HostBecameVisible,
		HostCanPerformAnnotationServices,
		SetCaret,
		UpdateCaret,
		AnnotationGroupLocationChanged,
		MarginZoomFactor,
		MouseResizeCompleted,
		MouseResizeDisposed,
		SelectFreeLocation,
		CreateSelectMoveResizeSession,
		UpdateSelectMoveResizeSession,
		CompleteSelectMoveResizeSession,
        AnnotationBoundsChanged,
		RefreshContents,
	    ResolvePartialBounds,
		ZoomFactorChanged,
		ScrollingRangeChanged,
		Init, QuickBoundsRefresh, SwitchToFullBounds, SelectionChanged, DocumentLayoutInvalidated,
		/// <summary>
		/// Shares AnnotationGroupLocationChanged's value, so a switch cannot have case labels for
		/// both.
		/// </summary>
		MovedLocation = AnnotationGroupLocationChanged
	}
}
