/*
 * Marks an item that can report its project UI session.
 */
namespace RENVETIX.ElsaTia.UI {
	public interface IProjectUiSessionAwareItem {
		ProjectUiSession Session { get; }
	}
}
