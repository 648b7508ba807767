using System.Drawing;
using System.Windows.Forms;

namespace SmartAssembly.SmartExceptionsCore.UI
{
	/// <summary>
	/// Text measuring for the report dialogs' controls.
	/// </summary>
	internal static class Win32
	{
		/// <summary>
		/// The height that a text takes when it wraps at the given width; 0 for an empty text.
		/// </summary>
		public static int GetMultiLineTextHeight(Graphics g, string text, Font font, int width)
		{
			if (string.IsNullOrEmpty(text))
				return 0;

			return TextRenderer.MeasureText(g, text, font, new Size(width, int.MaxValue),
				TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl).Height;
		}
	}
}
