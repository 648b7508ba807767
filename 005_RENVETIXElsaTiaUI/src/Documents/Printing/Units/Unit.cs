namespace RENVETIX.ElsaTia.UI.Documents.Printing.Units {
	/// <summary>
	/// Unspecified and Default come first; Document is a unit specific to this application.
	/// </summary>
	public enum Unit {
		Unspecified,
		Default,
		Inch,
		Millimeter,
		Centimeter,
		Twip,
		Document,
		HundredthInch,
		Pixel,
		Point,
		Undefined = Unspecified,
		/// <summary>
		/// WPF's unit: a pixel at 96 dpi.
		/// </summary>
		DeviceIndependentPixel = Pixel,
		WPF = Pixel
	}
}
