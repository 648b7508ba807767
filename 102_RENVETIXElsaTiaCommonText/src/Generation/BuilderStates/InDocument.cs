/*
 * Tracks the builder's position at the top level of an open document, where no paragraph or table
 * is open. Constructing it announces the document start to the destination, and its methods return
 * the next state object. Paragraphs and tables opened here take this object as their parent, so
 * they read and update its ContainerHadContents flag and fall back to it for direction. Row, cell
 * and table-end requests have no table to act on here and are refused.
 */
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
  // ********************************************************************************************************
  // class InDocument
  internal sealed class InDocument : State, IDocument
  {
    // ******************************************************************************************************
    #region Constructor

    public InDocument(IDocumentBuilderInternal documentBuilder) : base(documentBuilder)
    {
      // Creating this state is itself the start event, so the destination hears StartDocument
      // exactly when the state is constructed.
      DocumentBuilder.Destination.StartDocument(this);
    }

    #endregion

    // ******************************************************************************************************
    #region State

    public override State ParentState => null;

    /// <summary>
    /// Stored here because it sits at the top of the parent chain; child paragraphs forward to it,
    /// and its initial false gives the first paragraph IsFirst = true.
    /// </summary>
    public override bool ContainerHadContents { get; set; }

    /// <summary>
    /// A document is already open, so a second start is refused through InvalidOperation.
    /// </summary>
    public override InDocument StartDocument()
    {
      return InvalidOperation<InDocument>();
    }

    public override Ended EndDocument()
    {
      // No end notification is sent from this method; it only moves the builder into the Ended
      // state.
      return new Ended(DocumentBuilder);
    }

    public override InParagraph StartParagraph(ParagraphStyle style, int runId)
    {
      // Passing this as parent links the new paragraph to this state's content flag and direction.
      return new InParagraph(DocumentBuilder, this, style, runId);
    }

    public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, int runId,
      ListItem listItem, CharacterStyle listItemStyle, string lang,
      string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
    {
      return new InListParagraph(DocumentBuilder, this, paragraphStyle, runId,
        listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
    }

    /// <summary>
    /// Used when content arrives with no paragraph open: it takes a fresh run id from the builder
    /// and opens a paragraph in the default style.
    /// </summary>
    public override InParagraphBase EnsureParagraphStarted()
    {
      var runId = DocumentBuilder.GetNextRunId();
      return new InParagraph(DocumentBuilder, this, DocumentBuilder.DefaultParagraphStyle, runId);
    }

    public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns)
    {
      return new InTable(DocumentBuilder, this, tableStyle, columns);
    }

    /// <summary>
    /// Rows and cells need an enclosing table, so they are refused at document level.
    /// </summary>
    public override InTableRow StartTableRow()
    {
      return InvalidOperation<InTableRow>();
    }

    public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan)
    {
      return InvalidOperation<InTableCell>();
    }

    /// <summary>
    /// No table is open at this level, so there is nothing to end.
    /// </summary>
    public override State EndTable(bool endingDocument)
    {
      return InvalidOperation<InDocument>();
    }

    #endregion
  } // class InDocument
} // namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
