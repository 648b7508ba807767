using System;

namespace RENVETIX.RtfModel {
	/// <summary>
	/// Thickness of Rtf borders
	/// </summary>
	public enum RtfBorderThickness {
		/// <summary>
		/// {\brdrth}
		/// </summary>
		Thick = 2,
		Thin = 1,
		Default = 0,
		/// <summary>
		/// Medium shares value 0 with Default, so the two cannot be told apart.
		/// </summary>
		Medium = Default,
	}

	/// <summary>
	/// Style of an Rtf border
	/// </summary>
	public enum RtfBorderStyle {
		/// <summary>
		/// {\brdrnone}
		/// </summary>
		None,
		/// <summary>
		/// {\brdrs}
		/// </summary>
		Solid,
		/// <summary>
		/// {\brdrdot}
		/// </summary>
		Dotted,
		/// <summary>
		/// {\brdrdash}
		/// </summary>
		Dashed,
		/// <summary>
		/// {\brdrdb}
		/// </summary>
		Double,
		/// <summary>
		/// Names of the RTF model builder for the same styles.
		/// </summary>
		NoBorder = None,
		ThinLine = Solid,
		DottedLine = Dotted,
		DashedLine = Dashed,
		DoubleLine = Double,
	}

	/// <summary>
	/// RtfCharacterFormat - The style of the text
	/// </summary>
	[Flags]
	public enum RtfCharStyle {

		None = 0,

		#region basic

		Bold = 1,
		/// <summary>
		/// Bits are not in declaration order; Hidden and Protected take bits 1 and 3.
		/// </summary>
		Italic = 1 << 2,
		Superscript = 1 << 6,
		Subscript = 1 << 5,
		StrikeThrough = 1 << 4,

		#endregion

		#region uncommon

		Hidden = 1 << 1,
		Shadow = 1 << 7,
		SmallCaps = 1 << 8,
		AllCaps = 1 << 9,
		Protected = 1 << 3,

		#endregion

	}

	public enum RtfListStyle {

		#region not ordered

		/// <summary>
		/// The high nibble holds RtfListStyleFlag bits: 0x2000 marks unordered and 0x1000
		/// uppercase, so UpperRoman is Roman plus the uppercase flag.
		/// </summary>
		None = 0x2000,

		Disc = 0x2004,
		Circle = 0x2005,
		Square = 0x2006,

		#endregion

		#region ordered

		/// <summary>
		/// The low byte selects the numbering kind, shared by the upper and lower case variants.
		/// </summary>
		Decimal = 0x0001,
		Roman = 0x0002,
		Alpha = 0x0003,
		UpperRoman = 0x1002,
		UpperAlpha = 0x1003,
		/// <summary>
		/// Same as Roman and Alpha.
		/// </summary>
		LowerRoman = Roman,
		LowerAlpha = Alpha,

		#endregion

		DefaultOrdered = Decimal,
		DefaultUnordered = Disc,
		Default = DefaultUnordered,

		/// <summary>
		/// The flag nibble (see RtfListStyleFlag): Style &amp; Mask is None for unordered and
		/// Uppercase for upper case styles.
		/// </summary>
		Mask = (int)RtfListStyleFlag.ValueMask,
		Uppercase = (int)RtfListStyleFlag.Uppercase,
	}


	public enum RtfListStyleDecorator {
		None = 0x0000,
		/// <summary>
		/// Decorators sit in bits 8 to 11, masked by ValueMask, so they can be combined with an
		/// RtfListStyle value without overlapping it.
		/// </summary>
		Period = 0x0300,
		Parenthesis = 0x0100,
		Parentheses = 0x0200,

		NoNumber = 0x0400,

		ValueMask = 0x0F00,
		Default = None,

		/// <summary>
		/// Names of the AHTML generator: "1)" is Parenthesis, "(1)" Parentheses, and a plain number
		/// without decoration None.
		/// </summary>
		ParentheseRight = Parenthesis,
		ParentheseBoth = Parentheses,
		Right = None,
	}

	[Flags]
	internal enum RtfListStyleFlag {
		None = 0x0000,
		Uppercase = 0x1000,
		Unordered = 0x2000,
		/// <summary>
		/// Masks the flag nibble that RtfListStyle values carry.
		/// </summary>
		ValueMask = 0xF000,
	}

	public enum RtfParagraphDirection {
		Undefined = 0,
		LeftToRight = 0x0001,
		RightToLeft = 0x0002,
	}

	/// <summary>
	/// RtfParagraphFormat - The style of the paragraph
	/// </summary>
	[Flags]
	public enum RtfParagraphStyle {

		None = 0,

		#region basic

		/// <summary>
		/// These values are bit flags and may be combined.
		/// </summary>
		WidowControl = 0x0020,
		KeepTogether = 0x0002,

		#endregion

		#region uncommon

		Hyphenation = 0x0001,
		KeepWithNext = 0x0004,
		NoLineNumber = 0x0008,
		PageBreakBefore = 0x0010,

		#endregion
	}

}
