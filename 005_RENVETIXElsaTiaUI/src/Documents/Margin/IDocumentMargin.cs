/*
 * Contract for a margin beside a document: it checks and performs loading and unloading of a
 * Source with layers, reacts to medium changes, lays out invalidated annotation groups
 * asynchronously for a document type, and reports width, extent and child rectangles.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Margin {
	public interface IDocumentMargin : INotifyPropertyChanged, IPopoverInfo {
		
		
		/// <summary>
		/// The attribute only silences a naming warning; the property name matches WPF's
		/// FrameworkElement.ActualWidth.
		/// </summary>
		[SuppressMessage("ReSharper", "InconsistentNaming")]
		double ActualWidth { get; }

		bool CanLoadDocument(Source source);

		bool CanUnloadDocument();

		void LoadDocument(Source source, IEnumerable<Layer> layers);

		void SetDocumentViewerHost(IDocumentMarginHost host);

		void UnloadDocument(bool forceUnload);

		void DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium);

		double MinWidth { get; set; }
		double MaxWidth { get; set; }

		Task<bool> Layout(IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, AnnotationRefreshAndLayoutContext context, bool zoomFactorChanged, string documentType);

		void ShowQuotation(Quotation quotation);
		bool ShowMargin { get; set; }
		
		double AnnotationsExtent { get; }

		Rect GetRectangleOfChild(Annotation annotation);
	}
}
