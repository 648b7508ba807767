/*
 * Mouse counterpart held at an original point; UpdateCurrentBounds takes horizontal and vertical
 * changes, not absolute positions.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.Selection{
	public interface ISelectionBasedMouseSession {
		Point OriginalPosition { get; }
		MouseSelectionManager Manager { get; }

		void UpdateCurrentBounds(double horizontalChange, double verticalChange);

		void Initiated();
		void Canceled();
	}
}
