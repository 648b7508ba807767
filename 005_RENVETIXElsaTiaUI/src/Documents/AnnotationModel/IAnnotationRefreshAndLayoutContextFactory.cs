/*
 * Builds the AnnotationRefreshAndLayoutContext that bounds and layout calls carry, for a given
 * DocumentViewerHost, from a plain reason or from the event args of a contents refresh or a bounds
 * change.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
	public interface IAnnotationRefreshAndLayoutContextFactory {
		AnnotationRefreshAndLayoutContext Create(DocumentViewerHost documentViewerHost, AnnotationRefreshAndLayoutReason reason);
		AnnotationRefreshAndLayoutContext Create(DocumentViewerHost documentViewerHost, RefreshContentsEventArgs e);
		AnnotationRefreshAndLayoutContext Create(DocumentViewerHost documentViewerHost, AnnotationBoundsChangedEventArgs e);
	}
}
