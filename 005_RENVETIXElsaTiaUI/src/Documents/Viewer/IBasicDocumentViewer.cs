/*
 * The least a document viewer offers: checks and calls for loading and unloading a Source with
 * layers, medium change handling, a readiness flag with its change event, a full-load flag, the
 * host link, and whether its height is restricted.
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
	public interface IBasicDocumentViewer : INotifyPropertyChanged {
		bool CanLoadDocument(Source source);
		bool CanUnloadDocument();
		void LoadDocument(Source source, IEnumerable<Layer> layers);
		void UnloadDocument(bool forceUnload);
		void DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium);

		bool IsDocumentViewerReady { get; }
		event EventHandler IsDocumentViewerReadyChanged;

		bool IsDocumentFullyLoaded { get; }

		void SetDocumentViewerHost(DocumentViewerHost host);

		bool RestrictViewerHeight { get; }
	}
}
