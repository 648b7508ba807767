namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// Conversions of <see cref="WindowOpenOption"/> for the settings that store it as an int.
	/// </summary>
	public static class WindowOpenOptionExtensions {
		/// <summary>
		/// The option's number, as an int setting keeps it.
		/// </summary>
		public static int AsInt(this WindowOpenOption self) {
			return (int)self;
		}
	}
}
