// Stand-in for DevExpress.Portable (DevExpress): PortablePadding, the space around a view's content.
namespace DevExpress.Portable
{
	/// <summary>The space around a view's content, in pixels.</summary>
	public readonly struct PortablePadding
	{
		/// <summary>Makes the padding.</summary>
		public PortablePadding(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		/// <summary>The left space.</summary>
		public int Left { get; }
		/// <summary>The top space.</summary>
		public int Top { get; }
		/// <summary>The right space.</summary>
		public int Right { get; }
		/// <summary>The bottom space.</summary>
		public int Bottom { get; }
	}
}
