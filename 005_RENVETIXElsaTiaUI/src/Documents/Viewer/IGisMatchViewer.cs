/*
 * Shows a location as an address, and clears the selection.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	public interface IGisMatchViewer {
		void ShowAddressLocation(ILocation location);
		void ClearSelection();
	}
}
