// Stand-in for DevExpress.Portable.Input (DevExpress): PortableKeys, PortableKeyEventArgs, PortableKeyPressEventArgs.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Portable.Input
{
	/// <summary>A key.</summary>
	public enum PortableKeys
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Back.</summary>
		Back,
		/// <summary>Tab.</summary>
		Tab,
		/// <summary>Clear.</summary>
		Clear,
		/// <summary>Enter.</summary>
		Enter,
		/// <summary>Shift.</summary>
		Shift,
		/// <summary>Control.</summary>
		Control,
		/// <summary>Alt.</summary>
		Alt,
		/// <summary>Space.</summary>
		Space,
		/// <summary>PageUp.</summary>
		PageUp,
		/// <summary>PageDown.</summary>
		PageDown,
		/// <summary>End.</summary>
		End,
		/// <summary>Home.</summary>
		Home,
		/// <summary>Left.</summary>
		Left,
		/// <summary>Up.</summary>
		Up,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Down.</summary>
		Down,
		/// <summary>Insert.</summary>
		Insert,
		/// <summary>Delete.</summary>
		Delete,
		/// <summary>D1.</summary>
		D1,
		/// <summary>D2.</summary>
		D2,
		/// <summary>D5.</summary>
		D5,
		/// <summary>A.</summary>
		A,
		/// <summary>B.</summary>
		B,
		/// <summary>C.</summary>
		C,
		/// <summary>D.</summary>
		D,
		/// <summary>E.</summary>
		E,
		/// <summary>I.</summary>
		I,
		/// <summary>J.</summary>
		J,
		/// <summary>K.</summary>
		K,
		/// <summary>L.</summary>
		L,
		/// <summary>R.</summary>
		R,
		/// <summary>T.</summary>
		T,
		/// <summary>U.</summary>
		U,
		/// <summary>V.</summary>
		V,
		/// <summary>X.</summary>
		X,
		/// <summary>Y.</summary>
		Y,
		/// <summary>Z.</summary>
		Z,
		/// <summary>NumPad5.</summary>
		NumPad5,
		/// <summary>Subtract.</summary>
		Subtract,
		/// <summary>Oemplus.</summary>
		Oemplus,
		/// <summary>Oemcomma.</summary>
		Oemcomma,
		/// <summary>OemPeriod.</summary>
		OemPeriod,
		/// <summary>OemOpenBrackets.</summary>
		OemOpenBrackets,
		/// <summary>OemCloseBrackets.</summary>
		OemCloseBrackets,
	}

	/// <summary>A key press or release.</summary>
	public class PortableKeyEventArgs : System.EventArgs
	{
	}

	/// <summary>A typed character.</summary>
	public class PortableKeyPressEventArgs : System.EventArgs
	{
	}
}
