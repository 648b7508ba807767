/*
 * Provides the visual to show for a given primary item.
 */
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI {
	public interface IPrimaryVisualContent {
		Visual GetVisual(PrimaryItem primaryItem);
	}
}
