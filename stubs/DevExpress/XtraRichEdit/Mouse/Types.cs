// Stand-in for DevExpress.XtraRichEdit.Mouse (DevExpress): RichEditMouseHandler.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Mouse
{
	/// <summary>Handles the mouse of a control.</summary>
	public class RichEditMouseHandler
	{
	}
}
