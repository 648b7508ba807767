using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	/// <summary>
	/// Viewer that shows text search matches.
	/// </summary>
	public interface ITextMatchViewer {
		/// <summary>
		/// Shows and highlights the match at the specified location.
		/// </summary>
		void ShowTextMatch(ILocation location);

		/// <summary>
		/// Clears the shown match.
		/// </summary>
		void ClearSelection();
	}
}
