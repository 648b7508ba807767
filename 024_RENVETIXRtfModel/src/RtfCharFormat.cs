/*
 * Captures the character formatting of a TOM text range into plain fields so formats can be
 * copied, compared and diffed without keeping the COM font alive. The constructor reads each font
 * property once and then releases the font. Equals compares all twelve fields, and Clone copies
 * them into a new instance. Without builds a set difference against another format and returns
 * null when nothing remains. A null value, an empty FontName or RtfCharStyle.None means "not set";
 * automatic colors and zero kerning, position, spacing or style read from the font are stored as
 * null.
 */
using System;
using System.Runtime.InteropServices;

using RENVETIX.CustomRichEdit;
using RENVETIX.CustomRichEdit.TextObjectModel;

namespace RENVETIX.RtfModel
{

    /// <summary>
    /// Class for purposes of simplifying the copy and comparison of character formatting properties.
    /// </summary>
    public class RtfCharFormat : IEquatable<RtfCharFormat>
    {
        /// <summary>
        /// Underline value that the constructor replaces with tomUnderlineNone and that
        /// HasUnderlineStyle treats as no underline.
        /// </summary>
        private const int TomUndefined = -9999999;

        /// <summary>
        /// Bit set of character styles. The boolean properties below each test one bit; Bold,
        /// Protected and Shadow are stored here but have no property of their own.
        /// </summary>
        public RtfCharStyle Flags;
        public TomUnderline Underline = TomUnderline.tomUnderlineNone;
        /// <summary>
        /// Null means no color is set. The constructor never stores tomAutoColor, but Without
        /// stores it to record a switch back to the automatic color.
        /// </summary>
        public int? ForeColorValue;
        public int? BackColorValue;
        /// <summary>
        /// An empty string counts as "not set" in Without and ContainsOnlyDefaults.
        /// </summary>
        public string FontName = "";
        public float? FontSize;
        public int? Weight;
        public float? Kerning;
        public float? Position;
        public float? Spacing;
        public int? LanguageIdValue;
        public int? StyleHandle;

        public bool Hidden
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.Hidden);
            }
        }

        public bool Italic
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.Italic);
            }
        }

        public bool SmallCaps
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.SmallCaps);
            }
        }

        public bool AllCaps
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.AllCaps);
            }
        }

        public bool StrikeThrough
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.StrikeThrough);
            }
        }

        public bool Subscript
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.Subscript);
            }
        }

        public bool Superscript
        {
            get
            {
                return Flags.HasFlag(RtfCharStyle.Superscript);
            }
        }

        /// <summary>
        /// A lifted comparison with a null value is false, so an unset color is not reported as
        /// automatic.
        /// </summary>
        public bool HasAutoForeColor
        {
            get
            {
                return (ForeColorValue == TomColors.tomAutoColor);
            }
        }

        /// <summary>
        /// True only for a set, non-automatic color. Without uses this to detect that the other
        /// format has a real color and this one does not.
        /// </summary>
        public bool HasNonDefaultForeColorValue
        {
            get
            {
                return (ForeColorValue.HasValue) && !HasAutoForeColor;
            }
        }

        public bool HasAutoBackColor
        {
            get
            {
                return (BackColorValue == TomColors.tomAutoColor);
            }
        }

        public bool HasNonDefaultBackColorValue
        {
            get
            {
                return (BackColorValue.HasValue) && !HasAutoBackColor;
            }
        }

        /// <summary>
        /// Zero is treated like null here, so an explicit 0 left by Without does not count as
        /// non-default kerning.
        /// </summary>
        public bool HasNonDefaultKerning
        {
            get
            {
                return (Kerning.HasValue) && ! Kerning.Value.Equals(0);
            }
        }

        public bool HasNonDefaultPosition
        {
            get
            {
                return (Position.HasValue) && ! Position.Value.Equals(0);
            }
        }

        public bool HasNonDefaultSpacing
        {
            get
            {
                return (Spacing.HasValue) && ! Spacing.Value.Equals(0);
            }
        }

        public bool HasNonDefaultStyleHandle
        {
            get
            {
                return (StyleHandle.HasValue) && !StyleHandle.Value.Equals(0);
            }
        }

        /// <summary>
        /// Used only by Clone, which fills the fields through an object initializer without needing
        /// a text range.
        /// </summary>
        private RtfCharFormat()
        {
        }

        /// <summary>
        /// A style bit is set only when the font reports tomTrue; every other ternary value leaves
        /// the bit clear.
        /// </summary>
        public RtfCharFormat(ITextRange textRange)
        {
            ITextFont font = textRange.Font;
            // The finally block releases the COM font object even if one of the property getters
            // throws.
            try
            {
                if (font.Bold == TomTernary.tomTrue) Flags |= RtfCharStyle.Bold;
                if (font.Hidden == TomTernary.tomTrue) Flags |= RtfCharStyle.Hidden;
                if (font.Italic == TomTernary.tomTrue) Flags |= RtfCharStyle.Italic;
                if (font.Protected == TomTernary.tomTrue) Flags |= RtfCharStyle.Protected;
                if (font.StrikeThrough == TomTernary.tomTrue) Flags |= RtfCharStyle.StrikeThrough;
                if (font.Subscript == TomTernary.tomTrue) Flags |= RtfCharStyle.Subscript;
                if (font.Superscript == TomTernary.tomTrue) Flags |= RtfCharStyle.Superscript;
                if (font.Shadow == TomTernary.tomTrue) Flags |= RtfCharStyle.Shadow;
                if (font.SmallCaps == TomTernary.tomTrue) Flags |= RtfCharStyle.SmallCaps;
                if (font.AllCaps == TomTernary.tomTrue) Flags |= RtfCharStyle.AllCaps;
                Underline = (TomUnderline) font.Underline;
                // Normalizing the sentinel means that later comparisons and ContainsOnlyDefaults
                // treat it as no underline.
                if ((int) Underline == TomUndefined) Underline = TomUnderline.tomUnderlineNone;
                int result = font.ForeColor;
                // An automatic color is left as null, so it compares equal to an unset color.
                if (result != TomColors.tomAutoColor) ForeColorValue = result;
                result = font.BackColor;
                if (result != TomColors.tomAutoColor) BackColorValue = result;
                FontName = font.Name;
                FontSize = font.Size;
                Weight = font.Weight;
                // Zero values become null. For example, a kerning of 0 is stored as null, while
                // 1.5 is stored as 1.5.
                Kerning = FloatPropertyValue(font.Kerning);
                Position = FloatPropertyValue(font.Position);
                Spacing = FloatPropertyValue(font.Spacing);
                LanguageIdValue = font.LanguageID;
                // A style handle of 0 becomes null, and any other handle is kept.
                StyleHandle = IntPropertyValue(font.Style);
            }
            finally
            {
                Marshal.ReleaseComObject(font);
            }
        }

        /// <summary>
        /// Every field is compared. Nullable Equals treats two nulls as equal and a null versus a
        /// value as different. Font names are compared ordinally, so they must match in case.
        /// </summary>
        public bool Equals(RtfCharFormat otherCharFormat)
        {
            if (ReferenceEquals(this, otherCharFormat)) return true;
            if (Flags != otherCharFormat.Flags) return false;
            if (Underline != otherCharFormat.Underline) return false;
            if (!ForeColorValue.Equals(otherCharFormat.ForeColorValue)) return false;
            if (!BackColorValue.Equals(otherCharFormat.BackColorValue)) return false;
            if (!string.Equals(FontName, otherCharFormat.FontName, StringComparison.Ordinal)) return false;
            if (!FontSize.Equals(otherCharFormat.FontSize)) return false;
            if (!Weight.Equals(otherCharFormat.Weight)) return false;
            if (!Kerning.Equals(otherCharFormat.Kerning)) return false;
            if (!Position.Equals(otherCharFormat.Position)) return false;
            if (!Spacing.Equals(otherCharFormat.Spacing)) return false;
            if (!LanguageIdValue.Equals(otherCharFormat.LanguageIdValue)) return false;
            if (!StyleHandle.Equals(otherCharFormat.StyleHandle)) return false;
            return true;
        }

        /// <summary>
        /// Returns false for null or any object that is not an RtfCharFormat.
        /// </summary>
        public override bool Equals(object obj)
        {
            var charFormat = obj as RtfCharFormat;
            return (charFormat != null) && Equals(charFormat);
        }

        public override int GetHashCode()
        {
            // Uses only fields that Equals also compares, so equal formats get equal hashes. A
            // null Weight or LanguageIdValue adds 1. For example, Weight 700 with no language
            // gives the flags hash plus 700 plus 1.
            int result = Flags.GetHashCode() + (Weight ?? 1) + (LanguageIdValue ?? 1);
            return result;
        }

        /// <summary>
        /// Maps a zero read from the font to null, meaning "not set".
        /// </summary>
        private static float? FloatPropertyValue(float origValue)
        {
            return origValue.Equals(0) ? null : (float?) origValue;
        }

        private static int? IntPropertyValue(int origValue)
        {
            return origValue == 0 ? null : (int?) origValue;
        }

        /// <summary>
        /// Every field is a value type, a nullable or a string, so the copy shares no mutable state
        /// with this instance.
        /// </summary>
        public RtfCharFormat Clone()
        {
            var clon = new RtfCharFormat
                           {
                               Flags = Flags, Underline = Underline, ForeColorValue = ForeColorValue,
                               BackColorValue = BackColorValue,
                               FontName = FontName, FontSize = FontSize, Weight = Weight, Kerning = Kerning,
                               Position = Position, Spacing = Spacing,
                               LanguageIdValue = LanguageIdValue, StyleHandle = StyleHandle
                           };
            return clon;
        }

        /// <summary>
        /// Gets an instance excluding all <see cref="RtfCharStyle"/>s.
        /// </summary>
        /// <returns>
        /// New <see cref="RtfCharFormat"/> containing only the other properties.
        /// </returns>
        public RtfCharFormat WithoutFlags()
        {
            var result = Clone();
            result.Flags = RtfCharStyle.None;
            return result;
        }

        /// <summary>
        /// Extracts the formatting data this instance doesn't share with a given one into
        /// a new <see cref="RtfCharFormat"/>.
        /// </summary>
        /// <param name="otherFormat">
        /// <see cref="RtfCharFormat"/> that this instance will be compared to.
        ///  </param>
        /// <remarks>
        /// Partially mirrors <see cref="RtfParagraphFormat.Without(RtfParagraphFormat)"/>
        /// by "excluding" other value in terms of a set's difference operator. 
        /// </remarks>
        /// <returns>
        /// New instance containing the rest.
        /// </returns>
        internal RtfCharFormat Without(RtfCharFormat otherFormat)
        {
            var result = Clone();
            // Clears every bit that the other format also has. For example, Bold|Italic without
            // Bold leaves Italic.
            result.Flags &= ~otherFormat.Flags;
            if (Underline == otherFormat.Underline) result.Underline = TomUnderline.tomUnderlineNone;
            // An equal color is dropped to null. If this format has no real color but the other
            // does, the result gets tomAutoColor to record a reset. For example, this null and
            // other red gives auto.
            if (ForeColorValue.Equals(otherFormat.ForeColorValue)) result.ForeColorValue = null;
            else if (!HasNonDefaultForeColorValue && otherFormat.HasNonDefaultForeColorValue) result.ForeColorValue = TomColors.tomAutoColor;
            if (BackColorValue.Equals(otherFormat.BackColorValue)) result.BackColorValue = null;
            else if (!HasNonDefaultBackColorValue && otherFormat.HasNonDefaultBackColorValue) result.BackColorValue = TomColors.tomAutoColor;
            // A matching font name becomes the empty string, which means "not set".
            if (string.Equals(FontName, otherFormat.FontName, StringComparison.Ordinal)) result.FontName = "";
            if (FontSize.Equals(otherFormat.FontSize)) result.FontSize = null;
            if (Weight.Equals(otherFormat.Weight)) result.Weight = null;
            if (Kerning.Equals(otherFormat.Kerning)) result.Kerning = null;
            else if (!HasNonDefaultKerning && otherFormat.HasNonDefaultKerning) result.Kerning = 0;
            if (Position.Equals(otherFormat.Position)) result.Position = null;
            else if (!HasNonDefaultPosition && otherFormat.HasNonDefaultPosition) result.Position = 0;
            if (Spacing.Equals(otherFormat.Spacing)) result.Spacing = null;
            else if (!HasNonDefaultSpacing && otherFormat.HasNonDefaultSpacing) result.Spacing = 0;
            // Language has no reset branch. If this format has no language and the other has one,
            // the result stays null.
            if (LanguageIdValue.Equals(otherFormat.LanguageIdValue)) result.LanguageIdValue = null;
            if (StyleHandle.Equals(otherFormat.StyleHandle)) result.StyleHandle = null;
            else if (!HasNonDefaultStyleHandle && otherFormat.HasNonDefaultStyleHandle) result.StyleHandle = 0;
            // Callers get null instead of an empty instance when the two formats differ in
            // nothing.
            if (result.ContainsOnlyDefaults()) return null;
            return result;
        }

        /// <summary>
        /// "Default" here means unset (null, empty or None), not zero. An explicit 0 or
        /// tomAutoColor left by Without counts as content.
        /// </summary>
        private bool ContainsOnlyDefaults()
        {
            if (Flags != RtfCharStyle.None) return false;
            if (Underline != TomUnderline.tomUnderlineNone) return false;
            if (ForeColorValue != null) return false;
            if (BackColorValue != null) return false;
            if (!string.Equals(FontName, "", StringComparison.Ordinal)) return false;
            if (FontSize != null) return false;
            if (Weight != null) return false;
            if (Kerning != null) return false;
            if (Position != null) return false;
            if (Spacing != null) return false;
            if (LanguageIdValue != null) return false;
            if (StyleHandle != null) return false;
            return true;
        }

        /// <summary>
        /// The sentinel check also covers an Underline that was assigned directly rather than
        /// through the constructor.
        /// </summary>
        public bool HasUnderlineStyle()
        {
            return (Underline != TomUnderline.tomUnderlineNone) && ((int) Underline != TomUndefined);
        }
    }
}
