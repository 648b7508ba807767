/*
 * Paragraph state for a list item. Besides the paragraph style, it holds the item's label as a
 * text run: style, language, text, direction and run id. It serves as that label run itself
 * through explicit ITextRun members, exposed as IListParagraph.ListItemText. Construction tells
 * the destination that a list paragraph has started, and ending it sends EndListParagraph.
 */
#nullable enable
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal sealed class InListParagraph : InParagraphBase, IListParagraph, ITextRun
{
    public ListItem ListItem { get; }

    private int                 ListItemTextRunId { get; }
    private CharacterStyle      ListItemTextStyle { get; }
    private int                 ListItemTextStyleId { get; }
    private string              ListItemTextLanguage { get; }
    private string              ListItemText { get; }
    private bool                ListItemTextIsRightToLeft { get; }

    ITextRun IListParagraph.ListItemText => this;

    int            ITextRun.RunId                => ListItemTextRunId;
    CharacterStyle ITextRun.CharacterStyle       => ListItemTextStyle;
    int            ITextRun.CharacterStyleId     => ListItemTextStyleId;
    string         ITextRun.Language             => ListItemTextLanguage;
    string         ITextRun.Text                 => ListItemText;
    bool           ITextRun.IsRightToLeft        => this.ListItemTextIsRightToLeft;

    public InListParagraph(IDocumentBuilderInternal documentBuilder, State parentState, ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId) : base(documentBuilder, parentState, paragraphStyle)
    {
        // The character style is resolved to its id once here, so the ITextRun view returns a
        // stored value instead of looking it up again.
        var listItemTextStyleId = this.DocumentBuilder.GetCharacterStyleId(listItemStyle);

        this.ListItem                 = listItem;
        this.ListItemTextRunId        = listItemRunId;
        this.ListItemTextStyle        = listItemStyle;
        this.ListItemTextStyleId      = listItemTextStyleId;
        this.ListItemTextLanguage     = lang;
        this.ListItemText             = listItemText;
        this.ListItemTextIsRightToLeft = listItemTextIsRightToLeft;

        // This is set only after the base constructor has computed IsFirst from the container's
        // earlier value. The write goes through to the parent container, marking it as non-empty.
        ContainerHadContents = true;
        this.DocumentBuilder.Destination.StartListParagraph(this);
    }

    protected override void EndParagraphOverride()
    {
        this.DocumentBuilder.Destination.EndListParagraph(this);
    }
}
