// Stand-in for DevExpress.Drawing.Printing (DevExpress): DXPaperKind.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Drawing.Printing
{
	/// <summary>A paper size.</summary>
	public enum DXPaperKind
	{
		/// <summary>Custom.</summary>
		Custom,
		/// <summary>Letter.</summary>
		Letter,
		/// <summary>LetterSmall.</summary>
		LetterSmall,
		/// <summary>Tabloid.</summary>
		Tabloid,
		/// <summary>Ledger.</summary>
		Ledger,
		/// <summary>Legal.</summary>
		Legal,
		/// <summary>Statement.</summary>
		Statement,
		/// <summary>Executive.</summary>
		Executive,
		/// <summary>A3.</summary>
		A3,
		/// <summary>A4.</summary>
		A4,
		/// <summary>A4Small.</summary>
		A4Small,
		/// <summary>A5.</summary>
		A5,
		/// <summary>B4.</summary>
		B4,
		/// <summary>B5.</summary>
		B5,
		/// <summary>Folio.</summary>
		Folio,
		/// <summary>Quarto.</summary>
		Quarto,
		/// <summary>Standard10x14.</summary>
		Standard10x14,
		/// <summary>Standard11x17.</summary>
		Standard11x17,
		/// <summary>Note.</summary>
		Note,
		/// <summary>Number9Envelope.</summary>
		Number9Envelope,
		/// <summary>Number10Envelope.</summary>
		Number10Envelope,
		/// <summary>Number11Envelope.</summary>
		Number11Envelope,
		/// <summary>Number12Envelope.</summary>
		Number12Envelope,
		/// <summary>Number14Envelope.</summary>
		Number14Envelope,
		/// <summary>CSheet.</summary>
		CSheet,
		/// <summary>DSheet.</summary>
		DSheet,
		/// <summary>ESheet.</summary>
		ESheet,
		/// <summary>DLEnvelope.</summary>
		DLEnvelope,
		/// <summary>C5Envelope.</summary>
		C5Envelope,
		/// <summary>C3Envelope.</summary>
		C3Envelope,
		/// <summary>C4Envelope.</summary>
		C4Envelope,
		/// <summary>C6Envelope.</summary>
		C6Envelope,
		/// <summary>C65Envelope.</summary>
		C65Envelope,
		/// <summary>B4Envelope.</summary>
		B4Envelope,
		/// <summary>B5Envelope.</summary>
		B5Envelope,
		/// <summary>B6Envelope.</summary>
		B6Envelope,
		/// <summary>ItalyEnvelope.</summary>
		ItalyEnvelope,
		/// <summary>MonarchEnvelope.</summary>
		MonarchEnvelope,
		/// <summary>PersonalEnvelope.</summary>
		PersonalEnvelope,
		/// <summary>USStandardFanfold.</summary>
		USStandardFanfold,
		/// <summary>GermanStandardFanfold.</summary>
		GermanStandardFanfold,
		/// <summary>GermanLegalFanfold.</summary>
		GermanLegalFanfold,
		/// <summary>IsoB4.</summary>
		IsoB4,
		/// <summary>JapanesePostcard.</summary>
		JapanesePostcard,
		/// <summary>Standard9x11.</summary>
		Standard9x11,
		/// <summary>Standard10x11.</summary>
		Standard10x11,
		/// <summary>Standard15x11.</summary>
		Standard15x11,
		/// <summary>InviteEnvelope.</summary>
		InviteEnvelope,
		/// <summary>LetterExtra.</summary>
		LetterExtra,
		/// <summary>LegalExtra.</summary>
		LegalExtra,
		/// <summary>TabloidExtra.</summary>
		TabloidExtra,
		/// <summary>A4Extra.</summary>
		A4Extra,
		/// <summary>LetterTransverse.</summary>
		LetterTransverse,
		/// <summary>A4Transverse.</summary>
		A4Transverse,
		/// <summary>LetterExtraTransverse.</summary>
		LetterExtraTransverse,
		/// <summary>APlus.</summary>
		APlus,
		/// <summary>BPlus.</summary>
		BPlus,
		/// <summary>LetterPlus.</summary>
		LetterPlus,
		/// <summary>A4Plus.</summary>
		A4Plus,
		/// <summary>A5Transverse.</summary>
		A5Transverse,
		/// <summary>B5Transverse.</summary>
		B5Transverse,
		/// <summary>A3Extra.</summary>
		A3Extra,
		/// <summary>A5Extra.</summary>
		A5Extra,
		/// <summary>B5Extra.</summary>
		B5Extra,
		/// <summary>A2.</summary>
		A2,
		/// <summary>A3Transverse.</summary>
		A3Transverse,
		/// <summary>A3ExtraTransverse.</summary>
		A3ExtraTransverse,
		/// <summary>JapaneseDoublePostcard.</summary>
		JapaneseDoublePostcard,
		/// <summary>A6.</summary>
		A6,
		/// <summary>JapaneseEnvelopeKakuNumber2.</summary>
		JapaneseEnvelopeKakuNumber2,
		/// <summary>JapaneseEnvelopeKakuNumber3.</summary>
		JapaneseEnvelopeKakuNumber3,
		/// <summary>JapaneseEnvelopeChouNumber3.</summary>
		JapaneseEnvelopeChouNumber3,
		/// <summary>JapaneseEnvelopeChouNumber4.</summary>
		JapaneseEnvelopeChouNumber4,
		/// <summary>LetterRotated.</summary>
		LetterRotated,
		/// <summary>A3Rotated.</summary>
		A3Rotated,
		/// <summary>A4Rotated.</summary>
		A4Rotated,
		/// <summary>A5Rotated.</summary>
		A5Rotated,
		/// <summary>B4JisRotated.</summary>
		B4JisRotated,
		/// <summary>B5JisRotated.</summary>
		B5JisRotated,
		/// <summary>JapanesePostcardRotated.</summary>
		JapanesePostcardRotated,
		/// <summary>JapaneseDoublePostcardRotated.</summary>
		JapaneseDoublePostcardRotated,
		/// <summary>A6Rotated.</summary>
		A6Rotated,
		/// <summary>JapaneseEnvelopeKakuNumber2Rotated.</summary>
		JapaneseEnvelopeKakuNumber2Rotated,
		/// <summary>JapaneseEnvelopeKakuNumber3Rotated.</summary>
		JapaneseEnvelopeKakuNumber3Rotated,
		/// <summary>JapaneseEnvelopeChouNumber3Rotated.</summary>
		JapaneseEnvelopeChouNumber3Rotated,
		/// <summary>JapaneseEnvelopeChouNumber4Rotated.</summary>
		JapaneseEnvelopeChouNumber4Rotated,
		/// <summary>B6Jis.</summary>
		B6Jis,
		/// <summary>B6JisRotated.</summary>
		B6JisRotated,
		/// <summary>Standard12x11.</summary>
		Standard12x11,
		/// <summary>JapaneseEnvelopeYouNumber4.</summary>
		JapaneseEnvelopeYouNumber4,
		/// <summary>JapaneseEnvelopeYouNumber4Rotated.</summary>
		JapaneseEnvelopeYouNumber4Rotated,
		/// <summary>Prc16K.</summary>
		Prc16K,
		/// <summary>Prc32K.</summary>
		Prc32K,
		/// <summary>Prc32KBig.</summary>
		Prc32KBig,
		/// <summary>PrcEnvelopeNumber1.</summary>
		PrcEnvelopeNumber1,
		/// <summary>PrcEnvelopeNumber2.</summary>
		PrcEnvelopeNumber2,
		/// <summary>PrcEnvelopeNumber3.</summary>
		PrcEnvelopeNumber3,
		/// <summary>PrcEnvelopeNumber4.</summary>
		PrcEnvelopeNumber4,
		/// <summary>PrcEnvelopeNumber5.</summary>
		PrcEnvelopeNumber5,
		/// <summary>PrcEnvelopeNumber6.</summary>
		PrcEnvelopeNumber6,
		/// <summary>PrcEnvelopeNumber7.</summary>
		PrcEnvelopeNumber7,
		/// <summary>PrcEnvelopeNumber8.</summary>
		PrcEnvelopeNumber8,
		/// <summary>PrcEnvelopeNumber9.</summary>
		PrcEnvelopeNumber9,
		/// <summary>PrcEnvelopeNumber10.</summary>
		PrcEnvelopeNumber10,
		/// <summary>Prc16KRotated.</summary>
		Prc16KRotated,
		/// <summary>Prc32KRotated.</summary>
		Prc32KRotated,
		/// <summary>Prc32KBigRotated.</summary>
		Prc32KBigRotated,
		/// <summary>PrcEnvelopeNumber1Rotated.</summary>
		PrcEnvelopeNumber1Rotated,
		/// <summary>PrcEnvelopeNumber2Rotated.</summary>
		PrcEnvelopeNumber2Rotated,
		/// <summary>PrcEnvelopeNumber3Rotated.</summary>
		PrcEnvelopeNumber3Rotated,
		/// <summary>PrcEnvelopeNumber4Rotated.</summary>
		PrcEnvelopeNumber4Rotated,
		/// <summary>PrcEnvelopeNumber5Rotated.</summary>
		PrcEnvelopeNumber5Rotated,
		/// <summary>PrcEnvelopeNumber6Rotated.</summary>
		PrcEnvelopeNumber6Rotated,
		/// <summary>PrcEnvelopeNumber7Rotated.</summary>
		PrcEnvelopeNumber7Rotated,
		/// <summary>PrcEnvelopeNumber8Rotated.</summary>
		PrcEnvelopeNumber8Rotated,
		/// <summary>PrcEnvelopeNumber9Rotated.</summary>
		PrcEnvelopeNumber9Rotated,
		/// <summary>PrcEnvelopeNumber10Rotated.</summary>
		PrcEnvelopeNumber10Rotated,
	}
}
