// Stand-in for DevExpress.Drawing (DevExpress): DXImage, DXImageFormat.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Drawing
{
	/// <summary>A picture.</summary>
	public class DXImage
	{
	}

	/// <summary>A picture format.</summary>
	public class DXImageFormat
	{
	}
}
