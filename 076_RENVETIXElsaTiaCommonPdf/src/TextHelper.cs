using System.Linq;
namespace RENVETIX.ElsaTia.Common.Pdf;

internal class TextHelper
{
    /// <summary>
    /// U+FFFD at code point
    /// </summary>
    private const char ReplacementCharacter = '\uFFFD';

    /// <summary>
    /// Using U+FFFD in text does not mean that it is a non-character.
    /// The UCS has four other so-called "non-character" code points (FFFE16, FFFF16 and the analogous points on each of the other planes: 1FFFE16..., 2FFFE16..., ..., 16FFFE16, 16FFFF16)
    /// </summary>
    public const char NonCharacterReplacement = ReplacementCharacter;

    /// <param name="startIndex">Index position of the first character of a text that is suspected to be a non-character code.</param>
    public static int AmountOfNonCharacterCodePoints(string source, int startIndex)
    {
        // A start index at or past the end counts as zero non-characters; a negative index is not
        // guarded.
        if (string.IsNullOrEmpty(source) || startIndex >= source.Length)
            return 0;

        char curChar = source[startIndex];

        // FDD0-FDEF:
        // Noncharacters are code points that are permanently reserved for internal use,
        // such as for sentinel values.
        // They are permanently forbidden for use in open interchange of Unicode text data.
        if (curChar >= '\uFDD0' && curChar <= '\uFDEF')
            return 1;
        // The UCS has four other so-called "non-character" code points (FFFE16, FFFF16 and the analogous points on each of the other planes:
        // 1FFFE16..., 2FFFE16..., ..., 16FFFE16, 16FFFF16)
        if (curChar >= '\uFFFE' && curChar <= '\uFFFF')
            return 1;

        // A high surrogate paired with a low surrogate ending in DFFE or DFFF, which encodes a
        // plane FFFE or FFFF non-character, marks both units; a high surrogate in any other valid
        // pair marks nothing, and an unpaired one marks only itself.
        if (curChar >= '\uD800' && curChar <= '\uDBFF')
        {
            if (startIndex + 1 < source.Length)
            {
                char nexChar = source[startIndex + 1];
                if (nexChar >= '\uDC00' && nexChar <= '\uDFFF')
                {
                    if (nexChar >= '\uDFFE' && nexChar <= '\uDFFF')
                        return 2;
                    else
                        return 0;  // regular low surrogate range
                }
                else
                    return 1;
            }
            else
                return 0; // can not decide
        }

        return 0;
    }
    /// <summary>
    /// Length is preserved: each non-character code unit becomes U+FFFD, and the output string is
    /// allocated only on the first hit.
    /// </summary>
    public static string CheckAndReplaceNonCharacters(string charCodePoints, out bool hasReplacements)
    {
        if (string.IsNullOrEmpty(charCodePoints))
        {
            hasReplacements = false;
            return charCodePoints;
        }

        char[] result = null;
        for (int i = 0; i < charCodePoints.Length; i++)
        {
            // The loop still advances one unit at a time, so after a marked pair the low surrogate
            // is checked again on its own and is not marked twice.
            int nonCharCount = AmountOfNonCharacterCodePoints(charCodePoints, i);
            if (nonCharCount != 0)
            {
                // initialize and convert into character array
                if (result == null)
                    result = charCodePoints.ToArray();

                int lastIndx = i + nonCharCount - 1;
                for (int j = i; j <= lastIndx; j++)
                {
                    result[j] = NonCharacterReplacement;
                }
            }
        }

        hasReplacements = result != null;
        if (!hasReplacements)
            return charCodePoints;

        return new string(result);
    }

    /// <summary>
    /// Also removes any U+FFFD that was already in the input, not only those produced by the
    /// replacement step.
    /// </summary>
    public static string CheckAndRemoveNonCharacters(string charCodePoints)
    {
        string value = CheckAndReplaceNonCharacters(charCodePoints, out bool hasReplacements);
        if (hasReplacements)
        {
            value =
                new string(value.Where(ch => ch != NonCharacterReplacement)
                                .ToArray());
        }

        return value;
    }
}
