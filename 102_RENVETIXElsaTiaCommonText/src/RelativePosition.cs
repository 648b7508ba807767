namespace RENVETIX.ElsaTia.Common.Text {
	/// <summary>
	///     Values of <see cref="TextPosition" />.RelativeLocation.
	/// </summary>
	public enum RelativePosition {
		/// <summary>
		///     The position is at the beginning of an element.
		/// </summary>
		AtStart = -1,
		/// <summary>
		///     The position is at the end of an element.
		/// </summary>
		AtEnd = -2
	}
}
