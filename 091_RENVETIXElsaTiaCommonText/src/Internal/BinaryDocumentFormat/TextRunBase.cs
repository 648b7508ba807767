/*
 * Data shared by text-bearing runs: character style, language index, right-to-left flag, and
 * TextOffset, the text position at which the run ends.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal abstract class TextRunBase : Run
{
    public int CharacterStyleIndex { get; set; }

    /// <summary>
    /// Emit returns this value as the start offset for the following instruction.
    /// </summary>
    public int TextOffset { get; set; }

    public int LanguageIndex { get; set; }

    /// <summary>
    /// Subclasses turn this flag into Direction.RightToLeft or Direction.LeftToRight when emitting.
    /// </summary>
    public bool IsRightToLeft { get; set; }

    public TextRunBase()
    {
    }

    public TextRunBase( int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft )
        : base( id )
    {
        CharacterStyleIndex = styleIndex;
        TextOffset = textOffset;
        LanguageIndex = languageIndex;
        IsRightToLeft = isRightToLeft;
    }

    public override string ToString()
    {
        return $"{base.ToString()} Style=#{CharacterStyleIndex} Lang=#{LanguageIndex} RTL={IsRightToLeft} Offset={TextOffset}";
    }
}
