// Stand-in for DevExpress.Services (DevExpress): IKeyboardHandlerService, the keyboard handler of a
// control, which a caller may replace by a wrapper that passes on some keys.
using DevExpress.Portable.Input;

namespace DevExpress.Services
{
	/// <summary>Handles the keys of a control.</summary>
	public interface IKeyboardHandlerService
	{
		/// <summary>Handles a key press.</summary>
		void OnKeyDown(PortableKeyEventArgs e);

		/// <summary>Handles a typed character.</summary>
		void OnKeyPress(PortableKeyPressEventArgs e);

		/// <summary>Handles a key release.</summary>
		void OnKeyUp(PortableKeyEventArgs e);
	}
}
