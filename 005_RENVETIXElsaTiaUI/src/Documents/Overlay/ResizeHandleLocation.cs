namespace RENVETIX.ElsaTia.UI.Documents.Overlay{
	/// <summary>
	/// Undefined is the default, meaning no handle.
	/// </summary>
	public enum ResizeHandleLocation {
		Undefined,

		TopLeft, Top, TopFull, TopRight,
		Right, RightFull,
		BottomRight, Bottom, BottomFull, BottomLeft,
		Left, LeftFull
	}
}
