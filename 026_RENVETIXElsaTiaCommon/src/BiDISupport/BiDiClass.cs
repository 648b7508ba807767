/*
 * Byte-sized bidirectional character classes, grouped by their high nibble.
 */
namespace RENVETIX.ElsaTia.Common.BiDISupport;

public enum BiDiClass : byte
{
	Unspecified = 0,
	/// <summary>
	/// Masking selects the group, for example R is 0x12 and 0x12 &amp; 0x70 gives 0x10, TypeStrong.
	/// </summary>
	TypeMask = 0x70,
	TypeStrong = 0x10,
	TypeWeak = 0x20,
	TypeNeutral = 0x30,
	TypeExplicitFormatting = 0x40,
	L = 0x11,
	R = 0x12,
	AL = 0x13,
	EN = 0x21,
	ES = 0x22,
	ET = 0x23,
	AN = 0x24,
	CS = 0x25,
	NSM = 0x26,
	BN = 0x27,
	B = 0x31,
	S = 0x32,
	WS = 0x33,
	ON = 0x34,
	LRE = 0x41,
	LRO = 0x42,
	RLE = 0x43,
	RLO = 0x44,
	PDF = 0x45,
	LRI = 0x46,
	RLI = 0x47,
	FSI = 0x48,
	PDI = 0x49
}
