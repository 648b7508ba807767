/*
 * Extends the basic viewer with annotation bounds for a location, an event when bounds change,
 * layer display, showing a location, document extent and padding, a settable default width and a
 * flag for the dummy margin splitter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	public interface IDocumentViewer : IBasicDocumentViewer, INotifyPropertyChanged, IPopoverInfo {
		event EventHandler<AnnotationBoundsChangedEventArgs> AnnotationBoundsChanged;
		void DisplayLayers(IEnumerable<Layer> layers);

		Size DocumentExtent { get; }

		AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context);

		void ShowLocation(ILocation location);

		Thickness DocumentPadding { get; }

		GridLength DefaultWidth { get; set;  }
		bool ShowDummyMarginGridSplitter { get; }
	}	
}
