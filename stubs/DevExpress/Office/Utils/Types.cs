// Stand-in for DevExpress.Office.Utils (DevExpress): Units, OfficeImage.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Utils
{
	/// <summary>Unit conversions.</summary>
	public static class Units
	{
	}

}
