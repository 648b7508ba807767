namespace RENVETIX.ElsaTia.UI.Documents.Overlay{
	/// <summary>
	/// Undefined is the default, meaning no handle.
	/// </summary>
	public enum ResizeHandleLocation {
		Undefined,

		TopLeft, Top, TopFull, TopRight,
		Right, RightFull,
		BottomRight, Bottom, BottomFull, BottomLeft,
		Left, LeftFull,

		None = Undefined,

		/// <summary>
		/// Edge handles that move one edge only, beside the centred ones.
		/// </summary>
		TopCenter = TopFull,
		RightCenter = RightFull,
		BottomCenter = BottomFull,
		LeftCenter = LeftFull,

		/// <summary>
		/// Handles at the start (left) and end (right) of a time interval.
		/// </summary>
		StartTop = TopLeft,
		StartMiddle = Left,
		StartBottom = BottomLeft,
		EndTop = TopRight,
		EndMiddle = Right,
		EndBottom = BottomRight
	}
}
