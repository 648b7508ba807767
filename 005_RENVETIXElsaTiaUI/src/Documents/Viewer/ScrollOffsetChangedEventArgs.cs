/*
 * Event data reporting old and new horizontal and vertical scroll offsets plus the zoom factor.
 * The per-axis change flags are computed once, at construction.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Documents.Viewer
{
	public class ScrollOffsetChangedEventArgs : EventArgs
	{
		public double OldHorizontalScrollOffset { get; }
		public double NewHorizontalScrollOffset { get; }
		public bool HasHorizontalScrollOffsetChanged { get; }

		public double OldVerticalScrollOffset { get; }

		public double NewVerticalScrollOffset { get; }
		public bool HasVerticalScrollOffsetChanged { get; }

		public double ZoomFactor { get; }

		internal ScrollOffsetChangedEventArgs(double oldHorizontalScrollOffset, double newHorizontalScrollOffset, double oldVerticalScrollOffset, double newVerticalScrollOffset, double zoomFactor)
		{
			OldHorizontalScrollOffset = oldHorizontalScrollOffset;
			NewHorizontalScrollOffset = newHorizontalScrollOffset;
			OldVerticalScrollOffset = oldVerticalScrollOffset;
			NewVerticalScrollOffset = newVerticalScrollOffset;
			ZoomFactor = zoomFactor;

			// The flags use exact double comparison. For example, a vertical move from 100 to 120
			// while the horizontal offset stays at 0 sets only the vertical flag.
			HasHorizontalScrollOffsetChanged = NewHorizontalScrollOffset != OldHorizontalScrollOffset;
			HasVerticalScrollOffsetChanged = NewVerticalScrollOffset != OldVerticalScrollOffset;
		}
	}
}
