/*
 * Represents an open list paragraph: a paragraph body plus a list item marker that has its own run
 * id, character style, language, text and direction. The base class handles the paragraph style
 * and parent link. The constructor stores the marker data, then opens marks, then marks the
 * container as used, and only then notifies the destination. The object also serves as the
 * marker's text run, so the destination reads the marker through ITextRun on this same instance.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
  // ********************************************************************************************************
  // class InListParagraph
  internal sealed class InListParagraph : InParagraphBase, IListParagraph
  {
    // ******************************************************************************************************
    #region Constructor

    public InListParagraph(IDocumentBuilderInternal documentBuilder, State parentState,
      ParagraphStyle paragraphStyle, int runId,
      ListItem listItem, CharacterStyle listItemStyle, string lang,
      string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
      : base(documentBuilder, parentState, paragraphStyle, runId)
    {
      // The marker's style id is resolved once here, so ITextRun.CharacterStyleId later returns a
      // stored value.
      var listItemStyleId = DocumentBuilder.GetCharacterStyleId(listItemStyle);

      ListItem = listItem;
      ListItemTextRunId = listItemRunId;
      ListItemTextStyle = listItemStyle;
      ListItemTextStyleId = listItemStyleId;
      ListItemTextLanguage = lang;
      ListItemText = listItemText;
      ListItemTextIsRightToLeft = listItemTextIsRightToLeft;

      // Queued marks start at the paragraph's own RunId, not at listItemRunId.
      DocumentBuilder.StartEnqueuedMarks(RunId);
      // The base constructor has already copied the old flag into IsFirst; setting it now makes
      // the next sibling see false. With an empty parent, the first paragraph gets IsFirst true,
      // and the second gets false.
      ContainerHadContents = true;
      // This comes last so the destination sees every marker field already set.
      DocumentBuilder.Destination.StartListParagraph(this);
    }

    #endregion

    // ******************************************************************************************************
    #region InParagraphBase

    protected override void EndParagraphOverride()
    {
      // Called from the base class's EndParagraph.
      DocumentBuilder.Destination.EndListParagraph(this);
    }

    #endregion

    // ******************************************************************************************************
    #region Other members

    public ListItem ListItem { get; }

    #endregion

    // ******************************************************************************************************
    #region IParagraph

    ITableCell IParagraph.TableCell => ParentState as ITableCell;

    #endregion

    // ******************************************************************************************************
    #region IListParagraph

    ITextRun IListParagraph.ListItemText => this;

    #endregion

    // ******************************************************************************************************
    #region ITextRun

    int ITextRun.RunId => ListItemTextRunId;
    /// <summary>
    /// These explicit members report the marker's run id, style, language, text and direction, not
    /// the paragraph's, because IListParagraph.ListItemText returns this object as the marker run.
    /// </summary>
    CharacterStyle ITextRun.CharacterStyle => ListItemTextStyle;
    int ITextRun.CharacterStyleId => ListItemTextStyleId;
    string ITextRun.Language => ListItemTextLanguage;
    string ITextRun.Text => ListItemText;
    bool ITextRun.IsRightToLeft => ListItemTextIsRightToLeft;

    #endregion

    // ******************************************************************************************************
    #region Private members

    private int ListItemTextRunId { get; }
    /// <summary>
    /// Set only in the constructor and exposed only through the explicit ITextRun members.
    /// </summary>
    private CharacterStyle ListItemTextStyle { get; }
    private int ListItemTextStyleId { get; }
    private string ListItemTextLanguage { get; }
    private string ListItemText { get; }
    private bool ListItemTextIsRightToLeft { get; }

    #endregion
  } // class InListParagraph
} // namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
