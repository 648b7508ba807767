// Stand-in for DevExpress.XtraRichEdit.API.Native (DevExpress): NumberingFormat, NumberingType.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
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

	/// <summary>The kind of a numbering list.</summary>
	public enum NumberingType
	{
		/// <summary>Bullet.</summary>
		Bullet,
		/// <summary>Simple.</summary>
		Simple,
		/// <summary>MultiLevel.</summary>
		MultiLevel,
	}
}
