/*
 * Message kind, None being 0, then Information, Warning, Question and Error.
 */
namespace RENVETIX.ElsaTia.UI {
	public enum MessageType {
		None,
		Information,
		Warning,
		Question,
		Error
	}
}
