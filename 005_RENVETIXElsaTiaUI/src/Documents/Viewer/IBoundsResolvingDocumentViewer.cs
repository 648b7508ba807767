/*
 * The viewer side of the bounds and pre-sort calls that IAnnotationManagerHost also declares, with
 * matching signatures.
 */
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer
{
	public interface IBoundsResolvingDocumentViewer
	{
		void GetAnnotationBounds(AnnotationBoundsRequest[] annotationRequests, AnnotationRefreshAndLayoutContext context);
		void PreSortAnnotationGroups(ISortableList<AnnotationGroup> annotationGroups, AnnotationRefreshAndLayoutContext context);
	}
}
