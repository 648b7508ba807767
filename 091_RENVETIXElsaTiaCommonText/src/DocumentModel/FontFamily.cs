/*
 * Describes a font choice as an optional primary font name, an optional ordered list of fallback
 * names and a generic family that is always present. A family built from only a generic value has
 * a null primary name and no fallbacks, and ToString, ToPersistString and the hash treat that null
 * as absent. ToPersistString and FromPersistString form a round trip through comma-separated text
 * in which the generic keyword comes last and commas inside names are doubled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    public struct FontFamily : IEquatable<FontFamily> {
        public readonly string PrimaryFont { get; }

        public string[] SecondaryFonts => _SecondaryFonts ?? Array.Empty<string>();
        private readonly string[] _SecondaryFonts;

        public readonly GenericFont GenericFont { get; }

        public static readonly FontFamily Default = new FontFamily(GenericFont.UserInterface);
        public static readonly FontFamily GenericSerif = new FontFamily(GenericFont.Serif);
        public static readonly FontFamily GenericSansSerif = new FontFamily(GenericFont.SansSerif);
        public static readonly FontFamily GenericMonospace = new FontFamily(GenericFont.Monospace);

        /// <summary>
        /// The name and each fallback are checked through Contract before any field is set; a null
        /// fallback array is not checked and is stored as null, which SecondaryFonts then reports
        /// as empty.
        /// </summary>
        public FontFamily(string name, GenericFont genericFont, params string[] secondaryFonts) {
            Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));
            if(secondaryFonts != null) {
                Contract.CollectionMayNotContainNullOrWhiteSpaces(secondaryFonts, nameof(secondaryFonts));
            }

            PrimaryFont = name;
            _SecondaryFonts = secondaryFonts;
            GenericFont = genericFont;
        }

        public FontFamily(GenericFont genericFont) {
            PrimaryFont = null;
            _SecondaryFonts = null;
            GenericFont = genericFont;
        }

        public override int GetHashCode() {
            // Fallback hashes are combined with XOR, so their order does not affect the hash even
            // though Equals compares them in order; families that Equals accepts still hash alike,
            // including a null fallback array versus an empty one.
            int hashCode = GenericFont.GetHashCode() ^ 0x1F3FF4F2;

            if(PrimaryFont != null)
                hashCode ^= PrimaryFont.GetHashCode();

            if(_SecondaryFonts != null) {
                foreach(var secondaryFont in _SecondaryFonts) {
                    hashCode ^= secondaryFont.GetHashCode();
                }
            }

            return hashCode;
        }

        public bool Equals(FontFamily other) {
            if(GenericFont != other.GenericFont)
                return false;
            if(PrimaryFont != other.PrimaryFont)
                return false;
            // When neither side has fallbacks, both report the same shared empty array, so the
            // reference check skips the loop; otherwise the lengths must match and then each name
            // must match in order.
            if(SecondaryFonts != other.SecondaryFonts) {
                if(SecondaryFonts.Length != other.SecondaryFonts.Length)
                    return false;

                for(int i = 0; i < SecondaryFonts.Length; i++) {
                    if(SecondaryFonts[i] != other.SecondaryFonts[i])
                        return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj) {
            if(!(obj is FontFamily))
                return false;

            return Equals((FontFamily)obj);
        }

        public static bool operator == (FontFamily left, FontFamily right) =>
            left.Equals(right);

        public static bool operator != (FontFamily left, FontFamily right) =>
            !left.Equals(right);

        public override string ToString() {
            if(PrimaryFont == null)
                return GenericFont.ToString();

            // Example: primary "Arial", fallbacks "Helvetica" and "Verdana", and generic SansSerif
            // give "Arial (Helvetica, Verdana) SansSerif"; without fallbacks the bracketed part is
            // dropped.
            var secondaryFontsPart = String.Join(", ", SecondaryFonts);
            if(secondaryFontsPart.Length != 0)
                secondaryFontsPart = " (" + secondaryFontsPart + ")";

            return PrimaryFont + secondaryFontsPart + " " + GenericFont;
        }

        /// <summary>
        /// Returns this font family in a format that can be persisted to storage.
        /// </summary>
        public string ToPersistString() {
            var fonts = new List<string>();
            if(PrimaryFont != null)
                fonts.Add(PrimaryFont);
            fonts.AddRange(SecondaryFonts);
            fonts.RemoveAll(String.IsNullOrWhiteSpace);

            var sb = new StringBuilder();
            foreach(var font in fonts) {
                // Doubling each comma inside a name keeps it apart from the single comma that ends
                // every entry; for example, primary "A,B", fallback "C" and generic Serif give
                // "A,,B,C,Serif".
                var encoded = font.Replace(",", ",,");
                sb.Append(encoded);
                sb.Append(',');
            }

            switch(GenericFont) {
                case GenericFont.UserInterface: sb.Append("UserInterface"); break;
                case GenericFont.Serif: sb.Append("Serif"); break;
                case GenericFont.SansSerif: sb.Append("SansSerif"); break;
                case GenericFont.Monospace: sb.Append("Monospace"); break;
                case GenericFont.BiDirectional: sb.Append("BiDirectional"); break;
                // Any generic value not listed here is written as UserInterface, so it reads back
                // as UserInterface.
                default: sb.Append("UserInterface"); break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reconstitutes a font family from storage.
        /// </summary>
        public static FontFamily FromPersistString(string value) {
            if(String.IsNullOrWhiteSpace(value))
                return Default;

            // this parser is quite lenient
            var fonts = new List<string>();
            var sb = new StringBuilder();
            bool wasComma = false;
            // A second comma right after a separator undoes that split: the entry just added is
            // moved back into the buffer and followed by a literal comma. Tracing "A,,B,C,Serif":
            // the first comma stores "A", the second pulls it back as "A,", "B" extends that to
            // "A,B", the next commas store "A,B" and "C", and "Serif" is added after the loop.
            foreach(var c in value) {
                if(c == ',') {
                    if(wasComma) {
                        sb.Append(fonts[fonts.Count - 1]);
                        sb.Append(',');
                        fonts.RemoveAt(fonts.Count - 1);
                        wasComma = false;
                    } else {
                        fonts.Add(sb.ToString());
                        sb.Clear();
                        wasComma = true;
                    }
                } else {
                    sb.Append(c);
                    wasComma = false;
                }
            }
            fonts.Add(sb.ToString());
            fonts.RemoveAll(String.IsNullOrWhiteSpace);

            if(fonts.Count == 0)
                return Default;

            // The last entry is always taken as the generic keyword, so text with a single entry
            // such as "Arial" yields a generic-only family. An unrecognised keyword falls back to
            // UserInterface.
            var genericFontString = fonts[fonts.Count - 1];
            fonts.RemoveAt(fonts.Count - 1);

            var genericFont =
                genericFontString == "UserInterface" ? GenericFont.UserInterface :
                genericFontString == "Serif" ? GenericFont.Serif :
                genericFontString == "SansSerif" ? GenericFont.SansSerif :
                genericFontString == "Monospace" ? GenericFont.Monospace :
                genericFontString == "BiDirectional" ? GenericFont.BiDirectional :
                GenericFont.UserInterface;

            if(fonts.Count == 0)
                return new FontFamily(genericFont: genericFont);

            // The first remaining entry becomes the primary font, and the rest become the
            // fallbacks in their stored order.
            var primaryFont = fonts[0];
            var secondaryFonts = fonts.Skip(1).ToArray();
            return new FontFamily(name: primaryFont, genericFont: genericFont, secondaryFonts: secondaryFonts);
        }
    }
}
