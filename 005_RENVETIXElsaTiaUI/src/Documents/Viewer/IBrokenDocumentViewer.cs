namespace RENVETIX.ElsaTia.UI.Documents.Viewer {
	/// <summary>
	/// Marks a viewer that stands in for a document whose content cannot be shown. Only a service
	/// for broken documents reuses such a viewer; the other services replace it.
	/// </summary>
	public interface IBrokenDocumentViewer {
	}
}
