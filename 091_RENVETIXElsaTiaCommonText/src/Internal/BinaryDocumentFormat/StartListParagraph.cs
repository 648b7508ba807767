/*
 * Instruction that starts a list paragraph together with its list-item marker run. It carries the
 * paragraph style, the ListItem, and the marker run's id, character style, language, direction and
 * end offset. Emit resolves the three indices through the reader's paragraph style, character
 * style and language tables. It then returns the marker run's end offset.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class StartListParagraph : Instruction
{
    public int ParagraphStyleIndex { get; set; }
    public ListItem ListItem { get; set; }
    public int ListItemRunId { get; set; }
    public int ListItemCharacterStyleIndex { get; set; }
    public int ListItemTextOffset { get; set; }
    public int ListItemLanguageIndex { get; set; }
    public bool ListItemIsRightToLeft { get; set; }

    /// <summary>
    /// Constructor for deserialization
    /// </summary>
    public StartListParagraph()
    {
    }

    /// <summary>
    /// listItemStyleIndex is stored as ListItemCharacterStyleIndex, an index into the character
    /// styles, while styleIndex indexes the paragraph styles.
    /// </summary>
    public StartListParagraph(
        int styleIndex,
        ListItem listItem,
        int listItemRunId,
        int listItemStyleIndex,
        int listItemTextOffset,
        int listItemLanguageIndex,
        bool listItemIsRightToLeft)
    {
        ParagraphStyleIndex = styleIndex;
        ListItem = listItem;
        ListItemRunId = listItemRunId;
        ListItemCharacterStyleIndex = listItemStyleIndex;
        ListItemTextOffset = listItemTextOffset;
        ListItemLanguageIndex = listItemLanguageIndex;
        ListItemIsRightToLeft = listItemIsRightToLeft;
    }

    public override string ToString()
    {
        return $"{base.ToString()} Style=#{ParagraphStyleIndex} ListItem={ListItem} Text=#{ListItemRunId}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
    }

    /// <summary>
    /// The indices are used directly on the reader's tables, so they must match the tables of the
    /// document that wrote them.
    /// </summary>
    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        args.Builder.StartListParagraph(
            args.Reader.ParagraphStyles[ParagraphStyleIndex],
            ListItem,
            args.Reader.CharacterStyles[ListItemCharacterStyleIndex],
            ListItemRunId,
            args.Reader.Languages[ListItemLanguageIndex],
            ListItemIsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);

        // Returns ListItemTextOffset, so the next instruction continues from the end of the
        // marker. For example, an incoming 40 and a stored 43 make the next TextRun start at 43.
        return ListItemTextOffset;
    }
}
