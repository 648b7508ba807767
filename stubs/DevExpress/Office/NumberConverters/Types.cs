// Stand-in for DevExpress.Office.NumberConverters (DevExpress): NumberingFormat.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.NumberConverters
{
	/// <summary>The number format of a list level.</summary>
	public enum NumberingFormat
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Decimal.</summary>
		Decimal,
		/// <summary>DecimalZero.</summary>
		DecimalZero,
		/// <summary>UpperLetter.</summary>
		UpperLetter,
		/// <summary>LowerLetter.</summary>
		LowerLetter,
		/// <summary>UpperRoman.</summary>
		UpperRoman,
		/// <summary>LowerRoman.</summary>
		LowerRoman,
		/// <summary>Bullet.</summary>
		Bullet,
	}
}
