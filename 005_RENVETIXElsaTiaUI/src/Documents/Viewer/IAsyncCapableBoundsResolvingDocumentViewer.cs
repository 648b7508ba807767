/*
 * A viewer that hands out a delegate of the same type that IAnnotationManagerHost returns for
 * asynchronous bounds.
 */
using System;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	public interface IAsyncCapableBoundsResolvingDocumentViewer {
		Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> GetAsyncAnnotationBoundsDelegate();
	}
}
