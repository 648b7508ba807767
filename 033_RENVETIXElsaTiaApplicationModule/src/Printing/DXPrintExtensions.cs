/*
 * Translates paper sizes between the DevExpress DXPaperKind enum and the System.Printing
 * PageMediaSizeName enum, in both directions. A static constructor builds a hand-written forward
 * table once. It then derives the reverse table by inverting it, so every size name the reverse
 * table knows maps back to that same name going forward. After construction both tables are only
 * read. Neither extension method throws for a missing entry: one falls back to Unknown and the
 * other to Custom. Because several kinds share one size name, a round trip through both methods
 * can return a different kind than it started with.
 */
using DevExpress.Drawing.Printing;
using System.Printing;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
    /// <summary>
    /// Holds no instance state. Every lookup goes through the two static tables, which the runtime
    /// fills once before the first extension call.
    /// </summary>
    static class DXPrintExtensions
    {
        /// <summary>
        /// Forward table, keyed by kind. Keys must stay unique: the collection initializer adds
        /// each entry with Add, so a repeated kind throws during static construction, and every
        /// later use of the class then fails with a TypeInitializationException. Kinds with no
        /// matching size name, such as the transverse sizes, B6Envelope and USStandardFanfold, are
        /// mapped to Unknown explicitly rather than left out, though the lookup below gives Unknown
        /// either way.
        /// </summary>
        static readonly Dictionary<DXPaperKind, PageMediaSizeName> _kindToSizeName;
        /// <summary>
        /// Reverse table, keyed by size name. It is never written by hand; it is derived from the
        /// forward table, so a pair added to or changed in the forward table is picked up here
        /// without a second edit.
        /// </summary>
        static readonly Dictionary<PageMediaSizeName, DXPaperKind> _sizeNameToKind;

        /// <summary>
        /// Runs once, before either table is first read. The forward table has to be complete
        /// before the loop below inverts it.
        /// </summary>
        static DXPrintExtensions()
        {
            // Created empty here and filled only after the forward table exists, since all of its
            // contents come from that table.
            _sizeNameToKind = new Dictionary<PageMediaSizeName, DXPaperKind>();
            // Several kinds share one size name (Letter and LetterSmall; Tabloid, Ledger and
            // Standard11x17; B4 and IsoB4). Going back,
            // the kind listed last for a name is the one returned, so reordering entries changes
            // the reverse results.
            _kindToSizeName = new Dictionary<DXPaperKind, PageMediaSizeName>()
        {
            { DXPaperKind.Custom,
            PageMediaSizeName.Unknown },
            { DXPaperKind.Letter,
            PageMediaSizeName.NorthAmericaLetter }, // 8.5 x 11 in
            { DXPaperKind.LetterSmall,
            PageMediaSizeName.NorthAmericaLetter }, // 8.5 x 11 in
            { DXPaperKind.Tabloid,
            PageMediaSizeName.NorthAmericaTabloid }, // 11 × 17 in
            { DXPaperKind.Ledger,
            PageMediaSizeName.NorthAmericaTabloid }, // 17 × 11 in
            { DXPaperKind.Legal,
            PageMediaSizeName.NorthAmericaLegal }, // 8.5 x 14 in
            { DXPaperKind.Statement,
            PageMediaSizeName.NorthAmericaStatement }, // 5.5 x 8.5 in
            { DXPaperKind.Executive,
            PageMediaSizeName.NorthAmericaExecutive }, // 7.25 x 10.5 in
            { DXPaperKind.A3,
            PageMediaSizeName.ISOA3 }, // 297 x 420 mm
            { DXPaperKind.A4,
            PageMediaSizeName.ISOA4 }, // 210 x 297 mm
            { DXPaperKind.A5,
            PageMediaSizeName.ISOA5 }, // 148 x 210 mm
            { DXPaperKind.B4,
            PageMediaSizeName.ISOB4 }, // 250 x 353 mm
            { DXPaperKind.B5,
            PageMediaSizeName.JISB5 },
            { DXPaperKind.Folio,
            PageMediaSizeName.OtherMetricFolio }, // 8.5 x 13 in
            { DXPaperKind.Quarto,
            PageMediaSizeName.NorthAmericaQuarto },
            { DXPaperKind.Standard10x14,
            PageMediaSizeName.NorthAmerica10x14 }, // 10 x 14 in
            { DXPaperKind.Standard11x17,
            PageMediaSizeName.NorthAmericaTabloid }, // 11 x 17 in
            { DXPaperKind.Note,
            PageMediaSizeName.NorthAmericaNote }, // 8.5 x 11 in
            { DXPaperKind.Number9Envelope,
            PageMediaSizeName.NorthAmericaNumber9Envelope }, // 3.875 x 8.875 in
            { DXPaperKind.Number10Envelope,
            PageMediaSizeName.NorthAmericaNumber10Envelope }, // 4.125 x 9.5 in
            { DXPaperKind.Number11Envelope,
            PageMediaSizeName.NorthAmericaNumber11Envelope }, // 4.5 x 10.375 in
            { DXPaperKind.Number12Envelope,
            PageMediaSizeName.NorthAmericaNumber12Envelope },
            { DXPaperKind.Number14Envelope,
            PageMediaSizeName.NorthAmericaNumber14Envelope }, // 5 x 11.5 in
            { DXPaperKind.CSheet,
            PageMediaSizeName.NorthAmericaCSheet },
            { DXPaperKind.DSheet,
            PageMediaSizeName.NorthAmericaDSheet },
            { DXPaperKind.ESheet,
            PageMediaSizeName.NorthAmericaESheet },
            { DXPaperKind.DLEnvelope,
            PageMediaSizeName.ISODLEnvelope }, // 110 x 220 mm
            { DXPaperKind.C5Envelope,
            PageMediaSizeName.ISOC5Envelope }, // 162 x 229 mm
            { DXPaperKind.C3Envelope,
            PageMediaSizeName.ISOC3Envelope }, // 324 x 458 mm
            { DXPaperKind.C4Envelope,
            PageMediaSizeName.ISOC4Envelope }, // 229 x 324 mm
            { DXPaperKind.C6Envelope,
            PageMediaSizeName.ISOC6Envelope }, // 114 x 162 mm
            { DXPaperKind.C65Envelope,
            PageMediaSizeName.ISOC6C5Envelope }, // 114 x 229 mm
            { DXPaperKind.B4Envelope,
            PageMediaSizeName.ISOB4Envelope }, // 250 x 353 mm
            { DXPaperKind.B5Envelope,
            PageMediaSizeName.ISOB5Envelope }, // 176 x 250 mm
            { DXPaperKind.B6Envelope,
            PageMediaSizeName.Unknown },
            { DXPaperKind.ItalyEnvelope,
            PageMediaSizeName.OtherMetricItalianEnvelope }, // 110 x 230 mm
            { DXPaperKind.MonarchEnvelope,
            PageMediaSizeName.NorthAmericaMonarchEnvelope }, // 3.875 x 7.5 in
            { DXPaperKind.PersonalEnvelope,
            PageMediaSizeName.NorthAmericaPersonalEnvelope }, // 3.625 x 6.5 in
            { DXPaperKind.USStandardFanfold,
            PageMediaSizeName.Unknown }, // 14.875 x 11 in
            { DXPaperKind.GermanStandardFanfold,
            PageMediaSizeName.NorthAmericaGermanStandardFanfold }, // 8.5 x 12 in
            { DXPaperKind.GermanLegalFanfold,
            PageMediaSizeName.NorthAmericaGermanLegalFanfold }, // 8.5 x 13 in
            { DXPaperKind.IsoB4,
            PageMediaSizeName.ISOB4 },
            { DXPaperKind.JapanesePostcard,
            PageMediaSizeName.JapanHagakiPostcard },
            { DXPaperKind.Standard9x11,
            PageMediaSizeName.Unknown },
            { DXPaperKind.Standard10x11,
            PageMediaSizeName.Unknown },
            { DXPaperKind.Standard15x11,
            PageMediaSizeName.Unknown },
            { DXPaperKind.InviteEnvelope,
            PageMediaSizeName.OtherMetricInviteEnvelope },
            { DXPaperKind.LetterExtra,
            PageMediaSizeName.NorthAmericaLetterExtra },
            { DXPaperKind.LegalExtra,
            PageMediaSizeName.NorthAmericaLegalExtra },
            { DXPaperKind.TabloidExtra,
            PageMediaSizeName.NorthAmericaTabloidExtra },
            { DXPaperKind.A4Extra,
            PageMediaSizeName.ISOA4Extra },
            { DXPaperKind.LetterTransverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.A4Transverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.LetterExtraTransverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.APlus,
            PageMediaSizeName.Unknown },
            { DXPaperKind.BPlus,
            PageMediaSizeName.Unknown },
            { DXPaperKind.LetterPlus,
            PageMediaSizeName.NorthAmericaLetterPlus },
            { DXPaperKind.A4Plus,
            PageMediaSizeName.OtherMetricA4Plus },
            { DXPaperKind.A5Transverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.B5Transverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.A3Extra,
            PageMediaSizeName.ISOA3Extra }, // 322 x 445 mm
            { DXPaperKind.A5Extra,
            PageMediaSizeName.ISOA5Extra }, // 174 x 235 mm
            { DXPaperKind.B5Extra,
            PageMediaSizeName.ISOB5Extra }, // 201 × 276 mm
            { DXPaperKind.A2,
            PageMediaSizeName.ISOA2 }, // 420 x 594 mm
            { DXPaperKind.A3Transverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.A3ExtraTransverse,
            PageMediaSizeName.Unknown },
            { DXPaperKind.JapaneseDoublePostcard,
            PageMediaSizeName.JapanDoubleHagakiPostcard }, // 200 x 148 mm
            { DXPaperKind.A6,
            PageMediaSizeName.ISOA6 }, // 105 x 148 mm
            { DXPaperKind.JapaneseEnvelopeKakuNumber2,
            PageMediaSizeName.JapanKaku2Envelope },
            { DXPaperKind.JapaneseEnvelopeKakuNumber3,
            PageMediaSizeName.JapanKaku3Envelope },
            { DXPaperKind.JapaneseEnvelopeChouNumber3,
            PageMediaSizeName.JapanChou3Envelope }, // 120 x 235 mm
            { DXPaperKind.JapaneseEnvelopeChouNumber4,
            PageMediaSizeName.JapanChou4Envelope }, // 90 x 205 mm
            { DXPaperKind.LetterRotated,
            PageMediaSizeName.NorthAmericaLetterRotated },
            { DXPaperKind.A3Rotated,
            PageMediaSizeName.ISOA3Rotated },
            { DXPaperKind.A4Rotated,
            PageMediaSizeName.ISOA4Rotated },
            { DXPaperKind.A5Rotated,
            PageMediaSizeName.ISOA5Rotated },
            { DXPaperKind.B4JisRotated,
            PageMediaSizeName.JISB4Rotated },
            { DXPaperKind.B5JisRotated,
            PageMediaSizeName.JISB5Rotated },
            { DXPaperKind.JapanesePostcardRotated,
            PageMediaSizeName.JapanHagakiPostcardRotated },
            { DXPaperKind.JapaneseDoublePostcardRotated,
            PageMediaSizeName.JapanDoubleHagakiPostcardRotated },
            { DXPaperKind.A6Rotated,
            PageMediaSizeName.ISOA6Rotated }, // 148 x 105 mm
            { DXPaperKind.JapaneseEnvelopeKakuNumber2Rotated,
            PageMediaSizeName.JapanKaku2EnvelopeRotated },
            { DXPaperKind.JapaneseEnvelopeKakuNumber3Rotated,
            PageMediaSizeName.JapanKaku3EnvelopeRotated },
            { DXPaperKind.JapaneseEnvelopeChouNumber3Rotated,
            PageMediaSizeName.JapanChou3EnvelopeRotated },
            { DXPaperKind.JapaneseEnvelopeChouNumber4Rotated,
            PageMediaSizeName.JapanChou4EnvelopeRotated },
            { DXPaperKind.B6Jis,
            PageMediaSizeName.JISB6 }, // 128 x 182 mm
            { DXPaperKind.B6JisRotated,
            PageMediaSizeName.JISB6Rotated },
            { DXPaperKind.Standard12x11,
            PageMediaSizeName.Unknown },
            { DXPaperKind.JapaneseEnvelopeYouNumber4,
            PageMediaSizeName.JapanYou4Envelope },
            { DXPaperKind.JapaneseEnvelopeYouNumber4Rotated,
            PageMediaSizeName.JapanYou4EnvelopeRotated },
            { DXPaperKind.Prc16K,
            PageMediaSizeName.PRC16K }, // 146 x 215 mm
            { DXPaperKind.Prc32K,
            PageMediaSizeName.PRC32K }, // 97 x 151 mm
            { DXPaperKind.Prc32KBig,
            PageMediaSizeName.PRC32KBig }, // 97 x 151 mm
            { DXPaperKind.PrcEnvelopeNumber1,
            PageMediaSizeName.PRC1Envelope }, // 102 x 165 mm
            { DXPaperKind.PrcEnvelopeNumber2,
            PageMediaSizeName.PRC2Envelope }, // 102 x 176 mm
            { DXPaperKind.PrcEnvelopeNumber3,
            PageMediaSizeName.PRC3Envelope }, // 125 x 176 mm
            { DXPaperKind.PrcEnvelopeNumber4,
            PageMediaSizeName.PRC4Envelope }, // 110 x 208 mm
            { DXPaperKind.PrcEnvelopeNumber5,
            PageMediaSizeName.PRC5Envelope }, // 110 x 220 mm
            { DXPaperKind.PrcEnvelopeNumber6,
            PageMediaSizeName.PRC6Envelope }, // 120 x 230 mm
            { DXPaperKind.PrcEnvelopeNumber7,
            PageMediaSizeName.PRC7Envelope }, // 160 x 230 mm
            { DXPaperKind.PrcEnvelopeNumber8,
            PageMediaSizeName.PRC8Envelope }, // 120 x 309 mm
            { DXPaperKind.PrcEnvelopeNumber9,
            PageMediaSizeName.PRC9Envelope }, // 229 x 324 mm
            { DXPaperKind.PrcEnvelopeNumber10,
            PageMediaSizeName.PRC10Envelope }, // 324 x 458 mm
            { DXPaperKind.Prc16KRotated,
            PageMediaSizeName.PRC16KRotated }, // 146 x 215 mm
            { DXPaperKind.Prc32KRotated,
            PageMediaSizeName.PRC32KRotated }, // 97 x 151 mm
            { DXPaperKind.Prc32KBigRotated,
            PageMediaSizeName.Unknown }, // 97 x 151 mm
            { DXPaperKind.PrcEnvelopeNumber1Rotated,
            PageMediaSizeName.PRC1EnvelopeRotated }, // 165 x 102 mm
            { DXPaperKind.PrcEnvelopeNumber2Rotated,
            PageMediaSizeName.PRC2EnvelopeRotated }, // 176 x 102 mm
            { DXPaperKind.PrcEnvelopeNumber3Rotated,
            PageMediaSizeName.PRC3EnvelopeRotated }, // 176 x 125 mm
            { DXPaperKind.PrcEnvelopeNumber4Rotated,
            PageMediaSizeName.PRC4EnvelopeRotated }, // 208 x 110 mm
            { DXPaperKind.PrcEnvelopeNumber5Rotated,
            PageMediaSizeName.PRC5EnvelopeRotated }, // 220 x 110 mm
            { DXPaperKind.PrcEnvelopeNumber6Rotated,
            PageMediaSizeName.PRC6EnvelopeRotated }, // 230 x 120 mm
            { DXPaperKind.PrcEnvelopeNumber7Rotated,
            PageMediaSizeName.PRC7EnvelopeRotated }, // 230 x 160 mm
            { DXPaperKind.PrcEnvelopeNumber8Rotated,
            PageMediaSizeName.PRC8EnvelopeRotated }, // 309 x 120 mm
            { DXPaperKind.PrcEnvelopeNumber9Rotated,
            PageMediaSizeName.PRC9EnvelopeRotated }, // 324 x 229 mm
            { DXPaperKind.PrcEnvelopeNumber10Rotated,
            PageMediaSizeName.PRC10EnvelopeRotated }, // 458 x 324 mm
            };
            // Uses the indexer rather than Add because size names repeat as values. Add would
            // throw on the second kind mapped to NorthAmericaLetter, while the indexer simply
            // overwrites the earlier kind. After this loop the table has exactly one entry per
            // distinct size name that appears in the forward table.
            foreach (KeyValuePair<DXPaperKind, PageMediaSizeName> pair in _kindToSizeName)
                _sizeNameToKind[pair.Value] = pair.Key;

            // Many forward entries map to Unknown, from Custom and B6Envelope through the Standard
            // and transverse sizes to Prc32KBigRotated, so the loop leaves one of those kinds
            // under Unknown. This line replaces it with Custom, making ToDXPaperKind(Unknown)
            // return Custom rather than, say, Prc32KBigRotated. It must stay after the loop, or
            // the loop would overwrite it.
            _sizeNameToKind[PageMediaSizeName.Unknown] = DXPaperKind.Custom;
        }

        /// <summary>
        /// Looks the kind up in the forward table. For example, A4 gives ISOA4 and B5 gives JISB5,
        /// while Custom, the transverse kinds and any kind absent from the table all give Unknown.
        /// Callers therefore cannot tell an unlisted kind from one mapped to Unknown on purpose.
        /// </summary>
        public static PageMediaSizeName ToPageMediaSizeName(this DXPaperKind kind)
        {
            PageMediaSizeName value;
            // The ternary is the fallback: a missing key yields Unknown instead of an exception,
            // so any enum value, listed or not, gets an answer.
            return !_kindToSizeName.TryGetValue(kind, out value) ? PageMediaSizeName.Unknown : value;
        }
        /// <summary>
        /// Looks the size name up in the reverse table. ISOA4 gives A4 back, so that round trip
        /// holds. NorthAmericaLetter, however, gives only one of Letter or LetterSmall, and
        /// NorthAmericaTabloid only one of Tabloid, Ledger or Standard11x17. So
        /// ToDXPaperKind(DXPaperKind.Letter.ToPageMediaSizeName()) need not be Letter.
        /// </summary>
        public static DXPaperKind ToDXPaperKind(this PageMediaSizeName sizeName)
        {
            DXPaperKind value;
            // Size names that no forward entry produces, such as ISOA0, come back as Custom
            // through this fallback. Unknown also comes back as Custom, through the entry set in
            // the constructor, which is the kind that maps forward to Unknown.
            return !_sizeNameToKind.TryGetValue(sizeName, out value) ? DXPaperKind.Custom : value;
        }
    }
}
