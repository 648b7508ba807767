// Test-run stand-in for WindowsBase's Point (System.Windows), written from the program's callers:
// a position of two doubles.
namespace System.Windows
{
	/// <summary>A position.</summary>
	public struct Point
	{
		/// <summary>The position (x, y).</summary>
		public Point(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>Horizontal position.</summary>
		public double X { get; set; }

		/// <summary>Vertical position.</summary>
		public double Y { get; set; }
	}
}
