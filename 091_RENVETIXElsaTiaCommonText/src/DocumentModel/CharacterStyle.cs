/*
 * Holds an immutable set of character formatting values: font family, size, style, foreground and
 * background colour, underline and effects. The shorter constructors chain to the seven-argument
 * one and fill the values they omit with None, Normal or Color.Default. The Derive overloads copy
 * every value except the ones passed in. The hash is computed once during construction and reused
 * by GetHashCode and as a quick rejection step in Equals, which then compares each value with that
 * value's own == operator.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    public sealed class CharacterStyle : IEquatable<CharacterStyle> {
        public FontFamily FontFamily { get; }

        public FontSize FontSize { get; }

        public FontStyle FontStyle { get; }

        public Color Color { get; }

        public Color Background { get; }

        public Underline Underline { get; }

        public TextEffects Effects { get; }

        /// <summary>
        /// Built through the full constructor like any other instance, so it equals by value any
        /// style constructed with the same defaults, not only itself.
        /// </summary>
        public static readonly CharacterStyle Default = new CharacterStyle(
            fontFamily: FontFamily.Default,
            fontSize: FontSize.Default,
            fontStyle: FontStyle.Normal,
            underline: Underline.None,
            effects: TextEffects.None,
            color: Color.Default,
            background: Color.Default
        );

        public CharacterStyle(FontFamily fontFamily, FontSize fontSize) :
            this(fontFamily, fontSize, FontStyle.Normal, Underline.None, TextEffects.None, Color.Default, Color.Default) {
        }

        public CharacterStyle(FontFamily fontFamily, FontSize fontSize, FontStyle fontStyle) :
            this(fontFamily, fontSize, fontStyle, Underline.None, TextEffects.None, Color.Default, Color.Default) {
        }

        public CharacterStyle(FontFamily fontFamily, FontSize fontSize, FontStyle fontStyle, Underline underline) :
            this(fontFamily, fontSize, fontStyle, underline, TextEffects.None, Color.Default, Color.Default) {
        }

        public CharacterStyle(FontFamily fontFamily, FontSize fontSize, FontStyle fontStyle, Underline underline, TextEffects effects) :
            this(fontFamily, fontSize, fontStyle, underline, effects, Color.Default, Color.Default) {
        }

        /// <summary>
        /// Every other constructor and every Derive ends up here, so this is the one place the
        /// cached hash is set; that assignment must stay after all seven properties are assigned,
        /// because GetHashCodeWorker reads them.
        /// </summary>
        public CharacterStyle(
            FontFamily fontFamily, FontSize fontSize, FontStyle fontStyle,
            Underline underline, TextEffects effects, Color color, Color background
        ) {
            FontFamily = fontFamily;
            FontSize = fontSize;
            FontStyle = fontStyle;
            Color = color;
            Background = background;
            Underline = underline;
            Effects = effects;

            HashCode = GetHashCodeWorker();
        }

        /// <summary>
        /// Each Derive returns a new style and leaves this one unchanged; foreground and background
        /// can only be replaced together, so changing one colour means passing the current value of
        /// the other.
        /// </summary>
        public CharacterStyle Derive(FontFamily newFontFamily) =>
            new CharacterStyle(newFontFamily, FontSize, FontStyle, Underline, Effects, Color, Background);

        public CharacterStyle Derive(FontSize newFontSize) =>
            new CharacterStyle(FontFamily, newFontSize, FontStyle, Underline, Effects, Color, Background);

        public CharacterStyle Derive(FontStyle newFontStyle) =>
            new CharacterStyle(FontFamily, FontSize, newFontStyle, Underline, Effects, Color, Background);

        public CharacterStyle Derive(Color newColor, Color newBackground) =>
            new CharacterStyle(FontFamily, FontSize, FontStyle, Underline, Effects, newColor, newBackground);

        public CharacterStyle Derive(Underline newUnderline) =>
            new CharacterStyle(FontFamily, FontSize, FontStyle, newUnderline, Effects, Color, Background);

        public CharacterStyle Derive(TextEffects newEffects) =>
            new CharacterStyle(FontFamily, FontSize, FontStyle, Underline, newEffects, Color, Background);

        /// <summary>
        /// XORs the hash of each value; every value after the font family goes through its own
        /// GetHashCode overload with a different argument, from 4 to 24 in steps of 4.
        /// </summary>
        private int GetHashCodeWorker() =>
            FontFamily.GetHashCode() ^
            FontSize.GetHashCode(4) ^
            FontStyle.GetHashCode(8) ^
            Color.GetHashCode(12) ^
            Background.GetHashCode(16) ^
            Underline.GetHashCode(20) ^
            Effects.GetHashCode(24);

        private readonly int HashCode;

        public override int GetHashCode() => HashCode;

        public bool Equals(CharacterStyle other) {
            if(ReferenceEquals(this, other)) return true;
            if(other is null) return false;

            // The cached hashes are compared first, so unequal styles with different hashes are
            // rejected without comparing all seven values; this relies on equal values hashing
            // alike.
            if(HashCode != other.HashCode) return false;

            return
                FontFamily == other.FontFamily &&
                FontSize == other.FontSize &&
                FontStyle == other.FontStyle &&
                Color == other.Color &&
                Background == other.Background &&
                Underline == other.Underline &&
                Effects == other.Effects;
        }

        public override bool Equals(object obj) {
            if(ReferenceEquals(this, obj)) return true;
            if(obj is null) return false;
            if(!(obj is CharacterStyle)) return false;

            return Equals((CharacterStyle)obj);
        }

        /// <summary>
        /// Two nulls are equal through the reference check, a null left with a non-null right gives
        /// false, and a non-null left defers to Equals, which handles a null right.
        /// </summary>
        public static bool operator == (CharacterStyle left, CharacterStyle right) {
            if(ReferenceEquals(left, right)) return true;
            if(left is null) return false;

            return left.Equals(right);
        }

        public static bool operator != (CharacterStyle left, CharacterStyle right) {
            if(ReferenceEquals(left, right)) return false;
            if(left is null) return true;

            return !(left.Equals(right));
        }

        /// <summary>
        /// Puts each value on its own line, separated by CRLF, in the order font, size, style,
        /// colour, background, underline, effects.
        /// </summary>
        public override string ToString() =>
            string.Format(
                "Font: {0}\r\nSize: {1}\r\nStyle: {2}\r\nColor: {3}\r\nBackground: {4}\r\nUnderline: {5}\r\nEffects: {6}",
                FontFamily, FontSize, FontStyle, Color, Background, Underline, Effects
            );
    }
}
