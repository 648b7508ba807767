// Stand-in for DevExpress.Xpf.RichEdit (DevExpress): RichEditControl, CommandProvider, RichEditUICommand.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.RichEdit
{
	/// <summary>The rich-text control.</summary>
	public class RichEditControl : System.Windows.Controls.Control
	{
	}

	/// <summary>The commands of a rich-text control, for binding.</summary>
	public class CommandProvider
	{
	}

	/// <summary>A command of a rich-text control, for binding.</summary>
	public class RichEditUICommand
	{
	}
}
