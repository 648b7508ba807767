/*
 * Exposes an item's comment text as a read-only string.
 */
namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
	public interface IItemWithComment {
		string CommentText { get; }
	}
}
