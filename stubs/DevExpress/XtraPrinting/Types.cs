// Stand-in for DevExpress.XtraPrinting (DevExpress): ImageExportOptions.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
	/// <summary>The options of an export to a picture.</summary>
	public class ImageExportOptions
	{
	}
}
