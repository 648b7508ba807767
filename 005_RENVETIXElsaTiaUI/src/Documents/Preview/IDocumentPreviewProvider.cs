/*
 * Every call takes the IPreviewer; GetMerit rates the provider for a source and location, and the
 * provider fills, clears and disposes the visual CreateVisual returned.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Preview {
	public interface IDocumentPreviewProvider {
		PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location);
		System.Windows.Media.Visual CreateVisual(IPreviewer previewer);
		void Display(IPreviewer previewer, System.Windows.Media.Visual visual, Source source, ILocation location, bool forceUpdate);
		void Display(IPreviewer previewer, System.Windows.Media.Visual visual, LocationContext context, bool forceUpdate);
		void Clear(IPreviewer previewer, System.Windows.Media.Visual visual);
		void DisposeVisual(IPreviewer previewer, System.Windows.Media.Visual visual);
	}
}
