/*
 * What a margin needs from its host: session, UI service, business logic and annotation manager,
 * scroll offsets with a way to scroll vertically, zoom, and events for scroll and zoom changes.
 * MarginLayouted is the margin's call back into the host.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Documents.Margin {
	public interface IDocumentMarginHost {
        ProjectUiSession Session { get; }
        IUiService UiService { get; }

        IDocumentMarginBusinessLogic DocumentBusinessLogic { get; }
        AnnotationManager AnnotationManager { get;}

		double HorizontalScrollOffset { get; }
		double VerticalScrollOffset { get; }
		void ScrollVertically(double delta);

		double ZoomFactor { get; }

		bool ForwardOnMouseWheel(IInputElement control, MouseWheelEventArgs e);

	    event EventHandler<ScrollOffsetChangedEventArgs> ScrollOffsetChanged;
		event EventHandler<ZoomFactorChangedEventArgs> ZoomFactorChanged;

		void MarginLayouted();
	}
}
