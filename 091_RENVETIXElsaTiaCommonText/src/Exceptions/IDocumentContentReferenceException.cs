namespace RENVETIX.ElsaTia.Common.Text.Exceptions {

	/// <summary>
	/// Marks an exception raised because a reference into a document's content (a text position,
	/// run id, code unit or natural index) does not fit the document, as opposed to a failure of
	/// the document itself.
	/// </summary>
	public interface IDocumentContentReferenceException {
	}
}
