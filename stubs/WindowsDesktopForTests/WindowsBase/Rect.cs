// Test-run stand-in for WindowsBase's Rect (System.Windows), written from the program's callers:
// a rectangle of position and size in doubles.
namespace System.Windows
{
	/// <summary>A rectangle: its top-left corner and its size.</summary>
	public struct Rect
	{
		/// <summary>A rectangle at (x, y) of the size.</summary>
		public Rect(double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		/// <summary>Left edge.</summary>
		public double X { get; set; }

		/// <summary>Top edge.</summary>
		public double Y { get; set; }

		/// <summary>Width.</summary>
		public double Width { get; set; }

		/// <summary>Height.</summary>
		public double Height { get; set; }

		/// <summary>Left edge (X).</summary>
		public double Left => X;

		/// <summary>Top edge (Y).</summary>
		public double Top => Y;

		/// <summary>Right edge (X + Width).</summary>
		public double Right => X + Width;

		/// <summary>Bottom edge (Y + Height).</summary>
		public double Bottom => Y + Height;
	}
}
