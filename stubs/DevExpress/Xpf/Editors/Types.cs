// Stand-in for DevExpress.Xpf.Editors (DevExpress): SpinEdit, EditValueChangedEventArgs.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Editors
{
	/// <summary>A number box with up and down buttons.</summary>
	public class SpinEdit : System.Windows.Controls.TextBox
	{
	}

	/// <summary>The arguments of a change of an editor's value.</summary>
	public class EditValueChangedEventArgs : System.Windows.RoutedEventArgs
	{
	}
}
