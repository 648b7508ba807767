// Stand-in for DevExpress.Office.Utils (DevExpress): Units.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Utils
{
	/// <summary>Unit conversions.</summary>
	public static class Units
	{
		/// <summary>Pixels at <paramref name="dpi"/> to document units (1/300 inch).</summary>
		public static float PixelsToDocumentsF(float value, float dpi) => value * 300f / dpi;

		/// <summary>Document units (1/300 inch) to pixels at <paramref name="dpi"/>.</summary>
		public static float DocumentsToPixelsF(float value, float dpi) => value * dpi / 300f;
	}

}
