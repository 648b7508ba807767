/*
 * Describes what an annotation manager needs from the view that hosts it: session and UI service,
 * scroll offsets, zoom and extent, and calls that compute annotation bounds, pre-sort groups and
 * lay them out. Bounds come either from the synchronous GetAnnotationBounds overloads or from the
 * delegate GetAsyncAnnotationBoundsDelegate returns, which takes the context, the requests and a
 * double. Each bounds, sort and layout call carries an AnnotationRefreshAndLayoutContext.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using System.Windows;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
	public interface IAnnotationManagerHost {
		ProjectUiSession Session { get; }
        IUiService UiService { get; }

		double HorizontalScrollOffset { get; }
		double VerticalScrollOffset { get; }

		IAnnotationManagerBusinessLogic DocumentBusinessLogic { get; }

		double ZoomFactor { get; }
	    Size ScrollExtent { get; }

		bool CanPerformAnnotationServices { get; }

		PerformanceMonitor PerformanceMonitor { get; }

		void GetAnnotationBounds(AnnotationBoundsRequest[] annotationRequests, AnnotationRefreshAndLayoutContext context);
		Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> GetAsyncAnnotationBoundsDelegate();

		AnnotationBounds GetAnnotationBounds(AnnotationGroup annotationGroup, AnnotationRefreshAndLayoutContext context);
		AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context);

		void PreSortAnnotationGroups(ISortableList<AnnotationGroup> annotationGroups, AnnotationRefreshAndLayoutContext context);

		/// <summary>
		/// Returns a Task&lt;bool&gt; for the caller to await; the groups given are the ones
		/// invalidated.
		/// </summary>
		Task<bool> Layout(IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, AnnotationRefreshAndLayoutContext context, bool zoomFactorChanged);

		Dispatcher Dispatcher {get;}
		bool IsVisible { get; }

	    /// <summary>
	    /// Together with VisibilityChanged and CanPerformAnnotationServicesChanged, tells listeners
	    /// when to re-read ScrollExtent, IsVisible and CanPerformAnnotationServices.
	    /// </summary>
	    event EventHandler<ScrollExtentChangedEventArgs> ScrollExtentChanged;
		event EventHandler VisibilityChanged;
		event EventHandler CanPerformAnnotationServicesChanged;

	    Document Document { get; }

		void SynchronizeDocumentMedium();
	}
}
