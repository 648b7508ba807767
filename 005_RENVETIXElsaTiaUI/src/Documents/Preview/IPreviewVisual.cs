/*
 * A visual that displays a location, either from a context or from a source and location, and can
 * be cleared or disposed with the previewer passed in.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Preview {
	public interface IPreviewVisual {
		double VerticalLocationOffset { get; }
		double LocationHeight { get; }

		void Display(IPreviewer previewer, LocationContext context, bool forceUpdate);
		void Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate);
		void Clear(IPreviewer previewer);
		void Dispose(IPreviewer previewer);
	}	
}
