/*
 * An item's display weight, Normal being 0 and the default.
 */
namespace RENVETIX.ElsaTia.UI {
	public enum ItemStyle {
		Normal,
		Emphasized,
		DeEmphasized
	}
}
