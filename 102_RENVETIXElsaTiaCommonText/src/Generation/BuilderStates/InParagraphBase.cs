/*
 * Shared state for any open paragraph. It keeps the parent state, the paragraph style and its
 * resolved id, the run id, and whether the paragraph was the first in its container. Most requests
 * that cannot continue inside a paragraph first close this paragraph and then forward the same
 * request to the parent state, so the parent decides what happens next. The content flag and the
 * direction fallback are both delegated up the parent chain.
 */
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
  // ********************************************************************************************************
  // class InParagraphBase
  internal abstract class InParagraphBase : State
  {
    // ******************************************************************************************************
    #region Constructor

    public InParagraphBase(IDocumentBuilderInternal documentBuilder, State parentState, ParagraphStyle style, int runId)
      : base(documentBuilder)
    {
      // A missing parent would break the forwarding in ContainerHadContents, IsRightToLeft and
      // EndParagraph, and a missing style would break the id lookup and Direction.
      Contract.RequiresNotNull(parentState, nameof(parentState));
      Contract.RequiresNotNull(style, nameof(style));

      var paragraphStyleId = DocumentBuilder.GetParagraphStyleId(style);

      ParentState = parentState;
      ParagraphStyle = style;
      ParagraphStyleId = paragraphStyleId;
      RunId = runId;
      // This reads the parent's flag before the subclass constructor sets it to true, so IsFirst
      // reflects the paragraphs that came earlier in the same container.
      IsFirst = !ContainerHadContents;
    }

    #endregion

    // ******************************************************************************************************
    #region State implementation

    public int RunId { get; }
    public bool IsFirst { get; }
    public override State ParentState { get; }

    /// <summary>
    /// This has no storage of its own; reads and writes go to the parent, so sibling paragraphs
    /// share one flag.
    /// </summary>
    public override bool ContainerHadContents
    {
      get => ParentState.ContainerHadContents;
      set => ParentState.ContainerHadContents = value;
    }

    protected abstract void EndParagraphOverride();

    public override InDocument StartDocument() { return InvalidOperation<InDocument>(); }
    /// <summary>
    /// It passes true so pending marks are ensured ended before the parent ends the document.
    /// </summary>
    public override Ended EndDocument() { return EndParagraph(true).EndDocument(); }
    /// <summary>
    /// A new paragraph closes this one first; the parent then opens the sibling.
    /// </summary>
    public override InParagraph StartParagraph(ParagraphStyle style, int runId) { return EndParagraph(false).StartParagraph(style, runId); }
    public override InListParagraph StartListParagraph(
      ParagraphStyle paragraphStyle, int runId,
      ListItem listItem, CharacterStyle listItemStyle, string lang,
      string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
    { return EndParagraph(false).StartListParagraph(paragraphStyle, runId, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId); }
    /// <summary>
    /// A paragraph is already open, so the same object is returned and no new run id is taken.
    /// </summary>
    public override InParagraphBase EnsureParagraphStarted() { return this; }
    public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns) { return EndParagraph(false).StartTable(tableStyle, columns); }
    public override InTableRow StartTableRow() { return EndParagraph(false).StartTableRow(); }
    public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan) { return EndParagraph(false).StartTableCell(tableCellStyle, columnSpan,rowSpan); }
    /// <summary>
    /// endingDocument is passed through, so marks are ensured ended only when the table end is part
    /// of ending the document.
    /// </summary>
    public override State EndTable(bool endingDocument) { return EndParagraph(endingDocument).EndTable(endingDocument); }

    /// <summary>
    /// When endingDocument is false, EnsureMarksEnded is not called. It returns the parent so
    /// callers can chain the next request onto it.
    /// </summary>
    private State EndParagraph(bool endingDocument) { if(endingDocument) DocumentBuilder.EnsureMarksEnded(); EndParagraphOverride(); return ParentState; }

    public ParagraphStyle ParagraphStyle { get; }
    public int ParagraphStyleId { get; }
    public override bool IsRightToLeft
    {
      get
      {
        // An explicit LeftToRight or RightToLeft value on the style wins; any other Direction
        // value uses the parent's setting.
        switch (ParagraphStyle.Direction)
        {
          case Direction.LeftToRight: return false;
          case Direction.RightToLeft: return true;
        }
        return ParentState.IsRightToLeft;
      }
    }

    #endregion
  } // class InParagraphBase
} // namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
