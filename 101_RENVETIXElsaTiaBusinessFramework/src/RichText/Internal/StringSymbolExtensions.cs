/*
 * Maps characters written in eight-bit symbol fonts to Unicode characters. A character accepted by
 * IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts is reduced to its low byte and then looked
 * up in a fixed table keyed by that byte. TranslateSymbolToUtf8 rewrites a whole string through
 * ExplicitSymbolMapping. FindBulletCharacterMappings picks a bullet table from the font's ASCII
 * name and splits the text into consecutive runs of mapped and unmapped characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aspose.Words;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
    /// <summary>
    /// One run of consecutive characters that are either all replaced or all kept as they were.
    /// </summary>
    internal class CharacterMapGroup
    {
        public bool IsMapped { get; private set; }
        private List<char> _Chars = new List<char>();
        public IReadOnlyCollection<char> Chars => _Chars;

        public CharacterMapGroup(bool isMapped)
        {
            IsMapped = isMapped;
        }

        public void Add(char ch)
        {
            _Chars.Add(ch);
        }
    }

    /// <summary>
    /// https://docs.microsoft.com/en-us/globalization/fonts-layout/custom-fonts
    /// </summary>
    internal static class StringSymbolExtensions
    {
        /// <summary>
        /// Used by TranslateSymbolToUtf8; a low byte without an entry is kept as that low-byte
        /// character.
        /// </summary>
        private static readonly Dictionary<char, char> ExplicitSymbolMapping = new Dictionary<char, char>
        {
            { '¢', '\u2032' },
            { '£', '\u2264' },
            { '¤', '\u2215' },
            { '¥', '\u221E' },
            { '¦', '\u0192' },
            { '§', '\u2663' },
            { '¨', '\u2666' },
            { '©', '\u2665' },
            { 'ª', '\u2660' },
            { '«', '\u2194' },
            { '¬', '\u2190' },
            { '\u00AD', '\u2191' },
            { '®', '\u2192' },
            { '¯', '\u2193' },
            { '°', '\u00B0' },
            { '±', '\u00B1' },
            { '²', '\u2033' },
            { '³', '\u2265' },
            { '´', '\u00D7' },
            { 'µ', '\u221D' },
            { '¶', '\u2202' },
            { '·', '\u2219' },
            { '¸', '\u00F7' },
            { '¹', '\u2260' },
            { 'º', '\u2261' },
            { '»', '\u2248' },
            { '¼', '\u22EF' },
            { 'Æ', '\u2205' },
            { 'Ç', '\u2229' },
            { 'È', '\u222A' },
            { 'É', '\u2283' },
            { 'Ê', '\u2287' },
            { 'Ì', '\u2282' },
            { 'Í', '\u2286' },
            { 'Î', '\u2208' },
            { 'Ð', '\u2220' },
            { 'Ñ', '\u2207' },
            { 'Õ', '\u220F' },
            { 'Ö', '\u221A' },
            { '×', '\u22C5' },
            { 'Ø', '\u00AC' },
            { 'Ù', '\u2227' },
            { 'Ú', '\u2228' },
            { 'Û', '\u21D4' },
            { 'Ü', '\u21D0' },
            { 'Ý', '\u21D1' },
            { 'Þ', '\u21D2' },
            { 'ß', '\u21D3' },
            { 'à', '\u25CA' },
            { 'á', '\u2329' },
            { 'å', '\u2211' },
            { 'ñ', '\u232A' },
            { 'ò', '\u222B' }
        };

        private const char BlackBulletChar = '\u2022';

        /// <summary>
        /// Bullet table used when the font's ASCII name is exactly "Symbol".
        /// </summary>
        private static readonly Dictionary<char, char> ExplicitSymbolBulletMapping = new Dictionary<char, char>
        {
            { '·', BlackBulletChar },
            { '×', BlackBulletChar }
        };

        private const char WhiteBulletChar = '\u25E6';
        private const char BlackSmallSquareChar = '\u25AA';
        private const char WhiteSmallSquareChar = '\u25AB';

        /// <summary>
        /// Bullet table used when the font's ASCII name is exactly "Wingdings".
        /// </summary>
        private static readonly Dictionary<char, char> ExplicitWingdingsBulletMapping = new Dictionary<char, char>
        {
            { 'l', BlackBulletChar },
            { '\u009E', BlackBulletChar },
            { '\u009F', BlackBulletChar },
            { 'm', WhiteBulletChar },
            { '¡', WhiteBulletChar },
            { '¢', WhiteBulletChar },
            { '¦', WhiteBulletChar },
            { 'n', BlackSmallSquareChar },
            { '\u00A0', BlackSmallSquareChar },
            { '§', BlackSmallSquareChar },
            { 'o', WhiteSmallSquareChar },
            { 'p', WhiteSmallSquareChar },
            { 'q', WhiteSmallSquareChar },
            { 'r', WhiteSmallSquareChar },
            { '¨', WhiteSmallSquareChar }
        };

        /// <summary>
        /// Bullet table used when the font's ASCII name is exactly "Webdings".
        /// </summary>
        private static readonly Dictionary<char, char> ExplicitWebdingsBulletMapping = new Dictionary<char, char>
        {
            { '=', BlackBulletChar },
            { 'n', BlackBulletChar },
            { '<', BlackSmallSquareChar },
            { 'g', BlackSmallSquareChar },
            { 'c', WhiteSmallSquareChar }
        };

        public static string TranslateSymbolToUtf8(this string input)
        {
            var sb = new StringBuilder();
            foreach (var ch in input.ToCharArray())
            {
                var translatedChar = ch;
                // Characters outside that range pass through unchanged, even when they equal a
                // table key.
                if (ch.IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts())
                {
                    // Keeps only the low byte: U+F041 becomes U+0041 'A', which has no entry and
                    // therefore stays 'A'.
                    translatedChar = (char)(ch & 0xFF);
                    if (ExplicitSymbolMapping.ContainsKey(translatedChar))
                        translatedChar = ExplicitSymbolMapping[translatedChar];
                }
                sb.Append(translatedChar);
            }
            return sb.ToString();
        }

        internal static IReadOnlyCollection<CharacterMapGroup> FindBulletCharacterMappings(this string input, Font font)
        {
            IReadOnlyCollection<CharacterMapGroup> characters = Array.Empty<CharacterMapGroup>();
            // The match is exact and case-sensitive; any other font yields an empty collection.
            if (font.NameAscii == "Symbol")
            {
                characters = input.FindCharacterMappingsForEightBitFonts(ExplicitSymbolBulletMapping);
            }
            else if (font.NameAscii == "Wingdings")
            {
                characters = input.FindCharacterMappingsForEightBitFonts(ExplicitWingdingsBulletMapping);
            }
            else if (font.NameAscii == "Webdings")
            {
                characters = input.FindCharacterMappingsForEightBitFonts(ExplicitWebdingsBulletMapping);
            }

            return characters;
        }

        private static IReadOnlyCollection<CharacterMapGroup> FindCharacterMappingsForEightBitFonts(this string input, Dictionary<char, char> mappingTable)
        {
            var characterGroups = new List<CharacterMapGroup>();
            foreach (var ch in input.ToCharArray())
            {
                var eightBitChar = ch;
                // Unlike TranslateSymbolToUtf8, a character outside the private-use range is
                // looked up as it is, so a plain 'l' also matches the Wingdings table.
                if (ch.IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts())
                {
                    eightBitChar = (char)(ch & 0xFF);
                }

                // A mapped character is stored as its replacement; an unmapped one is stored as
                // the original character, not its low byte.
                if (mappingTable.TryGetValue(eightBitChar, out var explicitMappingChar))
                {
                    var mappedGroup = GetCharacterMapGroup(characterGroups, isMapped: true);
                    mappedGroup.Add(explicitMappingChar);
                }
                else
                {
                    var unknownGroup = GetCharacterMapGroup(characterGroups, isMapped: false);
                    unknownGroup.Add(ch);
                }
            }

            // Text with no mapped character yields an empty collection instead of a single
            // unmapped group, the same result as an unsupported font; empty input also yields an
            // empty collection.
            if (characterGroups.Count == 1 && !characterGroups.Last().IsMapped)
            {
                characterGroups.Clear();
            }

            return characterGroups;
        }

        private static CharacterMapGroup GetCharacterMapGroup(List<CharacterMapGroup> characterMapGroups, bool isMapped)
        {
            // Extends the last group when its IsMapped value matches, otherwise opens a new group.
            // In Wingdings, 'lAl' gives a mapped bullet, an unmapped 'A' and another mapped
            // bullet.
            if (!characterMapGroups.Any() || characterMapGroups.Last().IsMapped != isMapped)
            {
                characterMapGroups.Add(new CharacterMapGroup(isMapped));
            }

            return characterMapGroups.Last();
        }
    }
}
