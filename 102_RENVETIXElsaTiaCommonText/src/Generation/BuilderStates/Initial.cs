/*
 * The builder's state before any document is open. Apart from ContainerHadContents, each request
 * first opens a document by creating InDocument and then forwards the request to that new state.
 * Ending an untouched builder therefore still emits a document start followed by the move to
 * Ended.
 */
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
  // ********************************************************************************************************
  // class Initial
  internal sealed class Initial : State
  {
    // ******************************************************************************************************
    #region Constructor

    public Initial(IDocumentBuilderInternal documentBuilder) : base(documentBuilder)
    {
    }

    #endregion

    // ******************************************************************************************************
    #region State

    public override State ParentState => null;

    /// <summary>
    /// There is no container yet, so both reading and writing this flag throw
    /// InvalidOperationException.
    /// </summary>
    public override bool ContainerHadContents
    {
      get => throw new System.InvalidOperationException();
      set => throw new System.InvalidOperationException();
    }

    public override InDocument StartDocument()
    {
      // Construction of InDocument notifies the destination, so this is where the document start
      // is emitted.
      return new InDocument(DocumentBuilder);
    }

    public override Ended EndDocument()
    {
      // An empty document: the start happens, and then InDocument ends it at once.
      return StartDocument().EndDocument();
    }

    public override InParagraph StartParagraph(ParagraphStyle style, int runId)
    {
      // The document is opened implicitly, and the new state returned is the paragraph, not the
      // document.
      return StartDocument().StartParagraph(style, runId);
    }

    public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, int runId,
      ListItem listItem, CharacterStyle listItemStyle, string lang,
      string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
    {
      return StartDocument().StartListParagraph(paragraphStyle, runId, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
    }

    public override InParagraphBase EnsureParagraphStarted()
    {
      // After the implicit start, InDocument takes a run id and opens a default-style paragraph.
      return StartDocument().EnsureParagraphStarted();
    }

    public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns)
    {
      return StartDocument().StartTable(tableStyle, columns);
    }

    public override InTableRow StartTableRow()
    {
      // After the implicit start, the request reaches InDocument, which refuses it because no
      // table is open.
      return StartDocument().StartTableRow();
    }

    public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan)
    {
      return StartDocument().StartTableCell(tableCellStyle, columnSpan, rowSpan);
    }

    public override State EndTable(bool endingDocument)
    {
      // InDocument refuses this too, but only after the document has already been started.
      return StartDocument().EndTable(endingDocument);
    }

    #endregion
  } // class Initial
} // namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
