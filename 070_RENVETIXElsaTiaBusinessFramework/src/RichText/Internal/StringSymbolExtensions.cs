using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aspose.Words;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

internal static class StringSymbolExtensions
{
    private const char BlackBulletChar = '•';
    private const char WhiteBulletChar = '◦';
    private const char BlackSmallSquareChar = '▪';
    private const char WhiteSmallSquareChar = '▫';

    /// <summary>
    /// Characters in the Microsoft 8-bit font private-use range are reduced to their low byte and
    /// then remapped where a table entry exists. All other characters pass through unchanged. For
    /// example, U+F0A5 becomes '¥' and then '∞'.
    /// </summary>
    [Pure]
    public static string TranslateSymbolToUtf8(this string input)
    {
        var sb = new StringBuilder();
        foreach (char ch in input.ToCharArray())
        {
            char transformedCh = ch;
            if (ch.IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts())
            {
                // These encodings are designed for displaying in 8-bit fonts which would not contain those extended 
                // characters. e.g. a MS-Word Bullet (•) would be encoded in the F0B7 (61559) PUA.
                // The interesting part here is that a MS-Word document primarily contains UTF16 characters which could even include 
                // real extended characters. i.e. the UTF16 Unicode range (0xE000 - 0xF8FF) is already covered in PDF/XPS spec.
                // For Unicode this range would be used for custom fonts mapping but this is not the case for 8-bit fonts which cannot contain
                // 65535 characters. BUT MS-Word is internally using exactly the same 8-bit character for all 8-bit fonts. 

                transformedCh = (char)(ch & 0xFF);

                // Low bytes without an entry keep their 8-bit value as a Latin-1 character.
                if (ExplicitSymbolMapping.ContainsKey(transformedCh))
                {
                    transformedCh = ExplicitSymbolMapping[transformedCh];
                }
            }
            sb.Append(transformedCh);
        }

        return sb.ToString();
    }

    [Pure]
    [NotNull, ItemNotNull]
    internal static IReadOnlyCollection<CharacterMapGroup> FindBulletCharacterMappings(this string input, Font font)
    {
        IReadOnlyCollection<CharacterMapGroup> characterMapGroups = [];
        if (font.NameAscii == "Symbol")
        {
            characterMapGroups = input.FindCharacterMappingsForEightBitFonts(ExplicitSymbolBulletMapping);
        }
        else if (font.NameAscii == "Wingdings")
        {
            characterMapGroups = input.FindCharacterMappingsForEightBitFonts(ExplicitWingdingsBulletMapping);
        }
        else if (font.NameAscii == "Webdings")
        {
            characterMapGroups = input.FindCharacterMappingsForEightBitFonts(ExplicitWebdingsBulletMapping);
        }
        return characterMapGroups;
    }

    [Pure]
    [NotNull, ItemNotNull]
    private static IReadOnlyCollection<CharacterMapGroup> FindCharacterMappingsForEightBitFonts(
        this string input,
        [NotNull] Dictionary<char, char> mappingTable)
    {
        var characterMapGroups = new List<CharacterMapGroup>();
        foreach (char ch in input)
        {
            char transformedCh = ch;
            if (transformedCh.IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts())
            {
                transformedCh = (char)(ch & 0xFF);
            }
            if (mappingTable.TryGetValue(transformedCh, out char mappedCh))
            {
                var characterMapGroup = GetCharacterMapGroup(characterMapGroups, isMapped: true);
                characterMapGroup.Add(mappedCh);
            }
            else
            {
                var characterMapGroup = GetCharacterMapGroup(characterMapGroups, isMapped: false);
                characterMapGroup.Add(ch);
            }
        }

        // Returns empty when nothing was mapped, so callers can treat an empty result as meaning
        // no change is needed. Empty input also gives an empty result.
        if (characterMapGroups.Count == 1 && !characterMapGroups.Last().IsMapped)
        {
            characterMapGroups.Clear();
        }
        return characterMapGroups;
    }

    /// <summary>
    /// Appends to the last group while it has the same mapped state, otherwise starts a new group,
    /// so groups alternate.
    /// </summary>
    private static CharacterMapGroup GetCharacterMapGroup(List<CharacterMapGroup> characterMapGroups, bool isMapped)
    {
        if (!characterMapGroups.Any() || characterMapGroups.Last().IsMapped != isMapped)
        {
            characterMapGroups.Add(new CharacterMapGroup(isMapped));
        }
        return characterMapGroups.Last();
    }

    // First 32 characters of symbol fonts are whitespace, DEL, and other invisible characters.
    private static readonly Dictionary<char, char> ExplicitSymbolMapping = new()
    {
        { '¢', '′' }, // UNICODE prime/apostrophe
        { '£', '≤' }, // UNICODE <= operator
        { '¤', '∕' }, // UNICODE fraction slash
        { '¥', '∞' }, // UNICODE infinity
        { '¦', 'ƒ' }, // UNICODE florin
        { '§', '♣' }, // UNICODE club suit
        { '¨', '♦' }, // UNICODE diamond suit
        { '©', '♥' }, // UNICODE heart suit
        { 'ª', '♠' }, // UNICODE spade suit
        { '«', '↔' }, // UNICODE left right arrow
        { '¬', '←' }, // UNICODE left arrow
        { '\u00AD', '↑' }, // UNICODE up arrow
        { '®', '→' }, // UNICODE right arrow
        { '¯', '↓' }, // UNICODE down arrow
        { '°', '°' }, // UNICODE ring superscript
        { '±', '±' }, // UNICODE plus_minus superscript
        { '²', '″' }, // UNICODE second superscript (double prime)
        { '³', '≥' }, // UNICODE >= operator superscript
        { '´', '×' }, // UNICODE multiplication superscript
        { 'µ', '∝' }, // UNICODE proportional to
        { '¶', '∂' }, // UNICODE partial differential
        { '·', '∙' }, // UNICODE bullet operator superscript
        { '¸', '÷' }, // UNICODE division
        { '¹', '≠' }, // UNICODE not equal operator
        { 'º', '≡' }, // UNICODE identical to
        { '»', '≈' }, // UNICODE approximate
        { '¼', '⋯' }, // UNICODE horizontal ellipsis

        { 'Æ', '∅' }, // UNICODE empty set
        { 'Ç', '∩' }, // UNICODE intersection
        { 'È', '∪' }, // UNICODE union
        { 'É', '⊃' }, // UNICODE superset
        { 'Ê', '⊇' }, // UNICODE superset or equal
        { 'Ì', '⊂' }, // UNICODE subset
        { 'Í', '⊆' }, // UNICODE subset or equal
        { 'Î', '∈' }, // UNICODE element of
        { 'Ð', '∠' }, // UNICODE angle
        { 'Ñ', '∇' }, // UNICODE nabla
        { 'Õ', '∏' }, // UNICODE n-ary product
        { 'Ö', '√' }, // UNICODE radical
        { '×', '⋅' }, // UNICODE dot operator
        { 'Ø', '¬' }, // UNICODE angled dash logical not operator
        { 'Ù', '∧' }, // UNICODE logical and operator
        { 'Ú', '∨' }, // UNICODE logical or operator
        { 'Û', '⇔' }, // UNICODE left right double arrow
        { 'Ü', '⇐' }, // UNICODE left double arrow
        { 'Ý', '⇑' }, // UNICODE up double arrow
        { 'Þ', '⇒' }, // UNICODE right double arrow
        { 'ß', '⇓' }, // UNICODE down_double_arrow
        { 'à', '◊' }, // UNICODE lozenge
        { 'á', '〈' }, // UNICODE left angle bracket
        { 'å', '∑' }, // UNICODE n-ary summation operator
        { 'ñ', '〉' }, // UNICODE right angle bracket
        { 'ò', '∫' }, // UNICODE integral sign
    };

    // 0xB7 '·' is often used as a replacement for U+2022 bullet: http://pdfbox.1045865.n5.nabble.com/Why-does-Symbol-font-have-B7-instead-of-2022-td3956557.html
    private static readonly Dictionary<char, char> ExplicitSymbolBulletMapping = new()
    {
        { '·', '•' }, // UNICODE bullet
        { '×', '•' }, // UNICODE bullet
    };

    /// <summary>
    /// Several glyph codes deliberately map to the same bullet shape.
    /// </summary>
    private static readonly Dictionary<char, char> ExplicitWingdingsBulletMapping = new()
    {
        { 'l', '•' }, // 0xF0D7 UNICODE bullet
        { '\u009E', '•' }, // 0xF0D7 UNICODE bullet
        { '\u009F', '•' }, // 0xF0D7 UNICODE bullet
        { 'm', '◦' }, // 0xF0D8 UNICODE white circle
        { '¡', '◦' }, // 0xF0D8 UNICODE white circle
        { '¢', '◦' }, // 0xF0D8 UNICODE white circle
        { '¦', '◦' }, // 0xF0D8 UNICODE white circle
        { 'n', '▪' }, // 0xF0D9 UNICODE black small square
        { '\u00A0', '▪' }, // 0xF0D9 UNICODE black small square
        { '§', '▪' }, // 0xF0D9 UNICODE black small square
        { 'o', '▫' }, // 0xF0DA UNICODE white small square
        { 'p', '▫' }, // 0xF0DB UNICODE black small square
        { 'q', '▫' }, // 0xF0DC UNICODE white small square
        { 'r', '▫' }, // 0xF0DD UNICODE white small square
        { '¨', '▫' }, // 0xF0DD UNICODE white small square
    };

    private static readonly Dictionary<char, char> ExplicitWebdingsBulletMapping = new()
    {
        { '=', '•' }, // 0xF0B7 UNICODE bullet
        { 'n', '•' }, // 0xF0B7 UNICODE bullet
        { '<', '▪' }, // 0xF0A7 UNICODE black small square
        { 'g', '▪' }, // 0xF0A7 UNICODE black small square
        { 'c', '▫' }, // 0xF0A1 UNICODE white small square
    };
}
