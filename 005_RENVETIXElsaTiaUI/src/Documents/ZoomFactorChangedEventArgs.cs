using System;

namespace RENVETIX.ElsaTia.UI.Documents
{
	/// <summary>
	/// Event data of a zoom change of a document viewer host, with the scroll offsets (in document
	/// units) that hold after the change.
	/// </summary>
	public class ZoomFactorChangedEventArgs : EventArgs
	{
		public double OldZoomFactor { get; }
		public double NewZoomFactor { get; }
		public double HorizontalScrollOffset { get; }
		public double VerticalScrollOffset { get; }

		public ZoomFactorChangedEventArgs(double oldZoomFactor, double newZoomFactor, double horizontalScrollOffset, double verticalScrollOffset)
		{
			OldZoomFactor = oldZoomFactor;
			NewZoomFactor = newZoomFactor;
			HorizontalScrollOffset = horizontalScrollOffset;
			VerticalScrollOffset = verticalScrollOffset;
		}
	}
}
