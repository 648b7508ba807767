// Stand-in for DevExpress.Xpf.Printing (DevExpress): LegacyPrintableComponentLink.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Printing
{
	/// <summary>Prints a printable component.</summary>
	public class LegacyPrintableComponentLink
	{
	}
}
