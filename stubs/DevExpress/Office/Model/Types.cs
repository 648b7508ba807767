// Stand-in for DevExpress.Office.Model (DevExpress): ColorModelInfo.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Model
{
	/// <summary>A colour of a document model's cache.</summary>
	public class ColorModelInfo
	{
	}
}
