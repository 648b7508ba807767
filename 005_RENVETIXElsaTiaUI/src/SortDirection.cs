/*
 * Sort order, with None at 0 and so the default.
 */
namespace RENVETIX.ElsaTia.UI {
	public enum SortDirection {
		None,
		Ascending,
		Descending
	}
}
