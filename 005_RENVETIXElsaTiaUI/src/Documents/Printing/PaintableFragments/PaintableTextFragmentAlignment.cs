/*
 * Default aliases Top at 0, so Bottom is 1 and Center 2.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments {
	public enum PaintableTextFragmentAlignment {
		Top,
		Default = Top,
		Bottom,
		Center
	}
}
