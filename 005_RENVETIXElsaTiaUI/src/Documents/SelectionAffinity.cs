/*
 * Two sides, Upstream being 0 and the default, then Downstream.
 */
namespace RENVETIX.ElsaTia.UI.Documents {
	public enum SelectionAffinity {
		Upstream,
		Downstream
	}
}
