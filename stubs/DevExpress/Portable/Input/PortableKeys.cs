// Stand-in for DevExpress.Portable.Input (DevExpress): PortableKeys (a key and its modifiers, as
// flags) and the key event arguments that the keyboard handler service receives.
using System;

namespace DevExpress.Portable.Input
{
	/// <summary>A key, with the modifier keys as flags.</summary>
	[Flags]
	public enum PortableKeys
	{
		/// <summary>No key.</summary>
		None = 0,
		/// <summary>Backspace.</summary>
		Back = 8,
		/// <summary>Tab.</summary>
		Tab = 9,
		/// <summary>Clear.</summary>
		Clear = 12,
		/// <summary>Enter.</summary>
		Enter = 13,
		/// <summary>Space.</summary>
		Space = 32,
		/// <summary>Page up.</summary>
		PageUp = 33,
		/// <summary>Page down.</summary>
		PageDown = 34,
		/// <summary>End.</summary>
		End = 35,
		/// <summary>Home.</summary>
		Home = 36,
		/// <summary>Left arrow.</summary>
		Left = 37,
		/// <summary>Up arrow.</summary>
		Up = 38,
		/// <summary>Right arrow.</summary>
		Right = 39,
		/// <summary>Down arrow.</summary>
		Down = 40,
		/// <summary>Insert.</summary>
		Insert = 45,
		/// <summary>Delete.</summary>
		Delete = 46,
		/// <summary>1.</summary>
		D1 = 49,
		/// <summary>2.</summary>
		D2 = 50,
		/// <summary>5.</summary>
		D5 = 53,
		/// <summary>A.</summary>
		A = 65,
		/// <summary>B.</summary>
		B = 66,
		/// <summary>C.</summary>
		C = 67,
		/// <summary>D.</summary>
		D = 68,
		/// <summary>E.</summary>
		E = 69,
		/// <summary>I.</summary>
		I = 73,
		/// <summary>J.</summary>
		J = 74,
		/// <summary>K.</summary>
		K = 75,
		/// <summary>L.</summary>
		L = 76,
		/// <summary>R.</summary>
		R = 82,
		/// <summary>T.</summary>
		T = 84,
		/// <summary>U.</summary>
		U = 85,
		/// <summary>V.</summary>
		V = 86,
		/// <summary>X.</summary>
		X = 88,
		/// <summary>Y.</summary>
		Y = 89,
		/// <summary>Z.</summary>
		Z = 90,
		/// <summary>Number pad 5.</summary>
		NumPad5 = 101,
		/// <summary>Minus.</summary>
		Subtract = 109,
		/// <summary>Plus.</summary>
		Oemplus = 187,
		/// <summary>Comma.</summary>
		Oemcomma = 188,
		/// <summary>Period.</summary>
		OemPeriod = 190,
		/// <summary>Opening bracket.</summary>
		OemOpenBrackets = 219,
		/// <summary>Closing bracket.</summary>
		OemCloseBrackets = 221,
		/// <summary>The Shift modifier.</summary>
		Shift = 0x10000,
		/// <summary>The Control modifier.</summary>
		Control = 0x20000,
		/// <summary>The Alt modifier.</summary>
		Alt = 0x40000,
	}

	/// <summary>A key press or release: the key with its modifiers.</summary>
	public class PortableKeyEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public PortableKeyEventArgs(PortableKeys keyData) { KeyData = keyData; }

		/// <summary>The key with its modifiers.</summary>
		public PortableKeys KeyData { get; }

		/// <summary>The key without its modifiers.</summary>
		public PortableKeys KeyCode => KeyData & ~(PortableKeys.Shift | PortableKeys.Control | PortableKeys.Alt);

		/// <summary>Whether a handler handled the key.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>A typed character.</summary>
	public class PortableKeyPressEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public PortableKeyPressEventArgs(char keyChar) { KeyChar = keyChar; }

		/// <summary>The character.</summary>
		public char KeyChar { get; }

		/// <summary>Whether a handler handled the character.</summary>
		public bool Handled { get; set; }
	}
}
