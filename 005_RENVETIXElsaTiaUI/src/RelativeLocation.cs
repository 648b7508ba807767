namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// Placement relative to another element; unlike Located, this enum has no Anywhere values.
	/// </summary>
	public enum RelativeLocation {
		RightOfAndAbove,
		ExactlyRightOf,
		RightOfAndBelow,
		ExactlyBelow,
		LeftOfAndBelow,
		ExactlyLeftOf,
		LeftOfAndAbove,
		ExactlyAbove,
		Right = ExactlyRightOf,
		Below = ExactlyBelow,
		Left = ExactlyLeftOf,
		Above = ExactlyAbove,

		/// <summary>
		/// Corners of a region: inner is beside the region at the corner's row or column, outer is
		/// diagonally past the corner.
		/// </summary>
		TopLeftOuter,
		TopLeftInner,
		TopRightOuter,
		TopRightInner,
		BottomLeftOuter,
		BottomLeftInner,
		BottomRightOuter,
		BottomRightInner
	}
}
