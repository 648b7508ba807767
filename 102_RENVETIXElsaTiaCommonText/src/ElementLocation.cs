namespace RENVETIX.ElsaTia.Common.Text {
	/// <summary>
	///     Values of <see cref="TextPosition.Location" /> other than indexes representing valid characters (non-negative).
	///     A special case (-2) indicates that the position is at the end of all contents.
	/// </summary>
	public enum ElementLocation {
		/// <summary>
		/// Negative values are kept apart from real character indexes, which are never negative.
		/// </summary>
		AtStart = -1,
		AtEnd = -2
	}
}
