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
		Above = ExactlyAbove
	}
}
